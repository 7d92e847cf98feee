using System.IO;

namespace App.Lookup
{
    /// <summary>
    /// Writes indexed items to a stream.
    /// </summary>
    internal class StreamEncoder : BinaryWriter
    {
        private StreamEncoder(Stream stream) : base(stream)
        {
        }

        public static StreamEncoder Create(Stream stream)
        {
            return new StreamEncoder(stream);
        }
    }
}
