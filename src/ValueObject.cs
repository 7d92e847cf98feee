/// <summary>
/// Base of the classes that hold values.
/// </summary>
internal abstract class ValueObject
{
}
