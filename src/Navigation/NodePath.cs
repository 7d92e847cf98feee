using System;
using System.Collections;
using System.Runtime.CompilerServices;
using Steps;
using ValueNodes;

namespace Navigation
{
	internal partial class NodePath : EntryHandle
	{
		public static readonly KindCode Self;

		public static readonly KindCode Child;

		public static readonly KindCode Descendant;

		public static readonly KindCode Named;

		public static readonly KindCode Parent;

		public static readonly KindCode Ancestor;

		private BlobReader source;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static NodePath FromObject(object b)
		{
			if (b == null)
			{
				return null;
			}
			if (b is NodePath)
			{
				return (NodePath)b;
			}
			if (b is BlobReader)
			{
				return new NodePath((BlobReader)b);
			}
			if (!(b is AxisStep))
			{
				throw new ArgumentException(Messages.Yd5SNgTMq6U(5492) + b.GetType().Name, Messages.Yd5SNgTMq6U(2336));
			}
			// Only the first element of the step's predicate is used, and it must be a BlobReader
			// or the cast throws.
			return new NodePath((BlobReader)((AxisStep)b).Predicate()[0]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IList Evaluate(KindCode b)
		{
			IList results = CollectionHelpers.CreateList();
			this.Collect(b, results);
			return results;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Collect(KindCode b, IList e)
		{
			// A null kind means no filter, so every child of the source is added.
			if (b == null)
			{
				foreach (object item in source)
				{
					e.Add(ValueNode.Wrap(item));
				}
			}
			else
			{
				foreach (object item in source)
				{
					ValueNode node = ValueNode.Wrap(item);
					// Kind goes first in Equals, so children whose own kind is null still compare
					// without throwing.
					if (b.Equals(node.Value()))
					{
						e.Add(node);
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ChildSequence ToNodeSet()
		{
			return source;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static NodePath()
		{
			// Runs before any field is assigned, so it must stay first in this constructor.
			Initializer.Initialize();
			Self = RoleTags.k4v72ypHnn;
			Child = RoleTags.UPO78i8WWK;
			Descendant = RoleTags.N6S7kKPHV4;
			Named = new KindCode(Messages.Yd5SNgTMq6U(26024));
			Parent = RoleTags.P86CXtTlyM;
			Ancestor = RoleTags.vMPCI3RdEx;
		}
	}
}
