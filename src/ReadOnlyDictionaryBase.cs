/*
 * Abstract base for read-only IDictionary types: Add, Clear, Remove and the indexer setter throw
 * NotSupportedException, while every read member is left to a subclass. The indexer getter routes
 * to LookupValue, so subclasses define lookup there rather than overriding the indexer.
 */
using System;
using System.Collections;

/// <summary>
/// Base class for dictionaries that should be read-only.
/// </summary>
internal abstract class ReadOnlyDictionaryBase
    : IDictionary {
    public abstract bool Contains( object key );
    public abstract void CopyTo( Array array, int index );
    public abstract int Count {
        get;
    }

    public abstract IDictionaryEnumerator GetEnumerator();

    public abstract bool IsFixedSize {
        get;
    }

    public abstract bool IsSynchronized {
        get;
    }

    public abstract object SyncRoot {
        get;
    }

    public abstract ICollection Keys {
        get;
    }

    public abstract ICollection Values {
        get;
    }

    protected abstract object LookupValue( object key );

    protected ReadOnlyDictionaryBase() {
        // Runs on every construction, before the body of the derived constructor.
        Initializer.Initialize();
    }

    public virtual void Add( object key, object value ) {
        throw new NotSupportedException();
    }

    public virtual void Clear() {
        throw new NotSupportedException();
    }

    IEnumerator IEnumerable.GetEnumerator() {
        return GetEnumerator();
    }

    public virtual void Remove( object key ) {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Reports true for every subclass, matching the mutators that throw.
    /// </summary>
    public virtual bool IsReadOnly {
        get { return true; }
    }

    public virtual object this[object key] {
        get { return LookupValue( key ); }
        set { throw new NotSupportedException(); }
    }

    internal static bool ReturnsTrue() {
        return true;
    }

    internal static bool ReturnsFalse() {
        return false;
    }
}
