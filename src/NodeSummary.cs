/// <summary>
/// A node that the keys refer to; each one is equal only to itself.
/// </summary>
internal class NodeSummary
{
}
