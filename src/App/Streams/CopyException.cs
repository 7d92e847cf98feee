using System;

namespace App.Streams
{
    /// <summary>
    /// Raised when a copy step's input or output is too short.
    /// </summary>
    internal class CopyException : Exception
    {
        public CopyException(string message) : base(message)
        {
        }
    }
}
