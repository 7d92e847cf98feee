/*
 * Subclass of SyncException that adds no members; its three constructors pass an optional message
 * and inner exception to the base, so it can be caught separately.
 */
using System;
using System.Runtime.CompilerServices;

namespace SyncErrors.Detailed
{
	internal class DetailedSyncException : SyncException
	{
		#region "Constructors"

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DetailedSyncException()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DetailedSyncException(string message) : base(message)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DetailedSyncException(string message, Exception inner) : base(message, inner)
		{
		}
		#endregion
	}
}
