namespace ItemCollections
{
    /// <summary>
    /// Has no members; tests tell instances apart by reference.
    /// </summary>
    internal class Element
    {
    }
}
