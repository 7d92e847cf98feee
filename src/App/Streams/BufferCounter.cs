using App.Buffers;

namespace App.Streams
{
    /// <summary>
    /// Adds a position on top of the inherited header, body and count.
    /// </summary>
    internal class BufferCounter : ByteBuffer
    {
        private int position;
        public int GetPosition() { return position; }
    }
}
