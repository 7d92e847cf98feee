/*
 * Exposes two read-only KindCode values, set once in the static constructor from RoleTags.FirstTag
 * and RoleTags.SecondTag.
 */
using System.Runtime.CompilerServices;

namespace Configuration.Shared
{
    abstract class SharedValues
    {
        public static readonly KindCode FirstValue;
        public static readonly KindCode SecondValue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected SharedValues()
        {
            Initializer.Run();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static SharedValues()
        {
            // Runs before the two assignments, as in the instance constructor.
            Initializer.Run();
            FirstValue = RoleTags.FirstTag;
            SecondValue = RoleTags.SecondTag;
        }
    }
}
