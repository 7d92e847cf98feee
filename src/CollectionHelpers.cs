using System;
using System.Collections;

/// <summary>
/// Makes and copies the lists and dictionaries the collections use.
/// </summary>
internal static class CollectionHelpers
{
    public static readonly string NewLine = Environment.NewLine;

    public static IList CreateList() {
        return new ArrayList();
    }

    public static IList CreateList(int capacity) {
        return new ArrayList(capacity);
    }

    public static IList CopyList(IList list) {
        return new ArrayList(list);
    }

    public static IDictionary CopyDictionary(IDictionary dictionary) {
        return new Hashtable(dictionary);
    }
}
