/*
 * Keeps items in a dictionary keyed by descriptor id, alongside a separate key list that fixes the
 * order in which items are written to a stream. Lookups and searches read the dictionary's values,
 * while WriteTo walks the key list and encodes each item in that order. AddItem and RemoveItem
 * never change the index passed in; they copy both collections, edit the copies and return a new
 * ItemIndex.
 */
using System;
using System.Collections;
using System.IO;

namespace App.Lookup
{
    /// <summary>
    /// This class holds indexed items keyed by their id and contains methods
    /// for looking them up, searching them and writing them to a stream.
    /// </summary>
    internal partial class ItemIndex
    {

        /// <summary>
        /// Maps each descriptor id to its IndexedItem; every key in _sortedLicenseKeys is expected
        /// to be present here, because WriteTo casts each lookup.
        /// </summary>
        readonly IDictionary _licenses;
        /// <summary>
        /// Holds the keys in write order; AddItem appends new keys at the end, so this list does
        /// not re-sort them.
        /// </summary>
        readonly IList _sortedLicenseKeys;

        public ItemIndex(IDictionary items, IList keys)
        {
            _licenses = items;
            _sortedLicenseKeys = keys;
        }

        [Obsolete("Use 'Count' property instead")]
        public int ItemCount
        {
            get { return _sortedLicenseKeys.Count; }
        }

        public int GetItemCount()
        {
            return _sortedLicenseKeys.Count;
        }

        public IEnumerable EnumerateValues()
        {
            return new ReadOnlyEnumerable(_licenses.Values);
        }


        public IEnumerable FindByName(string q)
        {
            return SearchItems(q, false, false);
        }


        public IEnumerable SearchByName(string q, bool partial)
        {
            return SearchItems(q, partial, false);
        }


        /// <summary>
        /// Adds an item once for each descriptor value that matches, so one item can appear more
        /// than once; for example, a partial search for "ab" adds an item with values "Cab" and
        /// "abc" twice.
        /// </summary>
        public IEnumerable SearchItems(string q, bool partial, bool ignoreCase)
        {
            // Both the query and each value are lowered with the invariant culture, so a search
            // for "ABC" with ignoreCase finds "abc".
            if (ignoreCase)
            {
                q = q.ToLowerInvariant();
            }

            var list = CollectionHelpers.CreateList();

            foreach (IndexedItem e in EnumerateValues())
            {
                foreach (string str in e.GetDescriptor().GetValues())
                {
                    var ss = str;

                    if (ignoreCase)
                    {
                        ss = ss.ToLowerInvariant();
                    }

                    if (!partial)
                    {
                        if (ss.Equals(q))
                        {
                            list.Add(e);
                        }
                    }
                    else if (ss.IndexOf(q) > -1)
                    {
                        list.Add(e);
                    }
                }
            }

            return new ReadOnlyEnumerable(list);
        }

        /// <summary>
        /// Returns the first non-null match, checking items in the order the dictionary yields its
        /// values.
        /// </summary>
        public ItemMatch FindMatch(long licenseId)
        {
            ItemMatch nextMatch = null;

            foreach (IndexedItem license in EnumerateValues())
            {
                nextMatch = license.FindMatch(licenseId);
                if (nextMatch != null)
                {
                    return nextMatch;
                }
            }
            return null;
        }

        /// <summary>
        /// An exact key hit is returned directly; otherwise the item containing a match for the id
        /// is returned, not the match itself.
        /// </summary>
        public IndexedItem GetItemByKey(long id)
        {
            if (_licenses.Contains(id))
            {
                return (IndexedItem)_licenses[id];
            }

            foreach (IndexedItem license in EnumerateValues())
            {
                var nextMatch = license.FindMatch(id);
                if (nextMatch != null)
                {
                    return license;
                }
            }

            return null;
        }

        public bool HasMatch(long key)
        {
            return FindMatch(key) != null;
        }

        /// <summary>
        /// The whole index is encoded into memory, and the buffer's contents are returned as an
        /// array.
        /// </summary>
        public byte[] ToBytes()
        {
            var stream = new MemoryStream();
            WriteTo(stream);

            return stream.ToArray();
        }

        public void WriteTo(Stream stream)
        {
            var writer = StreamEncoder.Create(stream);
            foreach (long licenseKey in _sortedLicenseKeys)
            {
                ((IndexedItem)_licenses[licenseKey]).Encode(writer);
            }
        }

        /// <summary>
        /// Throws ArgumentException when the item's id is already a key, so keys stay unique in
        /// both collections.
        /// </summary>
        public static ItemIndex AddItem(ItemIndex index, IndexedItem item)
        {
            long key = item.GetDescriptor().GetId();

            if (index._licenses.Contains(key))
            {
                throw new ArgumentException(Messages.GetString(127312));
            }

            IDictionary licenses = CollectionHelpers.CopyDictionary(index._licenses);
            IList licenseKeys = CollectionHelpers.CopyList(index._sortedLicenseKeys);

            licenses[key] = item;
            licenseKeys.Add(key);
            
            return new ItemIndex(licenses, licenseKeys);
        }

        /// <summary>
        /// Throws ArgumentException when the item's id is not a key; the lookup uses the id alone,
        /// not the item instance passed in.
        /// </summary>
        public static ItemIndex RemoveItem(ItemIndex index, IndexedItem item)
        {
            long key = item.GetDescriptor().GetId();

            if (!index._licenses.Contains(key))
            {
                throw new ArgumentException(Messages.GetString(127448));
            }

            IDictionary licenses = CollectionHelpers.CopyDictionary(index._licenses);
            IList licenseKeys = CollectionHelpers.CopyList(index._sortedLicenseKeys);

            licenses.Remove(key);
            licenseKeys.Remove(key);

            return new ItemIndex(licenses, licenseKeys);
        }


    }
}
