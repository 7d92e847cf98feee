/*
 * Exception type that carries only a message string, passed straight to the base Exception.
 */
using System;

namespace Errors2
{
	internal class LoadException : Exception
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public LoadException(string message) : base(message)
		{
		}
	}
}
