/*
 * Wraps one rule summary as a filter entry whose equality and hash combine the rule with the base
 * filter's own equality and hash.
 */
using System;
namespace App.Filters
{
    internal class FilterItem : FilterBase
    {
        private readonly NodeSummary rule;
        public FilterItem(NodeSummary rule) { this.rule = rule; }
        public NodeSummary Rule { get { return rule; } }
        /// <summary>
        /// Because of the as cast, a subclass instance with an equal rule and equal base state also
        /// counts as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == this) return true;
            FilterItem other = obj as FilterItem;
            if (other == null) return false;
            return EqualsCore(other);
        }
        protected bool EqualsCore(FilterItem other){return other.rule.Equals(rule)&&EqualsBase(other);}
        public override int GetHashCode(){return rule.GetHashCode()^base.GetHashCode();}
    }
}
