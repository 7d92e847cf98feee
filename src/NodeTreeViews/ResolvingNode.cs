/*
 * Exposes a PairNode with two Branch values and lists them as children: source first, then any
 * fallback, then extra.
 */
using NodeTree;

namespace NodeTreeViews
{
    internal class ResolvingNode : EntryHandle
    {
        private PairNode source;
        private Branch fallback;
        private Branch extra;

        public PairNode Source
        {
            get { return source; }
        }

        public Branch Fallback
        {
            get { return fallback; }
        }

        public Branch Extra
        {
            get { return extra; }
        }

        public override ChildSequence GetChildren()
        {
            EntryHandle[] children = new EntryHandle[1];
            children[0] = source;
            ExpressionBuilder builder = new ExpressionBuilder(children);
            // A null fallback adds no slot, giving two children without it and three with it.
            if (fallback != null)
            {
                builder.Add(new EntryHandle[] { new NodeSlot(0, fallback) });
            }
            // Extra is added unconditionally, after any fallback slot.
            builder.Add(new EntryHandle[] { new NodeSlot(2, extra) });
            return new CompositeExpression(builder);
        }
    }
}
