namespace App.Lookup
{
    /// <summary>
    /// Has no members; tests compare instances only by reference identity.
    /// </summary>
    internal class ItemMatch
    {
    }
}
