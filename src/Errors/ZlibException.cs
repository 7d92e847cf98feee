/*
 * Derives from SourceException without adding members; its three constructors pass nothing, a
 * message, or a message with an inner exception straight to the base.
 */
using System;
using System.Runtime.CompilerServices;
namespace Errors
{
  internal class ZlibException : SourceException
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ZlibException()
    {
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ZlibException(string message)
      : base(message)
    {
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ZlibException(string message, Exception innerException)
      : base(message, innerException)
    {
    }
  }
}
