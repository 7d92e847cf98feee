namespace App.Streams
{
    /// <summary>
    /// A step that copies blocks from an input to an output.
    /// </summary>
    internal interface ICopyStep
    {
        void Init(bool forEncryption, CloseEventArgs param);

        string Label { get; }

        bool IsReady { get; }

        int GetBlockSize();

        int CopyBlock(byte[] input, int inOff, byte[] output, int outOff);

        void Reset();
    }
}
