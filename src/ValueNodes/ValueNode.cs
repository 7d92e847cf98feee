/*
 * Represents a node as a kind value plus an optional operand, created from a BlobReader through
 * Wrap. ToComposite rebuilds the node as a composite entry. The static fields expose kind codes
 * that are assigned once, when the type is first used.
 */
using System;
using System.Runtime.CompilerServices;

namespace ValueNodes
{
	internal partial class ValueNode : EntryHandle
	{
		public static readonly KindCode Root;

		public static readonly KindCode Following;

		public static readonly KindCode Preceding;

		public static readonly KindCode Attribute;

		public static readonly KindCode Namespace;

		public static readonly KindCode FollowingSibling;

		private KindCode value;

		/// <summary>
		/// May be null, in which case ToComposite leaves it out.
		/// </summary>
		private ChildSequence operand;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ValueNode Wrap(object value)
		{
			if (value == null)
			{
				return null;
			}
			if (value is ValueNode)
			{
				return (ValueNode)value;
			}
			if (value is BlobReader)
			{
				return new ValueNode((BlobReader)value);
			}
			// Unlike the FromObject methods, this rejection message does not include the value's
			// type name.
			throw new ArgumentException(Messages.Yd5SNgTMq6U(53096));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public KindCode Value()
		{
			return this.value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public ChildSequence Operand()
		{
			return this.operand;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ChildSequence ToComposite()
		{
			ExpressionBuilder builder = new ExpressionBuilder(new EntryHandle[]
			{
				this.value
			});
			// The value always comes first, and the operand is appended only when present, so the
			// composite holds either one entry or two.
			if (this.operand != null)
			{
				builder.Add(new EntryHandle[]
				{
					this.operand
				});
			}
			return new CompositeExpression(builder);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static ValueNode()
		{
			// Runs Initializer before any RoleTags field or message is read.
			Initializer.Initialize();
			Root = RoleTags.k4v72ypHnn;
			Following = RoleTags.UPO78i8WWK;
			Preceding = RoleTags.N6S7kKPHV4;
			Attribute = new KindCode(Messages.Yd5SNgTMq6U(26024));
			Namespace = RoleTags.P86CXtTlyM;
			FollowingSibling = RoleTags.vMPCI3RdEx;
		}
	}
}
