/*
 * Wraps an integer bit set with in-place union, non-mutating intersection and an extra-bit test.
 * Other sets are read through their Value, and IsDefault compares against a shared Default
 * instance built once in the static constructor.
 */
using System;
using System.Runtime.CompilerServices;

namespace Flags
{
    internal partial class BitFlags
    {
        private int bits;
        internal static readonly BitFlags Default;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal BitFlags() : this(0)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal BitFlags(int bits)
        {
            this.bits = bits;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void UnionWith(BitFlags other)
        {
            // Changes this instance in place; other is only read.
            bits |= other.Value.ToInt32();
        }
        internal bool IsDefault
        {
            // Compares raw integers, so any instance holding the same bits as Default counts as
            // default, not just Default itself.
            get { return bits == Default.bits; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal BitFlags Intersect(BitFlags other)
        {
            // Starts from an empty set and ORs in the masked bits, leaving both operands
            // unchanged; bits 0b0110 and other 0b0011 give 0b0010.
            var result = new BitFlags();
            result.UnionWith(new BitFlags(bits & other.Value.ToInt32()));
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool HasExtraBits(BitFlags other)
        {
            // Nonzero exactly when other has a bit that this set lacks; for bits 0b0011 and other
            // 0b0101, (0b0111 ^ 0b0011) is 0b0100.
            return ((bits | other.Value.ToInt32()) ^ bits) != 0;
        }
        public FlagValue Value
        {
            get { return new FlagValue(bits); }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static BitFlags()
        {
            Default = new BitFlags(33023);
        }
    }
}
