/*
 * Holds one content byte array, kept by reference as passed in.
 */
namespace App.Payloads
{
    internal class Payload : PacketBase
    {
        private byte[] content;
        public Payload(byte[] content)
        {
            this.content = content;
        }
        public byte[] GetContent() { return content; }
    }
}
