using System;
using System.Collections;
using System.IO;
using System.Linq;
using App.Lookup;
using ItemCollections;
using Xunit;

namespace Security.Tests
{
    public class CollectionTests
    {
        [Fact]
        public void DictionaryKeepsInsertionOrder()
        {
            var dictionary = new InsertionOrderedDictionary();
            dictionary["b"] = 1;
            dictionary["a"] = 2;
            dictionary["c"] = 3;
            // Overwriting "b" keeps its first slot, so the order stays b, a, c before the removal.
            dictionary["b"] = 4;
            dictionary.Remove("a");

            Assert.Equal(new object[] { "b", "c" }, dictionary.Cast<DictionaryEntry>().Select(e => e.Key));
            Assert.Equal(new object[] { 4, 3 }, dictionary.Values.Cast<object>());
            // Unlike the indexer, Add refuses an existing key and leaves the order unchanged.
            Assert.Throws<ArgumentException>(() => dictionary.Add("c", 5));
            Assert.Equal(new object[] { "b", "c" }, dictionary.Keys.Cast<object>());
            Assert.Same(dictionary.SyncRoot, dictionary.SyncRoot);

            IDictionaryEnumerator enumerator = dictionary.GetEnumerator();
            // Before the first MoveNext there is no current entry, so reading Key throws.
            Assert.Throws<InvalidOperationException>(() => enumerator.Key);
            Assert.True(enumerator.MoveNext());
            Assert.Equal(4, enumerator.Value);
        }

        [Fact]
        public void WrappersPassReadsThroughAndRefuseWrites()
        {
            var inner = new Hashtable { { "k", "v" } };
            var dictionary = new ReadOnlyDictionaryWrapper(inner);
            // The wrapper reads the inner table rather than a copy, so later writes show through.
            inner["n"] = "w";
            Assert.Equal("w", dictionary["n"]);
            Assert.Equal(2, dictionary.Count);
            // Every mutating member throws, including the indexer setter.
            Assert.Throws<NotSupportedException>(() => dictionary["k"] = "x");
            Assert.Throws<NotSupportedException>(() => dictionary.Add("x", 1));
            Assert.Throws<NotSupportedException>(() => dictionary.Remove("k"));
            Assert.Throws<NotSupportedException>(() => dictionary.Clear());

            var list = new ReadOnlyListWrapper(new ArrayList { "a", "b" });
            Assert.Equal("b", list[1]);
            Assert.Equal(1, list.IndexOf("b"));
            Assert.Throws<NotSupportedException>(() => list[0] = "x");
            Assert.Throws<NotSupportedException>(() => list.Add("x"));
            Assert.Throws<NotSupportedException>(() => list.Insert(0, "x"));
            Assert.Throws<NotSupportedException>(() => list.Remove("a"));
            Assert.Throws<NotSupportedException>(() => list.RemoveAt(0));
            Assert.Throws<NotSupportedException>(() => list.Clear());
        }

        [Fact]
        public void ItemListCountsAndIndexes()
        {
            var last = new Element();
            var items = new ReadOnlyItemList(new[] { new Element(), last });

            Assert.Equal(2, items.GetCount());
            Assert.Same(last, items[1]);
            Assert.False(items.IsEmpty());
            Assert.True(new ReadOnlyItemList(new Element[0]).IsEmpty());
        }

        private class Item : IndexedItem, ItemDescriptor
        {
            private readonly long id;
            private readonly long partId;
            private readonly string[] names;
            public readonly ItemMatch Part = new ItemMatch();

            public Item(long id, long partId, params string[] names)
            {
                this.id = id;
                this.partId = partId;
                this.names = names;
            }

            public ItemDescriptor GetDescriptor() => this;
            public IEnumerable GetValues() => names;
            public long GetId() => id;
            /// <summary>
            /// Returns Part only for this item's own part id; any other id gives null.
            /// </summary>
            public ItemMatch FindMatch(long id) => id == partId ? Part : null;
            /// <summary>
            /// Writes the id alone, so ToBytes is the sequence of ids as 8-byte values.
            /// </summary>
            public void Encode(StreamEncoder writer) => writer.Write(id);
        }

        [Fact]
        public void ItemIndexAddsRemovesFindsAndWrites()
        {
            var empty = new ItemIndex(new Hashtable(), new ArrayList());
            var alpha = new Item(2, 20, "Alpha", "alpha");
            var beta = new Item(1, 10, "Beta");
            ItemIndex one = ItemIndex.AddItem(empty, alpha);
            ItemIndex both = ItemIndex.AddItem(one, beta);

            Assert.Equal(0, empty.GetItemCount());
            // AddItem returns a new index; adding beta to produce both leaves one without it.
            Assert.Empty(one.FindByName("Beta"));
            Assert.Equal(2, both.GetItemCount());
            // Id 1 already belongs to beta, so a second item with that id is refused.
            Assert.Throws<ArgumentException>(() => ItemIndex.AddItem(both, new Item(1, 0)));
            Assert.Equal(new[] { alpha }, both.FindByName("Alpha").Cast<Item>());
            Assert.Equal(new[] { beta }, both.SearchByName("et", true).Cast<Item>());
            // Both of alpha's names match "ALPHA" here, so alpha comes back once per name.
            Assert.Equal(new[] { alpha, alpha }, both.SearchItems("ALPHA", false, true).Cast<Item>());
            Assert.Same(alpha.Part, both.FindMatch(20));
            // Lookup by key finds an item by its part id (10) as well as by its own id (1).
            Assert.Same(beta, both.GetItemByKey(10));
            Assert.Same(beta, both.GetItemByKey(1));
            Assert.Null(both.GetItemByKey(99));
            // Bytes follow insertion order: alpha's id 2 and then beta's id 1, eight bytes each.
            Assert.Equal(BitConverter.GetBytes(2L).Concat(BitConverter.GetBytes(1L)), both.ToBytes());

            ItemIndex removed = ItemIndex.RemoveItem(both, alpha);
            Assert.Equal(1, removed.GetItemCount());
            // RemoveItem also returns a new index, and both still holds alpha.
            Assert.Same(alpha, both.GetItemByKey(2));
            // Removing an item that is not present throws.
            Assert.Throws<ArgumentException>(() => ItemIndex.RemoveItem(removed, alpha));
        }
    }
}
