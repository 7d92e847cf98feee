using System.Runtime.CompilerServices;

namespace App.Forwarding
{
	internal class StoreForwarder : IStoreBase, IStoreView
	{
		private readonly IStoreSource source;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IStoreView GetInner()
		{
			// The inner view is passed back as is, not wrapped.
			return source.GetInner();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IStoreSnapshot CreateSnapshot()
		{
			// Each call builds a new wrapper around the source's current data.
			return new SnapshotWrapper(source.GetSnapshotData());
		}
	}
}
