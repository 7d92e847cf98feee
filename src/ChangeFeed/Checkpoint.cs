namespace ChangeFeed {
    using System;

    /// <summary>
    /// Supplies the date that a change query's cut-off is compared against.
    /// </summary>
    internal interface Checkpoint {
        DateTime GetDate();
    }
}
