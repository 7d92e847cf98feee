using System.Runtime.CompilerServices;

namespace SignalPackets
{
	/// <summary>
	/// Adds nothing to its base; all state comes from the constructor argument.
	/// </summary>
	internal class SignalPacket : ExtendedPacketBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SignalPacket(Y1Df7egQvv1oYQRAfix.orxklKgfATsXqHeyOMb b) : base(b)
		{
		}
	}
}
