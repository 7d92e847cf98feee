using Org.BouncyCastle.Bcpg;

/// <summary>
/// Base of the raw packets that are read from a packet input stream.
/// </summary>
internal abstract class ExtendedPacketBase
{
	protected readonly BcpgInputStream Input;

	protected ExtendedPacketBase()
	{
	}

	protected ExtendedPacketBase(BcpgInputStream input)
	{
		this.Input = input;
	}
}
