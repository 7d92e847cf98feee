namespace TreeModel {
    using System.Collections;

    /// <summary>
    /// A source of changes that a node collects from.
    /// </summary>
    internal interface ChangeProvider {
        /// <summary>
        /// Throws ProviderException when the changes can't be had.
        /// </summary>
        ICollection GetChanges(ChangeFeed.ChangeQuery query);
    }
}
