using System;
using System.Runtime.CompilerServices;

namespace App.Faults
{
    /// <summary>
    /// Base for StorageException and NetworkException, so a catch of AppException also takes both;
    /// each constructor hands its arguments straight to FaultBase.
    /// </summary>
    internal class AppException : FaultBase
    {
        /// <summary>
        /// NoInlining stops the JIT from inlining this constructor into its callers; all nine
        /// constructors in these three classes carry it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AppException()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AppException(string message)
            : base(message)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AppException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}

namespace App.Storage
{
    /// <summary>
    /// Its parameterless constructor implicitly runs AppException's parameterless one, which in
    /// turn runs FaultBase's.
    /// </summary>
    internal class StorageException : App.Faults.AppException
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StorageException()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StorageException(string message)
            : base(message)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StorageException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}

namespace App.Networking
{
    /// <summary>
    /// Sibling of StorageException under AppException, so a handler can tell network failures from
    /// storage failures yet still catch both through AppException.
    /// </summary>
    internal class NetworkException : App.Faults.AppException
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NetworkException()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NetworkException(string message)
            : base(message)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NetworkException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
