using System.Collections;

/// <summary>
/// Enumerates the given collection and gives no other access to it.
/// </summary>
internal class ReadOnlyEnumerable
    : IEnumerable {
    private readonly IEnumerable inner;

    public ReadOnlyEnumerable( IEnumerable inner ) {
        this.inner = inner;
    }

    public IEnumerator GetEnumerator() {
        return inner.GetEnumerator();
    }
}
