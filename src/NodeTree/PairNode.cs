/*
 * Holds a KindCode and a Branch, exposing both read-only and as the node's two children.
 */
namespace NodeTree
{
    internal class PairNode : EntryHandle
    {
        private KindCode first;
        private Branch second;

        public KindCode First
        {
            get { return first; }
        }

        public Branch Second
        {
            get { return second; }
        }

        public override ChildSequence GetChildren()
        {
            // Child order is fixed: KindCode first, Branch second.
            EntryHandle[] children = new EntryHandle[2];
            children[0] = first;
            children[1] = second;
            return new CompositeExpression(children);
        }
    }
}
