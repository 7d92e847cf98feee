namespace ChangeFeed {
    using System;

    /// <summary>
    /// Raised by a change provider that can't give its changes.
    /// </summary>
    internal class ProviderException : Exception {
        public ProviderException() {
        }

        public ProviderException(string message) : base(message) {
        }

        public ProviderException(string message, Exception innerException) : base(message, innerException) {
        }
    }
}
