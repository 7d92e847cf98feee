/// <summary>
/// An identifier read from the key tables; its text is the identifier.
/// </summary>
internal class KindCode
{
	private readonly string text;

	public KindCode(string text)
	{
		this.text = text;
	}

	public override string ToString()
	{
		return text;
	}
}
