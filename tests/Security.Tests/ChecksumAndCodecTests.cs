using System;
using System.Linq;
using System.Text;
using Checksums;
using TextCodecs;
using Xunit;

namespace Security.Tests
{
    public class ChecksumAndCodecTests
    {
        [Fact]
        public void Adler32MatchesKnownValues()
        {
            var adler = new Adler32();
            byte[] word = Encoding.ASCII.GetBytes("Wikipedia");
            // More than one 5552-byte block; the value comes from zlib's adler32.
            byte[] large = Enumerable.Range(0, 6000).Select(i => (byte)(i % 251)).ToArray();

            // Adler-32 starts from 1, so passing 1 gives the plain checksum of the word.
            Assert.Equal(0x11E60398L, adler.Update(1L, word, 0, word.Length));
            Assert.Equal(0xC2BD67B2L, adler.Update(1L, large, 0, large.Length));
            // A null buffer returns the initial value 1, ignoring both the running value and the
            // length.
            Assert.Equal(1L, adler.Update(0x12345678L, null, 0, 4));
        }

        [Fact]
        public void Latin1RoundTripsEveryByteAndRefusesWiderChars()
        {
            byte[] all = Enumerable.Range(0, 256).Select(i => (byte)i).ToArray();
            string text = TextCodec.BytesToLatin1String(all);

            Assert.Equal(all, TextCodec.StringToBytes(text));
            Assert.Equal(all, TextCodec.CharsToBytes(text.ToCharArray()));
            // '€' is above 0xFF, so narrowing it to one byte overflows instead of truncating.
            Assert.Throws<OverflowException>(() => TextCodec.StringToBytes("a€"));
        }

        [Fact]
        public void Utf8BothWaysAndIsOneOf()
        {
            byte[] bytes = TextCodec.EncodeStringToUtf8("Grüße €");

            // 'ü' follows "Gr", so bytes 2 and 3 hold its two-byte UTF-8 form.
            Assert.Equal(new byte[] { 0xC3, 0xBC }, bytes.Skip(2).Take(2));
            Assert.Equal("Grüße €", TextCodec.DecodeUtf8(bytes));
            Assert.True(TextCodec.IsOneOf("b", "a", "b"));
            // Matching is case-sensitive, and an empty candidate list never matches.
            Assert.False(TextCodec.IsOneOf("B", "a", "b"));
            Assert.False(TextCodec.IsOneOf("a"));
        }
    }
}
