/*
 * Walks an InsertionOrderedDictionary by position in its key list and looks up each value by key
 * in the Hashtable. It reads the live fields on every call, so changes made to the dictionary
 * during enumeration show up in what it returns.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;

/// <summary>
/// Enumerator matching our Dictionary class.
/// </summary>
internal class InsertionOrderedDictionaryEnumerator
    : IDictionaryEnumerator {
    private int index;

    private readonly InsertionOrderedDictionary dictionary;

    public InsertionOrderedDictionaryEnumerator(InsertionOrderedDictionary dictionary) {
        this.dictionary = dictionary;
        index = -1;
    }

    public virtual object Current {
        get { return Entry; }
    }

    public virtual DictionaryEntry Entry {
        get {
            object key = Key;
            return new DictionaryEntry(key, dictionary.entries[key]);
        }
    }

    public virtual object Key {
        get { return GetCurrentKey(); }
    }

    public virtual bool MoveNext() {
        // Once index reaches Count it stays there, so calls after the end keep returning false.
        // With two keys: -1 to 0 true, 0 to 1 true, 1 to 2 false, then the guard returns false.
        if (index >= dictionary.keyOrder.Count) {
            return false;
        }
        return (index = index + 1) < dictionary.keyOrder.Count;
    }

    public virtual void Reset() {
        index = -1;
    }

    public virtual object Value {
        get { return dictionary.entries[GetCurrentKey()]; }
    }

    [SpecialName]
    private object GetCurrentKey() {
        // Before the first MoveNext, or after it has returned false, Key, Value, Entry and Current
        // all throw.
        if (index < 0 || index >= dictionary.keyOrder.Count) {
            throw new InvalidOperationException();
        }
        return dictionary.keyOrder[index];
    }

    internal static bool ReturnsTrue() {
        return true;
    }

    internal static bool ReturnsFalse() {
        return false;
    }
}
