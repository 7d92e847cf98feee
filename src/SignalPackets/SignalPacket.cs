/*
 * Builds a packet straight from a BcpgInputStream and leaves all reading to the base class.
 */
using System.Runtime.CompilerServices;
using Org.BouncyCastle.Bcpg;

namespace SignalPackets
{
	internal class SignalPacket : ExtendedPacketBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SignalPacket(BcpgInputStream input) : base(input)
		{
		}
	}
}
