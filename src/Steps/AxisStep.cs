using System;
using System.Runtime.CompilerServices;

namespace Steps
{
	internal partial class AxisStep : EntryHandle
	{
		private readonly KindCode axis;

		private readonly Predicate predicate;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static AxisStep FromObject(object b)
		{
			if (b == null)
			{
				return null;
			}
			if (b is AxisStep)
			{
				return (AxisStep)b;
			}
			if (!(b is BlobReader))
			{
				throw new ArgumentException(Messages.Yd5SNgTMq6U(5492) + b.GetType().Name, Messages.Yd5SNgTMq6U(2336));
			}
			return new AxisStep((BlobReader)b);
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
			return this.predicate.f8hRG7ukZ5J();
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
			// The composite holds exactly two entries, axis first and predicate second. Keep that
			// order, since consumers read entries by position.
			EntryHandle[] b = new EntryHandle[2]
			{
				this.axis,
				this.predicate
			};
			return new CompositeExpression(b);
		}
	}
}
