using System.Collections;
using System.Runtime.CompilerServices;
using System.Text;

namespace Trees
{
/// <summary>
/// A node in a tree.
/// </summary>
	internal partial class TreeNode
	{
		/// <summary>
		/// Holds child nodes.
		/// </summary>
		protected IList ChildList;
		/// <summary>
		/// Stored as given and copied on clone; nothing here updates it when the node is moved.
		/// </summary>
		protected int Depth;
		/// <summary>
		/// Items of this node.
		/// </summary>
		protected IChangeSet ItemSet;
		/// <summary>
		/// Parent node.
		/// </summary>
		protected TreeNode ParentNode;
		protected IChangeSet ExtraSet;
		/// <summary>
		/// Name of the node.
		/// </summary>
		protected string Text;
		protected bool EnabledState;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TreeNode(IList children, int depth, IChangeSet items, TreeNode parent, IChangeSet extras, string text, bool enabled)
		{
			this.ChildList = children;
			this.Depth = depth;
			this.ItemSet = items;
			this.ParentNode = parent;
			this.ExtraSet = extras;
			this.Text = text;
			this.EnabledState = enabled;
		}
		public virtual int Level
		{
			get { return Depth; }
		}
		/// <summary>
		/// Gets the child nodes of this node.
		/// </summary>
		public virtual IEnumerable Children
		{
			// Wrapped so callers can enumerate children but cannot add or remove them except
			// through AddChild and RemoveChild.
			get { return new ReadOnlyEnumerable(ChildList); }
		}
		/// <summary>
		/// Gets or sets whether this node is enabled.
		/// </summary>
		public virtual bool Enabled
		{
			get { return EnabledState; }
			set { EnabledState = value; }
		}
		/// <summary>
		/// Gets a copy of the extra items of this node.
		/// </summary>
		public virtual IChangeSet Extras
		{
			get { return new ChangeSet(ExtraSet); }
		}
		/// <summary>
		/// Gets the name of this node.
		/// </summary>
		public virtual string Name
		{
			get { return Text; }
		}
		/// <summary>
		/// Gets a boolean value indicating if the node has child nodes.
		/// </summary>
		public virtual bool HasChildren
		{
			get { return ChildList.Count != 0; }
		}
		/// <summary>
		/// Gets or sets a copy of the items of this node.
		/// </summary>
		public virtual IChangeSet Items
		{
			// Getter and setter both copy, so the stored set is never shared with callers.
			get { return new ChangeSet(ItemSet); }
			set { ItemSet = new ChangeSet(value); }
		}
		/// <summary>
		/// Gets or sets the parent node of the current node.
		/// </summary>
		public virtual TreeNode Parent
		{
			get { return ParentNode; }
			set { ParentNode = value; }
		}
		/// <summary>
		/// Adds a child node to this node.
		/// </summary>
		/// <param name="child">The child node</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void AddChild(TreeNode child)
		{
			// The parent link is set before insertion; the child is not removed from any previous
			// parent's list, so adding a node twice or to two parents leaves it listed in both.
			child.Parent = this;
			this.ChildList.Add(child);
		}
		/// <summary>
		/// Removes a child node.
		/// </summary>
		/// <param name="child">The child node to remove</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void RemoveChild(TreeNode child)
		{
			// Only unlinks from this list; the removed node keeps its Parent reference. Removing a
			// node that is not a child does nothing.
			this.ChildList.Remove(child);
		}
		/// <summary>
		/// Creates a string representation of this instance.
		/// </summary>
		/// <returns>A string representing this instance</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return this.ToString("");
		}
		/// <summary>
		/// Creates a string representation of this instance, using a specified string to prefix this instance.
		/// </summary>
		/// <param name="prefix">The prefix</param>
		/// <returns>A string representing this instance, prefixed with the specified string</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string ToString(string prefix)
		{
			StringBuilder builder = new StringBuilder();
			builder.Append(prefix);
			builder.Append(this.Text);
			builder.Append(Messages.GetString(142330));
			builder.Append(CollectionHelpers.NewLine);
			foreach (TreeNode child in this.ChildList)
			{
				// Each nesting level adds the indent string once more to the prefix, so the dump
				// shows depth by indentation.
				builder.Append(child.ToString(prefix + Messages.GetString(65152)));
			}
			// The closing line uses the same prefix as the opening line so each node's block is
			// bracketed at its own indent.
			builder.Append(prefix);
			builder.Append(Messages.GetString(142338));
			builder.Append(CollectionHelpers.NewLine);
			return builder.ToString();
		}
		/// <summary>
		/// Creates a copy of this instance.
		/// </summary>
		/// <returns>The copy</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object Clone()
		{
			return this.DeepClone();
		}
		/// <summary>
		/// Creates a new TreeNode instance that is a clone of the given instance.
		/// </summary>
		/// <returns>The copy</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TreeNode DeepClone()
		{
			// The copy gets a fresh child list and no parent; item and extra sets are copied so
			// edits to the clone never reach the original.
			var copy = new TreeNode(CollectionHelpers.CreateList(), this.Depth, new ChangeSet(this.ItemSet), null, new ChangeSet(this.ExtraSet), this.Text, this.EnabledState);
			foreach (TreeNode child in this.ChildList)
			{
				TreeNode childCopy = child.DeepClone();
				// Redundant with AddChild, which also sets Parent, but harmless since both assign
				// the same node.
				childCopy.Parent = copy;
				copy.AddChild(childCopy);
			}
			return copy;
		}
	}
}
