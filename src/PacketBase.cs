/// <summary>
/// Base of the packets. Of what the constructor is given, only the value bytes are read back.
/// </summary>
internal abstract class PacketBase
{
	protected readonly byte[] data;

	protected PacketBase()
	{
	}

	protected PacketBase(PacketType type, bool critical, byte[] data)
	{
		this.data = data;
	}

	public byte[] GetData()
	{
		return this.data;
	}
}
