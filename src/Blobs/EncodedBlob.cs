/*
 * Provides a blob type whose constructors all hand their arguments to the base class unchanged.
 * After construction, callers can read the contents as a byte array or replace the current buffer
 * from raw bytes or an existing buffer.
 */
using System;

namespace Blobs
{
    internal class EncodedBlob : SPX0fILE9Yl47WWmjyw.BlobBase
    {
        /// <summary>
        /// Protected, so only derived types can create an instance without supplying data.
        /// </summary>
        protected EncodedBlob()
        {
        }

        public EncodedBlob(byte[] data)
            : base(data)
        {
        }

        public EncodedBlob(MKmEZBJc9LOL900GBG.BlobReader reader)
            : base(reader)
        {
        }

        public EncodedBlob(System.IO.Stream stream)
            : base(stream)
        {
        }
    

        public EncodedBlob(string text, qH4eJxKaWgTymOohslS.BlobEncoding encoding, HGG3QnRVsmuVGnGGYI2.BlobOption first, rsv8k8uMDa4fyFDnvlt.Predicate predicate, 
                                 HGG3QnRVsmuVGnGGYI2.BlobOption second)
            : base(text, encoding, first, predicate, second)
        {
        }

        public byte[] ToByteArray()
        {
            return Buffer.ToArray();
        }


        public void LoadFromBytes(byte[] data)
        {
            // Wraps the array in a new buffer, replacing the current one.
            CurrentBuffer = new EXynWVh4jadacmY4GcQ.BlobBuffer(data);
        }

        public void SetBuffer(EXynWVh4jadacmY4GcQ.BlobBuffer buffer)
        {
            // Stores the given buffer as passed, with no null check here.
            CurrentBuffer = buffer;
        }

        internal static bool IsAvailable()
        {
            // Returns a constant; no condition is evaluated.
            return true;
        }

        internal static bool IsUnavailable()
        {
            return false;
        }
    }
}
