namespace TreeModel {
    using System;

    /// <summary>
    /// Adds nothing to ICloneable; implementers decide what a copy holds.
    /// </summary>
    internal interface IEntryCopy : ICloneable {
    }
}
