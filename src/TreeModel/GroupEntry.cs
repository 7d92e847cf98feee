namespace TreeModel {
    /// <summary>
    /// Has no members; it is used only as a typed element of child-group sets.
    /// </summary>
    internal class GroupEntry {
    }
}
