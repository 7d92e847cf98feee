namespace Triples
{
    /// <summary>
    /// Has no members; the Triple test checks that clones share this same instance.
    /// </summary>
    internal class ThirdValue
    {
    }
}
