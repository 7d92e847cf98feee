/*
 * Exception type deriving from SyncExceptionBase with no state of its own; each constructor passes
 * its message and inner exception, when given, straight to the base.
 */
using System;
using System.Runtime.CompilerServices;

namespace SyncErrors
{
	internal class SyncException : SyncExceptionBase
	{
		#region "Constructors"

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SyncException()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SyncException(string message) : base(message)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SyncException(string message, Exception inner) : base(message, inner)
		{
		}
		#endregion
	}
}
