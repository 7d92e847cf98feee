using System;

namespace Errors
{
    /// <summary>
    /// Only the three standard Exception constructors; it adds no state.
    /// </summary>
    internal class SourceException : Exception
    {
        public SourceException()
        {
        }

        public SourceException(string message) : base(message)
        {
        }

        public SourceException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
