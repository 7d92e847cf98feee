/*
 * Appends step entries to one shared ExpressionBuilder and hands that same builder back through
 * GetSteps. Each Add method adds exactly one CompositeExpression, holding either the kind alone or
 * the kind followed by a second entry.
 */
using System.Runtime.CompilerServices;

namespace Building
{
	internal class SequenceBuilder
	{
		private readonly ExpressionBuilder steps;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddNode(KindCode kind)
		{
			this.steps.Add(new EntryHandle[1]
			{
				new CompositeExpression(kind)
			});
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddIndexed(KindCode kind, int index)
		{
			// Pairs the kind with an IndexExpression. For example, AddIndexed(k, 2) appends a
			// composite of [k, IndexExpression(2)].
			this.steps.Add(new EntryHandle[1]
			{
				new CompositeExpression(new EntryHandle[2]
				{
					kind,
					new IndexExpression(index)
				})
			});
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddPair(KindCode kind, EntryHandle entry)
		{
			this.steps.Add(new EntryHandle[1]
			{
				new CompositeExpression(new EntryHandle[2]
				{
					kind,
					entry
				})
			});
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ExpressionBuilder GetSteps()
		{
			// Returns the live builder rather than a snapshot, so steps appended later are visible
			// to callers already holding it.
			return this.steps;
		}
	}
}
