namespace Errors
{
    /// <summary>Déclaration du mécanisme d'exception LegacyException.</summary>
    [System.Obsolete("Never thrown")]
    internal class LegacyException : FaultBase
    {
        /// <summary>Constructeur de LegacyException, qui déclare une nouvelle instance.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LegacyException() => Initializer.Initialize();

        /// <summary>Constructeur de LegacyException, qui déclare une nouvelle instance.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LegacyException(string message) : base(message) => Initializer.Initialize();

        /// <summary>Constructeur de LegacyException, qui déclare une nouvelle instance.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LegacyException(string message, System.Exception innerException) : base(message, innerException) => Initializer.Initialize();

        /// <summary>
        /// Always returns true and reads no state, so callers branching on it always take the
        /// enabled path. NoInlining keeps each call a real method call rather than a folded
        /// constant.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsEnabled() => true;

        /// <summary>
        /// Always returns false, the constant opposite of IsEnabled, so any code guarded by it
        /// never runs. NoInlining keeps this a real call as well.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsDisabled() => false;
    }
}
