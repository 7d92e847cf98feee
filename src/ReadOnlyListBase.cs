/*
 * Abstract base for read-only IList types: Add, Clear, Insert, Remove, RemoveAt and the indexer
 * setter throw NotSupportedException, and every read member is supplied by a subclass. Index reads
 * go through GetItemAt, which subclasses implement instead of the indexer.
 */
using System;
using System.Collections;

/// <summary>
/// Base class for read-only lists.
/// </summary>
internal abstract class ReadOnlyListBase
    : IList {
    public abstract bool Contains( object value );
    public abstract void CopyTo( Array array, int index );
    public abstract int Count
    {
        get;
    }

    public abstract IEnumerator GetEnumerator();

    public abstract int IndexOf( object value );

    public abstract bool IsFixedSize {
        get;
    }

    public abstract bool IsSynchronized {
        get;
    }

    public abstract object SyncRoot {
        get;
    }

    protected abstract object GetItemAt( int index );

    protected ReadOnlyListBase() {
        // Runs on every construction, before the body of the derived constructor.
        Initializer.Initialize();
    }

    /// <summary>
    /// Declared to return an int to satisfy IList, but always throws instead.
    /// </summary>
    public virtual int Add( object value ) {
        throw new NotSupportedException();
    }

    public virtual void Clear() {
        throw new NotSupportedException();
    }

    public virtual void Insert( int index, object value ) {
        throw new NotSupportedException();
    }

    public virtual bool IsReadOnly {
        get { return true; }
    }

    public virtual void Remove( object value ) {
        throw new NotSupportedException();
    }

    public virtual void RemoveAt( int index ) {
        throw new NotSupportedException();
    }

    public virtual object this[int index] {
        get { return GetItemAt( index ); }
        set { throw new NotSupportedException(); }
    }

    internal static bool ReturnsTrue() {
        return true;
    }

    internal static bool ReturnsFalse() {
        return false;
    }
}
