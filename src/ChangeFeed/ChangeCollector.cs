/*
 * Gathers change items for a tree node from its provider lists, and for the "since" variant
 * filters them by time. Both public methods send each list through CollectFromProviders and wrap
 * any exception it lets escape in a new exception with message 141182. CollectChangesSince also
 * reads pending nodes first, then keeps only items newer than a threshold and, when the query has
 * a checkpoint, created before it.
 */
namespace ChangeFeed {
    using TreeModel;
    using System;
    using System.Runtime.CompilerServices;
    using System.Collections;

    internal class ChangeCollector {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public virtual IChangeSet CollectChangesSince(ChangeQuery query, CloneableTreeNode node, DateTime since) {
            IChangeSet collected = new ChangeSet();
            try {
                collected.AddAll(CollectFromProviders(query, node.GetPendingNodes()));
                collected.AddAll(CollectFromProviders(query, node.GetNodes()));
            }
            catch (Exception cause) {
                throw new Exception(Messages.Get(141182), cause);
            }
            IChangeSet result = new ChangeSet();
            DateTime threshold = since;
            // A link target's timestamp replaces the since argument outright, even when it is
            // earlier.
            if (node.GetLinkTarget() != null) {
                threshold = node.GetLinkTarget().GetTimestamp();
            }
            foreach (ChangeItem item in collected) {
                DateTime modified = item.GetLatestRevision().GetTimestamp();
                // Equal timestamps are excluded, so an item must be strictly newer than the
                // threshold.
                if (modified.CompareTo(threshold) <= 0) {
                    continue;
                }
                Checkpoint checkpoint = query.GetCheckpoint();
                // Without a checkpoint there is no upper bound on creation time.
                if (checkpoint == null) {
                    result.Add(item);
                    continue;
                }
                DateTime created = item.GetCreated();
                // Strictly earlier: an item created exactly at the checkpoint date is dropped.
                if (created.CompareTo(checkpoint.GetDate()) < 0) {
                    result.Add(item);
                }
            }
            return result;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public virtual IChangeSet CollectChanges(ChangeQuery query, CloneableTreeNode node) {
            IChangeSet result = new ChangeSet();
            try {
                // Unlike CollectChangesSince, pending nodes are not read and nothing is filtered.
                result.AddAll(CollectFromProviders(query, node.GetNodes()));
            }
            catch (Exception cause) {
                throw new Exception(Messages.Get(141182), cause);
            }
            return result;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private ICollection CollectFromProviders(ChangeQuery query, IList providers) {
            IChangeSet result = new ChangeSet();
            Exception failure = null;
            bool succeeded = false;
            // Each element is cast to ChangeProvider; an element of another type throws
            // InvalidCastException, which the catch below does not handle.
            foreach (ChangeProvider provider in providers) {
                try {
                    result.AddAll(provider.GetChanges(query));
                    succeeded = true;
                }
                catch (ProviderException cause) {
                    failure = new Exception(Messages.Get(141254), cause);
                }
            }
            // Failures are tolerated if any provider succeeded; otherwise only the last
            // ProviderException, wrapped, is thrown. An empty list returns an empty set.
            if (!succeeded) {
                if (failure != null) {
                    throw failure;
                }
            }
            return result;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public ChangeCollector() {
            Initializer.Initialize();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        static internal bool AlwaysEnabled() {
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        static internal bool NeverEnabled() {
            return false;
        }

    }
}
