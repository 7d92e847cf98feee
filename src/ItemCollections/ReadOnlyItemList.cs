/*
 * Wraps a caller-supplied Element array and exposes it through an indexer, a count and an empty
 * check, none of which write to the array.
 */
using System;
namespace ItemCollections
{
    internal class ReadOnlyItemList : ItemCollectionBase
    {
        #region Fields (1)

        private readonly Element[] items;

        #endregion Fields

        public ReadOnlyItemList(Element[] items)
        {
            // The array reference is stored as passed, so later changes the caller makes to it
            // show through this list, and a null array makes every member throw.
            this.items = items;
        }

        #region Properties (2)

        public Element this[int index]
        {
            // An index below 0 or at least the array length throws IndexOutOfRangeException from
            // the array access.
            get { return items[index]; }
        }

        [System.ObsoleteAttribute("Use 'Count' property instead")]
        public int Length
        {
            get { return items.Length; }
        }

        #endregion Properties

        #region Methods (3)

        // Public Methods (3) 

        [System.ObsoleteAttribute("Use 'object[index]' syntax instead")]
        public Element ItemAt(int index) {
            return this[index];
        }

        public int GetCount() {
            return items.Length;
        }

        public bool IsEmpty() {
            return items.Length == 0;
        }

        #endregion Methods
    }
}
