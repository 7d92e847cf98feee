/*
 * Keeps key/value pairs in a Hashtable for lookup, plus a parallel list of keys in the order each
 * was first added, so enumeration, Keys, Values and CopyTo follow insertion order. Every mutator
 * updates both stores, and the enumerator class reads the two fields directly. For example,
 * Add("b",1), Add("a",2), then this["b"]=3 leaves the order b, a with values 3, 2.
 */
using System;
using System.Collections;

/// <summary>
/// Very basic list-based dictionary, good enough for our purposes.
/// </summary>
internal class InsertionOrderedDictionary
    : IDictionary {
    public InsertionOrderedDictionary() {
        entries = new Hashtable();
        keyOrder = CollectionHelpers.CreateList();
    }

    /// <summary>
    /// The Hashtable add runs first, so a duplicate or null key throws before the key reaches
    /// keyOrder, and the two stores stay in step.
    /// </summary>
    public virtual void Add(object key, object value) {
        entries.Add(key, value);
        keyOrder.Add(key);
    }

    public virtual void Clear() {
        entries.Clear();
        keyOrder.Clear();
    }

    public virtual bool Contains(object key) {
        return entries.Contains(key);
    }

    /// <summary>
    /// Writes only the values, not key/value pairs, one per slot in key order, starting at index.
    /// </summary>
    public virtual void CopyTo(Array array, int index) {
        foreach (object key in keyOrder) {
            array.SetValue(entries[key], index++);
        }
    }

    public virtual int Count {
        get { return entries.Count; }
    }

    IEnumerator IEnumerable.GetEnumerator() {
        return GetEnumerator();
    }

    public virtual IDictionaryEnumerator GetEnumerator() {
        return new InsertionOrderedDictionaryEnumerator(this);
    }

    public virtual void Remove(object key) {
        entries.Remove(key);
        keyOrder.Remove(key);
    }

    public virtual bool IsFixedSize {
        get { return false; }
    }

    public virtual bool IsReadOnly {
        get { return false; }
    }

    public virtual bool IsSynchronized {
        get { return false; }
    }

    public virtual object SyncRoot {
        get { return this; }
    }

    public virtual ICollection Keys {
        get { return CollectionHelpers.CopyList(keyOrder); }
    }

    public virtual ICollection Values {
        get {
            // Each value is fetched by key in keyOrder sequence, so Values lines up position for
            // position with Keys.
            IList values = CollectionHelpers.CreateList(keyOrder.Count);
            foreach (object key in keyOrder) {
                values.Add(entries[key]);
            }
            return values;
        }
    }

    public virtual object this[object key] {
        get { return entries[key]; }
        // A new key is appended to the order; assigning to an existing key replaces its value but
        // keeps its original position.
        set {
            if (!entries.Contains(key)) {
                keyOrder.Add(key);
            }
            entries[key] = value;
        }
    }

    internal static bool ReturnsTrue() {
        return true;
    }

    internal static bool ReturnsFalse() {
        return false;
    }

    /// <summary>
    /// Internal so the enumerator can read both stores without going through the public members.
    /// </summary>
    internal readonly IDictionary entries;
    internal readonly IList keyOrder;
}
