using System;

namespace App.Streams
{
    // Pass-through step that copies input to output unchanged, one byte at a time
    internal class BlockCopier : ICopyStep
    {
        private bool initialised;

        /// <summary>
        /// Initializes a new instance of the <see cref="BlockCopier"/> class.
        /// </summary>
        public BlockCopier()
        {
        }

        /// <summary>
        /// Marks the copier as ready for use.
        /// </summary>
        /// <param name="forEncryption">Ignored.</param>
        /// <param name="param">Ignored.</param>
        public void Init(bool forEncryption, CloseEventArgs param)
        {
            // Both arguments are ignored. The only effect is to enable CopyBlock.
            this.initialised = true;
        }

        /// <summary>
        /// Gets the name of the step.
        /// </summary>
        public string Label
        {
            get { return ResourceStrings.Get(106104); }
        }

        /// <summary>
        /// Gets a value indicating whether the step is ready.
        /// </summary>
        public bool IsReady
        {
            // This is true even before Init, so it does not show whether CopyBlock will succeed.
            get { return true; }
        }

        /// <summary>
        /// Gets the block size.
        /// </summary>
        /// <returns>The number of bytes copied per block.</returns>
        public int GetBlockSize()
        {
            return 1;
        }

        /// <summary>
        /// Copies one block.
        /// </summary>
        /// <param name="input">Input byte array</param>
        /// <param name="inOff">Index from input</param>
        /// <param name="output">Output byte array</param>
        /// <param name="outOff">Index into output</param>
        /// <returns>The number of bytes copied.</returns>
        /// <exception cref="System.InvalidOperationException">The copier is not initialised</exception>
        /// <exception cref="CopyException">Input or output buffer too short</exception>
        public int CopyBlock(byte[] input, int inOff, byte[] output, int outOff)
        {
            // CopyBlock refuses to run until Init has set this flag, so Init must be called
            // first. Neither Reset nor anything else shown clears it again.
            if (!initialised)
            {
                throw new System.InvalidOperationException(ResourceStrings.Get(106116));
            }
            // Both checks require one byte from the offset. For example, inOff 4 needs
            // input.Length of at least 5. Offsets are not checked for being negative.
            if (inOff + 1 > input.Length)
            {
                throw new CopyException(ResourceStrings.Get(101830));
            }
            if (outOff + 1 > output.Length)
            {
                throw new CopyException(ResourceStrings.Get(99818));
            }
            // The loop runs once, matching the block size of 1 reported by GetBlockSize.
            for (int i = 0; i < 1; i++)
            {
                output[i+outOff] = input[i+inOff];
            }

            // Callers should advance both offsets by this count. It is always 1, the same as
            // GetBlockSize.
            return 1;
        }

        /// <summary>
        /// Resets the copier.
        /// </summary>
        public void Reset()
        { }

    }

}
