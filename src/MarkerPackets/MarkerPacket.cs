namespace MarkerPackets
{
	internal class MarkerPacket : ExtendedPacketBase
	{
		/// <summary>
		/// Set only at construction.
		/// </summary>
		internal readonly int MarkerCode;

		public MarkerPacket(int markerCode)
		{
			this.MarkerCode = markerCode;
		}
	}
}
