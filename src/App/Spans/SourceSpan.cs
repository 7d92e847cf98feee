/*
 * Value type for a span given by start, end and length summaries plus an optional metric.
 */
using System;
using App.Metrics;
namespace App.Spans
{
    internal partial class SourceSpan : ValueObject
    {
        private readonly NodeSummary start;
        private readonly NodeSummary end;
        private readonly NodeSummary length;
        private readonly Metric metric;
        /// <summary>
        /// The three-argument form leaves the metric null.
        /// </summary>
        public SourceSpan(NodeSummary start,NodeSummary end,NodeSummary length):this(start,end,length,null){}
        public SourceSpan(NodeSummary start,NodeSummary end,NodeSummary length,Metric metric){this.start=start;this.end=end;this.length=length;this.metric=metric;}
        public NodeSummary GetStart() { return start; }
        public NodeSummary GetEnd() { return end; }
        public NodeSummary GetLength() { return length; }
        public Metric GetMetric() { return metric; }
        /// <summary>
        /// Equality and hashing use start, end and length only, so two spans that differ just in
        /// metric are equal and hash alike.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == this) return true;
            SourceSpan other = obj as SourceSpan;
            if (other == null) return false;
            return EqualsCore(other);
        }
        /// <summary>
        /// Calls Equals on this span's own fields, so a null start, end or length here throws
        /// instead of returning false.
        /// </summary>
        protected bool EqualsCore(SourceSpan other){return start.Equals(other.start)&&end.Equals(other.end)&&length.Equals(other.length);}
        public override int GetHashCode(){return start.GetHashCode()^end.GetHashCode()^length.GetHashCode();}
    }
}
