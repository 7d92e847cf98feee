namespace App.Buffers
{
    /// <summary>
    /// Getters hand out the stored arrays, not copies.
    /// </summary>
    internal class ByteBuffer : ValueObject
    {
        private byte[] header;
        private byte[] body;
        private int count;
        public byte[] GetHeader() { return header; }
        public byte[] GetBody() { return body; }
        public int GetCount() { return count; }
    }
}
