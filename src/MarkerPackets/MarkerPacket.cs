namespace MarkerPackets
{
	internal class MarkerPacket : ExtendedPacketBase
	{
		/// <summary>
		/// Set only at construction; nothing shown assigns it.
		/// </summary>
		internal readonly int MarkerCode;

		public MarkerPacket(int markerCode)
		{
			this.MarkerCode = markerCode;
		}
	}
}
