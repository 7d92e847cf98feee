namespace ChangeFeed {
    using TreeModel;
    using System;

    /// <summary>
    /// The revision link and the creation time are read separately when changes are filtered.
    /// </summary>
    internal interface ChangeItem {
        IDataLink GetLatestRevision();

        DateTime GetCreated();
    }
}
