/*
 * Exposes parts of a wrapped child sequence: a value built from its second element, and item
 * contents looked up by tag.
 */
namespace App.Tree
{
	internal partial class NodeLocator : EntryHandle
	{
		private readonly ChildSequence sequence;

		public NodeLocator(NodeSummary summary, EntryHandle parameters)
			: this(summary, (BlobBuffer)null, parameters)
		{
		}

		public NodeSummary GetValue()
		{
			// Index 1 is the second element, and the cast throws if that element is not a Branch.
			Branch branch = (Branch)sequence[1];
			return new NodeSummary(1, branch.GetBytes());
		}

		public BlobBuffer FindEntry()
		{
			return (BlobBuffer)FindTagged(1);
		}

		public ChildSequence FindNode()
		{
			return FindTagged(0);
		}

		/// <summary>
		/// Returns the content of the first ItemNode container with this tag, skipping entries of
		/// other kinds, or null if none matches.
		/// </summary>
		private ChildSequence FindTagged(int tag)
		{
			foreach (EntryHandle entry in sequence)
			{
				ItemNode item = entry.GetContainer() as ItemNode;
				if (item == null)
				{
					continue;
				}
				if (item.GetTag() == tag)
				{
					return item.GetContent();
				}
			}
			return null;
		}

		public override ChildSequence GetContainer()
		{
			return sequence;
		}
	}
}
