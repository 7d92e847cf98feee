/*
 * Holds three values of separate types, set once in the constructor and read back through accessor
 * methods. Clone and ToString both read through those accessors rather than the fields.
 */
namespace Triples
{
    using System.Runtime.CompilerServices;
    using System.Text;

    internal partial class Triple
    {
        private FirstValue first;
        private SecondValue second;
        private ThirdValue third;
        /// <summary>
        /// Stores the three arguments as given, with no null checks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Triple(FirstValue first, SecondValue second, ThirdValue third)
        {
            this.first = first;
            this.second = second;
            this.third = third;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SecondValue Second() => 
            this.second;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FirstValue First() => 
            this.first;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ThirdValue Third() => 
            this.third;

        /// <summary>
        /// Hands the same three values to a new Triple rather than duplicating them, and returns
        /// object, so callers must cast. It always builds a plain Triple, so on a TaggedTriple the
        /// tag is not carried over.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Clone() => 
            new Triple(this.First(), this.Second(), this.Third());

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(Messages.Get(0x21662));
            // Each element gets its own line after a label from Messages.Get. After the third
            // element, a final label takes the place of the newline.
            builder.Append(Messages.Get(0x216a6)).Append(this.First()).Append('\n');
            builder.Append(Messages.Get(0x216ca)).Append(this.Second()).Append('\n');
            builder.Append(Messages.Get(0x216ec)).Append(this.Third()).Append(Messages.Get(0x2171c));
            return builder.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnTrue() => 
            true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnFalse() => 
            false;
    }
}
