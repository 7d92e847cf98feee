/*
 * Wraps one label summary as a filter entry; two entries are equal when their labels match and the
 * base filter state matches, and the hash XORs both parts.
 */
using System;
namespace App.Labels
{
    internal class LabelItem : FilterBase
    {
        private readonly NodeSummary label;
        public LabelItem(NodeSummary label) { this.label = label; }
        public NodeSummary GetLabel() { return label; }
        public override bool Equals(object obj)
        {
            if (obj == this) return true;
            LabelItem other = obj as LabelItem;
            if (other == null) return false;
            return EqualsCore(other);
        }
        protected bool EqualsCore(LabelItem other){return label.Equals(other.label)&&EqualsBase(other);}
        public override int GetHashCode(){return label.GetHashCode()^base.GetHashCode();}
    }
}
