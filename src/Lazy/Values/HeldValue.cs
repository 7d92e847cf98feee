namespace Lazy.Values
{
    /// <summary>
    /// Has no members; LazyHolder tests check that the same instance comes back.
    /// </summary>
    internal class HeldValue
    {
    }
}
