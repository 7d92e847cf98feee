/*
 * Wraps a BlobReader as a path whose items can be listed as ValueNode objects, optionally filtered
 * by kind. FromObject turns null, an existing path, a reader or an axis step into a NodePath.
 * Evaluate then walks the reader, wrapping each item, and ToNodeSet returns the reader itself.
 */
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

		/// <summary>
		/// Source of the items walked by Collect and the value returned by ToNodeSet.
		/// </summary>
		private BlobReader source;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static NodePath FromObject(object value)
		{
			if (value == null)
			{
				return null;
			}
			if (value is NodePath)
			{
				return (NodePath)value;
			}
			if (value is BlobReader)
			{
				return new NodePath((BlobReader)value);
			}
			if (!(value is AxisStep))
			{
				throw new ArgumentException(Messages.Yd5SNgTMq6U(5492) + value.GetType().Name, Messages.Yd5SNgTMq6U(2336));
			}
			// An axis step is converted through the first entry of its predicate. That entry must
			// be a BlobReader, or the cast throws InvalidCastException.
			return new NodePath((BlobReader)((AxisStep)value).Predicate()[0]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IList Evaluate(KindCode kind)
		{
			IList results = CollectionHelpers.CreateList();
			this.Collect(kind, results);
			return results;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Collect(KindCode kind, IList results)
		{
			// A null kind means no filter, so every item is wrapped and added. Otherwise only
			// nodes whose Value equals kind are kept; a source of three items with one match
			// yields a one-element list.
			if (kind == null)
			{
				foreach (object item in source)
				{
					results.Add(ValueNode.Wrap(item));
				}
			}
			else
			{
				foreach (object item in source)
				{
					ValueNode node = ValueNode.Wrap(item);
					if (kind.Equals(node.Value()))
					{
						results.Add(node);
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
			// Runs Initializer before any RoleTags field or message is read.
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
