/*
 * Composite key of a source summary, an anchor summary and an integer level, compared by value on
 * all three and hashed by XOR of their hashes.
 */
using System;
namespace App.Keys
{
    internal partial class CacheKey : ValueObject
    {
        private readonly NodeSummary source;
        private readonly NodeSummary anchor;
        private readonly int level;
        /// <summary>
        /// Defaults the level to 0, so new CacheKey(a, b) equals new CacheKey(a, b, 0).
        /// </summary>
        public CacheKey(NodeSummary source, NodeSummary anchor):this(source,anchor,0){}
        public CacheKey(NodeSummary source, NodeSummary anchor, int level){this.source=source;this.anchor=anchor;this.level=level;}
        public NodeSummary GetSource() { return source; }
        public NodeSummary Anchor { get { return anchor; } }
        public int Level { get { return level; } }
        public override bool Equals(object obj)
        {
            if (obj == this) return true;
            CacheKey other = obj as CacheKey;
            if (other == null) return false;
            return EqualsCore(other);
        }
        protected bool EqualsCore(CacheKey other){return source.Equals(other.source)&&anchor.Equals(other.anchor)&&level==other.level;}
        /// <summary>
        /// Level enters the XOR directly; for example, level 5 flips bits 0 and 2 of the combined
        /// summary hash.
        /// </summary>
        public override int GetHashCode(){return source.GetHashCode()^anchor.GetHashCode()^level;}
    }
}
