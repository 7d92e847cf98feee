namespace ChannelPackets
{
	/// <summary>
	/// Declares no named values; tests cast raw bytes such as 0x81.
	/// </summary>
	internal enum ChannelFlags : byte
	{
	}
}
