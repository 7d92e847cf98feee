namespace App.Streams
{
    /// <summary>
    /// Has no members; tests pass a bare instance to BlockCopier.Init.
    /// </summary>
    internal class CloseEventArgs
    {
    }
}
