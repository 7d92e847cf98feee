namespace TreeModel {
    using System;

    /// <summary>
    /// A link to data as of a point in time.
    /// </summary>
    internal interface IDataLink {
        DateTime GetTimestamp();
    }
}
