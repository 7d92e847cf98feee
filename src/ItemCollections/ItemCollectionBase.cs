namespace ItemCollections
{
    /// <summary>
    /// Abstract with no members, so it declares no contract for subclasses.
    /// </summary>
    internal abstract class ItemCollectionBase
    {
    }
}
