/// <summary>
/// Base of the raw packets that are built from a parsed input.
/// </summary>
internal abstract class ExtendedPacketBase
{
	protected readonly Y1Df7egQvv1oYQRAfix.orxklKgfATsXqHeyOMb Input;

	protected ExtendedPacketBase()
	{
	}

	protected ExtendedPacketBase(Y1Df7egQvv1oYQRAfix.orxklKgfATsXqHeyOMb input)
	{
		this.Input = input;
	}
}
