namespace ChannelPackets
{
	/// <summary>
	/// Declares no named values; tests obtain kinds by casting raw bytes.
	/// </summary>
	internal enum ChannelKind : byte
	{
	}
}
