namespace TreeModel {
    /// <summary>
    /// A parent node is a cloneable node with no extra members.
    /// </summary>
    internal interface IParentNode : ICloneableNode {
    }
}
