using System;
using App.Buffers;
using App.Packets;
using App.Payloads;
using App.Streams;
using BooleanPackets;
using ChannelPackets;
using FlagPackets;
using Int32Packets;
using IntegerPackets;
using MarkerPackets;
using PairPackets;
using StringPackets;
using TextPackets;
using TimestampPackets;
using Xunit;

namespace Security.Tests
{
    public class PacketTests
    {
        [Fact]
        public void TypedPacketsReadBackTheValuesTheyWereBuiltFrom()
        {
            // ReadValue returns the second constructor argument, not the first.
            Assert.True(new BooleanPacket(false, true).ReadValue());
            Assert.False(new FlagPacket(true, false).ReadValue());
            // Only the low 32 bits are kept, so 0x1_0000_0001 reads back as 1.
            Assert.Equal(1L, new Int32Packet(false, 0x1_0000_0001L).Value());
            // The value reads back unsigned: 0xFFFFFFFF stays positive rather than becoming -1.
            Assert.Equal(0xFFFFFFFFL, new Int32Packet(false, 0xFFFFFFFFL).Value());
            // Each int keeps one byte: 300 becomes 44 (300 - 256) and -1 becomes 255.
            Assert.Equal(new[] { 44, 255 }, new IntegerPacket(PacketType.Int32, false, new[] { 300, -1 }).ToInts());

            var pair = new PairPacket(false, 256, 7);
            // First also keeps a single byte, so 256 reads back as 0.
            Assert.Equal(0, pair.First());
            Assert.Equal(7, pair.Second());

            // Characters up to U+00FF such as 'é' and 'ÿ' round-trip unchanged.
            Assert.Equal("Café ÿ", new StringPacket(false, "Café ÿ").ReadString());

            var text = new TextPacket(false, (TextKind)3, "Grüße €");
            Assert.Equal((TextKind)3, text.Kind());
            Assert.Equal("Grüße €", text.GetText());

            var second = new DateTime(2024, 5, 6, 7, 8, 9, DateTimeKind.Utc);
            // Sub-second parts are dropped, so 999 ms still reads back as the whole second.
            Assert.Equal(second, new TimestampPacket(false, second.AddMilliseconds(999)).GetTimestamp());

            var channel = new ChannelPacket(false, (ChannelKind)2, (ChannelFlags)0x81, new byte[] { 9, 8 });
            Assert.Equal((ChannelKind)2, channel.Kind());
            Assert.Equal((ChannelFlags)0x81, channel.Flags());
            Assert.Equal(new byte[] { 9, 8 }, channel.GetPayload());
        }

        [Fact]
        public void ShortTextAndChannelPackets()
        {
            // A packet holding only its kind byte has empty text.
            Assert.Equal(string.Empty, new TextPacket(false, new byte[] { 3 }).GetText());
            // With both leading bytes present the payload is empty; with only one, reading it
            // throws.
            Assert.Empty(new ChannelPacket(false, new byte[] { 2, 1 }).GetPayload());
            Assert.Throws<OverflowException>(() => new ChannelPacket(false, new byte[] { 2 }).GetPayload());
        }

        [Fact]
        public void RawHoldersHandBackWhatTheyWereGiven()
        {
            byte[] header = { 1 };
            byte[] body = { 2, 3 };

            var packet = new Packet(header, body);
            // Holders return the very arrays they were given, not copies.
            Assert.Same(header, packet.GetHeader());
            Assert.Same(body, packet.GetPayload());
            Assert.Same(body, new Payload(body).GetContent());
            Assert.Equal(7, new MarkerPacket(7).MarkerCode);

            var counter = new BufferCounter(header, body, 2, 1);
            Assert.Same(header, counter.GetHeader());
            Assert.Same(body, counter.GetBody());
            Assert.Equal(2, counter.GetCount());
            Assert.Equal(1, counter.GetPosition());
        }
    }
}
