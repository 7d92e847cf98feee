using System;
using System.Collections;

/// <summary>
/// A set that keeps its elements in the order they were first added.
/// </summary>
internal class ChangeSet : IChangeSet
{
	/// <summary>
	/// This is a list rather than a hash set, so enumeration follows first-insertion order.
	/// </summary>
	private readonly IList elements = CollectionHelpers.CreateList();

	public ChangeSet()
	{
	}

	public ChangeSet(IEnumerable elements)
	{
		foreach (object element in elements)
		{
			Add(element);
		}
	}

	public void Add(object element)
	{
		// Duplicates by Equals are dropped, so re-adding an element keeps it at its first
		// position.
		if (!elements.Contains(element))
		{
			elements.Add(element);
		}
	}

	public void AddAll(ICollection elements)
	{
		foreach (object element in elements)
		{
			Add(element);
		}
	}

	/// <summary>
	/// True only when nothing has been added.
	/// </summary>
	public bool KvgRqzAQqv4()
	{
		return elements.Count == 0;
	}

	public int Count
	{
		get { return elements.Count; }
	}

	public bool IsSynchronized
	{
		get { return false; }
	}

	public object SyncRoot
	{
		get { return this; }
	}

	public void CopyTo(Array array, int index)
	{
		elements.CopyTo(array, index);
	}

	public IEnumerator GetEnumerator()
	{
		return elements.GetEnumerator();
	}
}
