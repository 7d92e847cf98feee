namespace TreeModel {
    /// <summary>
    /// Has no members; it is used only as a typed element of item and filter sets.
    /// </summary>
    internal class ItemEntry {
    }
}
