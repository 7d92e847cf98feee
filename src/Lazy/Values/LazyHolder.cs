/*
 * Caches a value made by a subclass's CreateValue, creating it on the first call to Value.
 */
using System;
using System.Runtime.CompilerServices;

namespace Lazy.Values
{
    abstract class LazyHolder
    {
        #region Fields

        HeldValue value;

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HeldValue Value()
        {
            // A null result is not kept, so CreateValue runs again on the next call.
            return value ?? (value = CreateValue());
        }

        protected abstract HeldValue CreateValue();

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected LazyHolder()
        {
            Initializer.Run();
        }

        #endregion
    }
}
