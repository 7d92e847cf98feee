/*
 * Holds an axis kind and a predicate together as one step. FromObject builds a step from a
 * BlobReader or returns an existing step unchanged. ToSequence flattens the step back into a
 * two-entry composite, axis first and predicate second.
 */
using System;
using System.Runtime.CompilerServices;

namespace Steps
{
	internal partial class AxisStep : EntryHandle
	{
		private readonly KindCode axis;

		private readonly Predicate predicate;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static AxisStep FromObject(object value)
		{
			if (value == null)
			{
				return null;
			}
			if (value is AxisStep)
			{
				return (AxisStep)value;
			}
			// Anything other than null, an AxisStep or a BlobReader is rejected with an
			// ArgumentException that includes its runtime type name.
			if (!(value is BlobReader))
			{
				throw new ArgumentException(Messages.Yd5SNgTMq6U(5492) + value.GetType().Name, Messages.Yd5SNgTMq6U(2336));
			}
			return new AxisStep((BlobReader)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public KindCode Axis()
		{
			return this.axis;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EntryHandle[] GetOperands()
		{
			// Forwards to the predicate, so a step's operands are exactly its predicate's
			// operands.
			return this.predicate.GetOperands();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public Predicate Predicate()
		{
			return this.predicate;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ChildSequence ToSequence()
		{
			EntryHandle[] entries = new EntryHandle[2]
			{
				this.axis,
				this.predicate
			};
			return new CompositeExpression(entries);
		}
	}
}
