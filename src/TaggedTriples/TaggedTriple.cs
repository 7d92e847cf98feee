/*
 * Extends Triple with a tag value and renders it as multi-line text. ToString writes the tag, then
 * a value reached from the first element, then the third element, each after a label fetched by
 * Messages.Get. The second element is left out.
 */
namespace TaggedTriples
{
    using leipL9NzeImHfZfiP5r;
    using QySTbBcUBPudeu1UU19;
    using Triples;
    using System.Runtime.CompilerServices;
    using System.Text;

    internal class TaggedTriple : Triple
    {
        private TagValue tag;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TagValue Tag() => 
            this.tag;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(Messages.Get(0x21738));
            builder.Append(Messages.Get(0x21782)).Append(this.Tag()).Append('\n');
            // The first element is not appended as is: its result from UWVqqvZgE0J and then
            // OxLNXOw1rDE is turned into text with ToString.
            builder.Append(Messages.Get(0x216a6)).Append(base.First().UWVqqvZgE0J().OxLNXOw1rDE().ToString()).Append('\n');
            builder.Append(Messages.Get(0x216ec)).Append(base.Third()).Append(Messages.Get(0x2171c));
            return builder.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool YieldTrue() => 
            true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool YieldFalse() => 
            false;
    }
}
