/// <summary>
/// Base of the packets. Of what the constructor is given, only the value bytes are read back.
/// </summary>
internal abstract class PacketBase
{
	protected readonly byte[] DgjGBZ47r1o;

	protected PacketBase()
	{
	}

	protected PacketBase(PacketType type, bool critical, byte[] data)
	{
		this.DgjGBZ47r1o = data;
	}

	public byte[] TCmGB8xMEbp()
	{
		return this.DgjGBZ47r1o;
	}
}
