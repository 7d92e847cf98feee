using System.Runtime.CompilerServices;

namespace Building
{
	internal class SequenceBuilder
	{
		private readonly ExpressionBuilder steps;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddNode(KindCode b)
		{
			// Each call appends one composite, so steps keep the order the Add methods were called
			// in.
			this.steps.HEjnBT6ds5(new EntryHandle[1]
			{
				new CompositeExpression(b)
			});
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddIndexed(KindCode b, int e)
		{
			// Stores the kind with its index as a two-entry composite, kind first.
			this.steps.HEjnBT6ds5(new EntryHandle[1]
			{
				new CompositeExpression(new EntryHandle[2]
				{
					b,
					new IndexExpression(e)
				})
			});
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddPair(KindCode b, EntryHandle e)
		{
			this.steps.HEjnBT6ds5(new EntryHandle[1]
			{
				new CompositeExpression(new EntryHandle[2]
				{
					b,
					e
				})
			});
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ExpressionBuilder GetSteps()
		{
			return this.steps;
		}
	}
}
