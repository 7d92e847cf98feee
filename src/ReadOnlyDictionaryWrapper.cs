/*
 * Presents an existing IDictionary through ReadOnlyDictionaryBase, forwarding each read member to
 * it and keeping the base's throwing mutators. It holds a reference rather than a snapshot, so
 * later changes made through the original dictionary are visible here.
 */
using System;
using System.Collections;

/// <summary>
/// Wraps a dictionary so it can't be modified.
/// </summary>
internal class ReadOnlyDictionaryWrapper
    : ReadOnlyDictionaryBase {
    private readonly IDictionary dictionary;

    public ReadOnlyDictionaryWrapper( IDictionary dictionary ) {
        this.dictionary = dictionary;
    }

    public override bool Contains( object key ) {
        return dictionary.Contains( key );
    }

    public override void CopyTo( Array array, int index ) {
        dictionary.CopyTo( array, index );
    }

    public override int Count {
        get { return dictionary.Count; }
    }

    /// <summary>
    /// The enumerator, Keys, Values and SyncRoot all come straight from the wrapped dictionary, so
    /// their ordering and behaviour are its own.
    /// </summary>
    public override IDictionaryEnumerator GetEnumerator() {
        return dictionary.GetEnumerator();
    }

    public override bool IsFixedSize {
        get { return dictionary.IsFixedSize; }
    }

    public override bool IsSynchronized {
        get { return dictionary.IsSynchronized; }
    }

    public override object SyncRoot {
        get { return dictionary.SyncRoot; }
    }

    public override ICollection Keys {
        get { return dictionary.Keys; }
    }

    public override ICollection Values {
        get { return dictionary.Values; }
    }

    protected override object LookupValue( object key ) {
        // A missing key gives whatever the wrapped dictionary's indexer gives.
        return dictionary[key];
    }

    internal static new bool ReturnsTrue() {
        return true;
    }

    internal static new bool ReturnsFalse() {
        return false;
    }
}
