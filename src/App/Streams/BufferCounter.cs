/*
 * Adds a position to a byte buffer; header, body and count go straight to the base constructor.
 */
using App.Buffers;

namespace App.Streams
{
    internal class BufferCounter : ByteBuffer
    {
        private int position;
        public BufferCounter(byte[] header, byte[] body, int count, int position) : base(header, body, count)
        {
            this.position = position;
        }
        public int GetPosition() { return position; }
    }
}
