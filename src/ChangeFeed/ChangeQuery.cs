namespace ChangeFeed {
    internal interface ChangeQuery {
        /// <summary>
        /// The checkpoint that changes must be created before, or null for none.
        /// </summary>
        Checkpoint GetCheckpoint();
    }
}
