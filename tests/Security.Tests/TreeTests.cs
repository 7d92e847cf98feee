using System;
using System.Collections;
using System.Linq;
using ChangeFeed;
using TreeModel;
using Trees;
using Xunit;

namespace Security.Tests
{
    public class TreeTests
    {
        private static TreeNode Node(string name)
        {
            // Each node gets its own child list and sets, so nodes share no state.
            return new TreeNode(new ArrayList(), 0, new ChangeSet(), null, new ChangeSet(), name, true);
        }

        private static ChangeSet Set(params object[] elements)
        {
            return new ChangeSet(elements);
        }

        [Fact]
        public void TreeAddsRemovesDumpsAndDeepClones()
        {
            TreeNode root = Node("root"), child = Node("child"), leaf = Node("leaf");
            root.AddChild(child);
            child.AddChild(leaf);
            root.Items = Set("x");

            string[] lines = root.ToString().Split(Environment.NewLine);
            // The child line's indent is whatever precedes its name, and each level adds that
            // indent once more.
            string indent = lines[1].Substring(0, lines[1].IndexOf("child"));
            Assert.NotEmpty(indent);
            Assert.StartsWith(indent + indent + "leaf", lines[2]);
            // AddChild also sets the child's Parent.
            Assert.Same(root, child.Parent);

            // DeepClone copies the subtree: the dump matches, child objects are new, and parents
            // point into the copy.
            TreeNode copy = root.DeepClone();
            Assert.Equal(root.ToString(), copy.ToString());
            Assert.Equal(new object[] { "x" }, copy.Items.Cast<object>());
            TreeNode copiedChild = copy.Children.Cast<TreeNode>().Single();
            Assert.NotSame(child, copiedChild);
            Assert.Same(copy, copiedChild.Parent);
            // Removing a child from the copy leaves the original's children in place.
            copy.RemoveChild(copiedChild);
            Assert.False(copy.HasChildren);
            Assert.True(root.HasChildren);
        }

        private class Part : IParentNode, IEntryCopy
        {
            /// <summary>
            /// Clone returns a new Part, so copies can be told from originals by reference.
            /// </summary>
            public object Clone() => new Part();
        }

        private class Stamp : IDataLink, Checkpoint
        {
            private readonly DateTime time;
            public Stamp(DateTime time) { this.time = time; }
            public DateTime GetTimestamp() => time;
            public DateTime GetDate() => time;
        }

        private class Change : ChangeItem
        {
            private readonly DateTime revised, created;
            public Change(DateTime revised, DateTime created) { this.revised = revised; this.created = created; }
            public IDataLink GetLatestRevision() => new Stamp(revised);
            public DateTime GetCreated() => created;
        }

        private class Query : ChangeQuery
        {
            private readonly Checkpoint checkpoint;
            public Query(Checkpoint checkpoint) { this.checkpoint = checkpoint; }
            public Checkpoint GetCheckpoint() => checkpoint;
        }

        private class Provider : ChangeProvider
        {
            private readonly Exception failure;
            private readonly object[] changes;
            public Provider(Exception failure, params object[] changes) { this.failure = failure; this.changes = changes; }
            /// <summary>
            /// Throws the given failure if there is one; otherwise returns the changes array as it
            /// stands.
            /// </summary>
            public ICollection GetChanges(ChangeQuery query) => failure == null ? changes : throw failure;
        }

        [Fact]
        public void CloneableNodeRefusesBadSetsAndKeepsTheOldOnes()
        {
            // Construction needs an item set that is neither null nor empty.
            Assert.Throws<ArgumentNullException>(() => new CloneableTreeNode(null));
            Assert.Throws<ArgumentException>(() => new CloneableTreeNode(new ChangeSet()));
            var entry = new ItemEntry();
            var group = new GroupEntry();
            var provider = new Provider(null);
            var node = new CloneableTreeNode(Set(entry));
            node.SetTagNames(Set("tag"));
            node.SetLabelNames(Set("label"));
            node.SetFilterNames(Set(entry));
            node.SetChildGroups(Set(group));
            node.SetNodes(new ArrayList { provider });

            // Each refused setter keeps the previous value, which the assertions below confirm.
            Assert.Throws<ArgumentException>(() => node.SetItems(new ChangeSet()));
            // Sets are typed per field: names must be strings, filters entries, groups GroupEntry,
            // and nodes providers.
            Assert.Throws<InvalidCastException>(() => node.SetTagNames(Set("ok", 1)));
            Assert.Throws<InvalidCastException>(() => node.SetLabelNames(Set("ok", 1)));
            Assert.Throws<InvalidCastException>(() => node.SetFilterNames(Set(entry, "no")));
            Assert.Throws<InvalidCastException>(() => node.SetChildGroups(Set(group, "no")));
            Assert.Throws<InvalidCastException>(() => node.SetNodes(new ArrayList { provider, "no" }));

            Assert.Equal(new object[] { entry }, node.GetItems().Cast<object>());
            Assert.Equal(new object[] { "tag" }, node.GetTagNames().Cast<object>());
            Assert.Equal(new object[] { "label" }, node.GetLabelNames().Cast<object>());
            Assert.Equal(new object[] { entry }, node.GetFilterNames().Cast<object>());
            Assert.Equal(new object[] { group }, node.GetChildGroups().Cast<object>());
            Assert.Equal(new object[] { provider }, node.GetNodes().Cast<object>());
        }

        [Fact]
        public void CloneableNodeCopiesWhatItHandsOutAndTakesIn()
        {
            var node = new CloneableTreeNode(Set(new ItemEntry()));
            ChangeSet tags = Set("tag");
            node.SetTagNames(tags);
            // Later edits to the passed set, or to a set the node hands out, do not reach the
            // node.
            tags.Add("later");
            node.GetTagNames().Add("outside");
            node.AddNode(new Provider(null));
            // GetNodes hands out a copy, so clearing it leaves the one added node.
            node.GetNodes().Clear();
            var parent = new Part();
            node.SetParent(parent);
            var entry = new Part();
            node.AddEntry(entry);

            Assert.Equal(new object[] { "tag" }, node.GetTagNames().Cast<object>());
            Assert.Single(node.GetNodes());
            // The parent and the entries are stored as clones, not as the objects passed in.
            Assert.NotSame(parent, node.GetParent());
            Assert.NotSame(entry, node.GetEntries()[0]);
        }

        [Fact]
        public void CloneableNodeClonesEveryField()
        {
            var entry = new ItemEntry();
            var group = new GroupEntry();
            var link = new Stamp(DateTime.UnixEpoch);
            var node = new CloneableTreeNode(Set(entry));
            node.SetIsLocked(true);
            node.SetIsHidden(true);
            node.SetIsReadOnly(true);
            node.SetIsEnabled(true);
            node.SetIsSelectable(true);
            node.SetIsSticky(true);
            node.SetIsDirty(true);
            node.SetLevel(4);
            node.SetLinkTarget(link);
            node.SetStringItems(Set("s"));
            node.SetEntries(new ArrayList { new Part() });
            node.SetParent(new Part());
            node.SetSelectedNode(new Part());
            node.AddNode(new Provider(null));
            node.AddPendingNode(new Provider(null));
            node.SetFilterNames(Set(entry));
            node.SetTagNames(Set("tag"));
            node.SetLabelNames(Set("label"));
            node.SetChildGroups(Set(group));

            var copy = (CloneableTreeNode)node.Clone();

            Assert.NotSame(node, copy);
            Assert.True(copy.GetIsLocked() && copy.GetIsHidden() && copy.GetIsReadOnly() && copy.GetIsEnabled());
            Assert.True(copy.GetIsSelectable() && copy.GetIsSticky() && copy.GetIsDirty());
            Assert.Equal(4, copy.GetLevel());
            // The link target is shared with the copy, not cloned.
            Assert.Same(link, copy.GetLinkTarget());
            Assert.Equal(new object[] { entry }, copy.GetItems().Cast<object>());
            Assert.Equal(new object[] { "s" }, copy.GetStringItems().Cast<object>());
            Assert.IsType<Part>(Assert.Single(copy.GetEntries()));
            Assert.IsType<Part>(copy.GetParent());
            Assert.IsType<Part>(copy.GetSelectedNode());
            // Node lists compare equal element by element, so the providers themselves are shared.
            Assert.Equal(node.GetNodes().Cast<object>(), copy.GetNodes().Cast<object>());
            Assert.Equal(node.GetPendingNodes().Cast<object>(), copy.GetPendingNodes().Cast<object>());
            Assert.Equal(new object[] { entry }, copy.GetFilterNames().Cast<object>());
            Assert.Equal(new object[] { "tag" }, copy.GetTagNames().Cast<object>());
            Assert.Equal(new object[] { "label" }, copy.GetLabelNames().Cast<object>());
            Assert.Equal(new object[] { group }, copy.GetChildGroups().Cast<object>());
        }

        [Fact]
        public void CollectorKeepsChangesAfterTheThresholdAndBeforeTheCheckpoint()
        {
            DateTime day = new DateTime(2024, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // Revised exactly at the threshold, so it is excluded: only strictly later revisions
            // count.
            var atThreshold = new Change(day.AddDays(1), day);
            var later = new Change(day.AddDays(2), day);
            var createdLate = new Change(day.AddDays(3), day.AddDays(9));
            var node = new CloneableTreeNode(Set(new ItemEntry()));
            node.AddPendingNode(new Provider(null, createdLate, later));
            node.AddNode(new Provider(null, atThreshold, later));
            var collector = new ChangeCollector();

            // With no checkpoint, pending providers come first, and "later", returned by both,
            // appears once.
            Assert.Equal(new object[] { createdLate, later }, collector.CollectChangesSince(new Query(null), node, day.AddDays(1)).Cast<object>());
            // A day-5 checkpoint drops createdLate, created on day 9, although its day-3 revision
            // is earlier.
            Assert.Equal(new object[] { later }, collector.CollectChangesSince(new Query(new Stamp(day.AddDays(5))), node, day.AddDays(1)).Cast<object>());
            node.SetLinkTarget(new Stamp(day));
            // With a link target dated day 0, all three revisions count despite the day-3
            // threshold.
            Assert.Equal(3, collector.CollectChangesSince(new Query(null), node, day.AddDays(3)).Count);
        }

        [Fact]
        public void CollectorSurvivesAFailingProviderUntilAllFail()
        {
            var change = new Change(DateTime.UnixEpoch, DateTime.UnixEpoch);
            var last = new ProviderException("second");
            var node = new CloneableTreeNode(Set(new ItemEntry()));
            node.AddNode(new Provider(new ProviderException("first")));
            node.AddNode(new Provider(null, change));
            var failing = new CloneableTreeNode(Set(new ItemEntry()));
            failing.AddNode(new Provider(new ProviderException("first")));
            failing.AddNode(new Provider(last));
            var collector = new ChangeCollector();

            // A failing provider is skipped as long as another provider succeeds.
            Assert.Equal(new object[] { change }, collector.CollectChanges(new Query(null), node).Cast<object>());
            Exception error = Assert.Throws<Exception>(() => collector.CollectChanges(new Query(null), failing));
            // When every provider fails, the last failure sits two levels down in the thrown
            // exception.
            Assert.Same(last, error.InnerException.InnerException);
        }
    }
}
