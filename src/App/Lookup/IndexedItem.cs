namespace App.Lookup
{
    /// <summary>
    /// An item kept in an ItemIndex.
    /// </summary>
    internal interface IndexedItem
    {
        ItemDescriptor GetDescriptor();

        /// <summary>
        /// The part of this item that the id names, or null when it names none.
        /// </summary>
        ItemMatch FindMatch(long id);

        void Encode(StreamEncoder writer);
    }
}
