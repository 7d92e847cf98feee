/*
 * Pairs a header array with a payload array, both stored by reference as given.
 */
namespace App.Packets
{
    internal class Packet : PacketBase
    {
        private byte[] header;
        private byte[] payload;
        public Packet(byte[] header, byte[] payload)
        {
            this.header = header;
            this.payload = payload;
        }
        public byte[] GetPayload() { return payload; }
        public byte[] GetHeader() { return header; }
    }
}
