/*
 * Builds and reads Channel packets whose body is a kind byte, a flags byte, then the payload. The
 * typed constructor lays the bytes out through Encode and hands them to the raw-bytes constructor,
 * while Kind, Flags and GetPayload read the same offsets back from GetData.
 */
using System;
using System.Runtime.CompilerServices;

namespace ChannelPackets
{
	internal class ChannelPacket : PacketBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ChannelPacket(bool critical, byte[] data) : base(PacketType.Channel, critical, data)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ChannelPacket(bool critical, ChannelKind kind, ChannelFlags flags, byte[] payload) : this(critical, Encode(kind, flags, payload))
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static byte[] Encode(ChannelKind kind, ChannelFlags flags, byte[] payload)
		{
			byte[] result = new byte[2 + payload.Length];
			// The byte casts keep only the low eight bits of each enum value.
			result[0] = (byte)kind;
			result[1] = (byte)flags;
			Array.Copy(payload, 0, result, 2, payload.Length);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ChannelKind Kind()
		{
			return (ChannelKind)this.GetData()[0];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ChannelFlags Flags()
		{
			return (ChannelFlags)this.GetData()[1];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual byte[] GetPayload()
		{
			byte[] data = this.GetData();
			// A body shorter than two bytes makes this length negative and throws, and a two-byte
			// body gives an empty payload.
			byte[] result = new byte[data.Length - 2];
			Array.Copy(data, 2, result, 0, result.Length);
			return result;
		}
	}
}
