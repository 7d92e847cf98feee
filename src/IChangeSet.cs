using System.Collections;

/// <summary>
/// A set of changes that keeps the order they were added in.
/// </summary>
internal interface IChangeSet : ICollection
{
	/// <summary>
	/// Adds the element unless the set holds it already.
	/// </summary>
	void Add(object element);

	void AddAll(ICollection elements);

	/// <summary>
	/// True when the set is empty.
	/// </summary>
	bool KvgRqzAQqv4();
}
