using System.Collections;

namespace App.Lookup
{
    /// <summary>
    /// The id of an indexed item and the names it is found by.
    /// </summary>
    internal interface ItemDescriptor
    {
        /// <summary>
        /// The names, as strings.
        /// </summary>
        IEnumerable GetValues();

        long GetId();
    }
}
