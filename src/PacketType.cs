/// <summary>
/// Member order fixes the underlying values, Boolean = 0 through Channel = 7, so reordering changes
/// them.
/// </summary>
internal enum PacketType
{
	Boolean,
	Flag,
	Int32,
	Pair,
	String,
	Text,
	Timestamp,
	Channel
}
