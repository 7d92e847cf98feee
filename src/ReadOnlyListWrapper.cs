/*
 * Exposes an existing IList as read-only by forwarding each read member to it. It keeps the
 * reference, so later changes through the original list show through.
 */
using System.Collections;

/// <summary>
/// Limits the specified list to ReadOnly.
/// </summary>
internal class ReadOnlyListWrapper
    : ReadOnlyListBase {
    private readonly IList list;

    public ReadOnlyListWrapper( IList list ) {
        this.list = list;
    }

    public override bool Contains( object value ) {
        return list.Contains( value );
    }

    public override void CopyTo( System.Array array, int index ) {
        list.CopyTo( array, index );
    }

    public override int Count {
        get { return list.Count; }
    }

    public override IEnumerator GetEnumerator() {
        // Returns the wrapped list's own enumerator, so it behaves exactly as that list's
        // enumerator does.
        return list.GetEnumerator();
    }

    public override int IndexOf( object value ) {
        return list.IndexOf( value );
    }

    public override bool IsFixedSize {
        get { return list.IsFixedSize; }
    }

    public override bool IsSynchronized {
        get { return list.IsSynchronized; }
    }

    public override object SyncRoot {
        get { return list.SyncRoot; }
    }

    /// <summary>
    /// An out-of-range index is handled however the wrapped list handles it; no bounds check is
    /// added here.
    /// </summary>
    protected override object GetItemAt( int index ) {
        return list[index];
    }

    internal static new bool ReturnsTrue() {
        return true;
    }

    internal static new bool ReturnsFalse() {
        return false;
    }
}
