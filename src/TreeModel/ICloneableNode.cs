namespace TreeModel {
    using System;

    /// <summary>
    /// Adds nothing to ICloneable; whether Clone copies deeply is left to implementers.
    /// </summary>
    internal interface ICloneableNode : ICloneable {
    }
}
