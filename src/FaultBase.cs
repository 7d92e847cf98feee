using System;

/// <summary>
/// Mirrors Exception's three constructors and adds no fields.
/// </summary>
internal class FaultBase : Exception
{
    public FaultBase()
    {
    }

    public FaultBase(string message) : base(message)
    {
    }

    public FaultBase(string message, Exception innerException) : base(message, innerException)
    {
    }
}
