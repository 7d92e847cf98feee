/*
 * Holds a header array, a body array and a count as given; the arrays are kept by reference, so
 * later caller changes show through the getters.
 */
namespace App.Buffers
{
    internal class ByteBuffer : ValueObject
    {
        private byte[] header;
        private byte[] body;
        private int count;
        public ByteBuffer(byte[] header, byte[] body, int count)
        {
            this.header = header;
            this.body = body;
            this.count = count;
        }
        public byte[] GetHeader() { return header; }
        public byte[] GetBody() { return body; }
        public int GetCount() { return count; }
    }
}
