namespace Y1Df7egQvv1oYQRAfix
{
	/// <summary>
	/// The parsed input a packet is built from.
	/// </summary>
	internal class orxklKgfATsXqHeyOMb
	{
	}
}
