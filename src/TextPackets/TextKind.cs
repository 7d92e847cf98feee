namespace TextPackets
{
	/// <summary>
	/// Declares no named values; tests use kinds cast from raw bytes.
	/// </summary>
	internal enum TextKind : byte
	{
	}
}
