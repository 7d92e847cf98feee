using System;

/// <summary>
/// Only the three standard Exception constructors; it adds no state.
/// </summary>
internal class SyncExceptionBase : Exception
{
    public SyncExceptionBase()
    {
    }

    public SyncExceptionBase(string message) : base(message)
    {
    }

    public SyncExceptionBase(string message, Exception innerException) : base(message, innerException)
    {
    }
}
