/*
 * Holds the state of one tree node (flags, a level, a parent and a selected node, and several
 * item, name and node collections) and makes independent copies of it through Clone. Most
 * accessors guard their field. Collection getters hand out a new ChangeSet or a CopyList result
 * instead of the field itself. Parent and selected node pass through Clone on the way in and out.
 * Setters rebuild their field after checking element types. Clone builds a new node from GetItems
 * and then calls CopyStateFrom, which moves each piece of state across, mostly through these same
 * getters and setters.
 */
namespace TreeModel {
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;

    internal partial class CloneableTreeNode {
        
        /// <summary>
        /// Required item set. The constructor fills it through SetItems, so after construction
        /// succeeds it holds only non-null elements that passed the ItemEntry cast.
        /// </summary>
        private IChangeSet items;
        
        /// <summary>
        /// Stored and returned as the same reference, with no cloning, so a node made by Clone
        /// shares this IDataLink object with its source.
        /// </summary>
        private IDataLink linkTarget;
        
        /// <summary>
        /// Entries are stored as the result of IEntryCopy.Clone on the way in, and GetEntries
        /// clones them again on the way out.
        /// </summary>
        private System.Collections.IList entries;
        
        private bool isLocked;
        
        private IChangeSet stringItems;
        
        private bool isHidden;
        
        private bool isReadOnly;
        
        private bool isEnabled;
        
        private bool isSelectable;
        
        /// <summary>
        /// Holds the result of Clone on what SetParent received. GetParent clones it once more and
        /// casts that copy to IParentNode.
        /// </summary>
        private ICloneableNode parent;
        
        /// <summary>
        /// Holds ChangeProvider objects. SetNodes checks every element's type before replacing the
        /// list, and AddNode skips null.
        /// </summary>
        private System.Collections.IList nodes;
        
        /// <summary>
        /// Follows the same clone-in, clone-out rule as the parent; null means nothing is selected.
        /// </summary>
        private ICloneableNode selectedNode;
        
        private bool isDirty;
        
        /// <summary>
        /// Grows only through AddPendingNode, which skips null, or is replaced wholesale by
        /// CopyStateFrom.
        /// </summary>
        private System.Collections.IList pendingNodes;
        
        /// <summary>
        /// SetFilterNames allows only ItemEntry elements here.
        /// </summary>
        private IChangeSet filterNames;
        
        /// <summary>
        /// SetTagNames allows only string elements here.
        /// </summary>
        private IChangeSet tagNames;
        
        /// <summary>
        /// SetLabelNames allows only string elements here, the same rule as the tag names.
        /// </summary>
        private IChangeSet labelNames;
        
        /// <summary>
        /// SetChildGroups allows only GroupEntry elements, but CopyStateFrom copies the source's
        /// set without running that check.
        /// </summary>
        private IChangeSet childGroups;
        
        /// <summary>
        /// Plain integer with no range check; it starts at 0 like every unassigned int field.
        /// </summary>
        private int level;
        
        private bool isSticky;
        
        /// <summary>
        /// Every member carries NoInlining, which stops the JIT from inlining the method into its
        /// callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CloneableTreeNode(IChangeSet items) {
            // All collections are created before the required items are set, and the flags start
            // false with parent, selectedNode and linkTarget null. A null or rejected items
            // argument therefore makes the constructor throw from SetItems.
            this.entries = CollectionHelpers.CreateList();
            this.stringItems = new ChangeSet();
            this.nodes = CollectionHelpers.CreateList();
            this.pendingNodes = CollectionHelpers.CreateList();
            this.filterNames = new ChangeSet();
            this.tagNames = new ChangeSet();
            this.labelNames = new ChangeSet();
            this.childGroups = new ChangeSet();
            this.SetItems(items);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool GetIsLocked() {
            
            return this.isLocked;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void SetIsLocked(bool value) {
            
            this.isLocked = value;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool GetIsHidden() {
            
            return this.isHidden;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void SetIsHidden(bool value) {
            
            this.isHidden = value;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool GetIsReadOnly() {
            
            return this.isReadOnly;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void SetIsReadOnly(bool value) {
            
            this.isReadOnly = value;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool GetIsEnabled() {
            
            return this.isEnabled;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void SetIsEnabled(bool value) {
            
            this.isEnabled = value;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool GetIsSelectable() {
            
            return this.isSelectable;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void SetIsSelectable(bool value) {
            
            this.isSelectable = value;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual IDataLink GetLinkTarget() {
            
            return this.linkTarget;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void SetLinkTarget(IDataLink value) {
            
            this.linkTarget = value;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual IChangeSet GetItems() {
            
            // Returns a new ChangeSet built from the stored items rather than the field itself.
            return new ChangeSet(this.items);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void SetItems(IChangeSet value) {
            // Null is rejected before anything changes. So is a set for which KvgRqzAQqv4 returns
            // true, and that throws ArgumentException. In both cases the previous items stay in
            // place.
            if ((value == null)) {
                throw new System.ArgumentNullException(Messages.Yd5SNgTMq6U(8228));
            }
            else {
                if (value.KvgRqzAQqv4()) {
                    throw new System.ArgumentException(Messages.Yd5SNgTMq6U(135146), Messages.Yd5SNgTMq6U(8228));
                }
                else {
                    // Reached only after both checks pass; only at this point is the old set
                    // dropped and refilled below.
                    this.items = new ChangeSet();
                }
            }
            // Null elements are skipped, so a set of three with one null leaves two items. An
            // element that fails the ItemEntry cast makes the foreach throw InvalidCastException
            // with the new set only partly filled.
            foreach (ItemEntry item in value) {
                if ((item != null)) {
                    this.items.Add(item);
                }
            }
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual IParentNode GetParent() {
            
            // With no parent the result is null rather than an exception.
            if ((this.parent == null)) {
                return null;
            }
            // The stored parent's clone must implement IParentNode, or this cast throws
            // InvalidCastException.
            return ((IParentNode)(this.parent.Clone()));
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void SetParent(ICloneableNode value) {
            if ((value != null)) {
                // Stores the result of value.Clone() rather than the caller's object.
                this.parent = ((ICloneableNode)(value.Clone()));
            }
            else {
                this.parent = null;
            }
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual IChangeSet GetStringItems() {
            
            // Falls back to an empty set when the field is null, so the result is never null.
            IChangeSet source = this.stringItems;
            if ((source == null)) {
                source = new ChangeSet();
            }
            return new ChangeSet(source);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void SetStringItems(IChangeSet value) {
            // The old contents are discarded before the null check, so passing null clears the
            // string items instead of keeping them.
            this.stringItems = new ChangeSet();
            if ((value == null)) {
                return;
            }
            // Null strings are skipped. A non-string element stops the loop with an
            // InvalidCastException after the earlier strings have already been added.
            foreach (string item in value) {
                if ((item != null)) {
                    this.stringItems.Add(item);
                }
            }
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void SetEntries(System.Collections.IList value) {
            // The list is reset first, as in SetStringItems, so passing null clears all entries.
            this.entries = CollectionHelpers.CreateList();
            if ((value == null)) {
                return;
            }
            // The foreach casts each element to IEntryCopy and stores its Clone result, not the
            // caller's object.
            foreach (IEntryCopy entry in value) {
                this.entries.Add(entry.Clone());
            }
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual System.Collections.IList GetEntries() {
            
            // Builds a fresh list holding the Clone result of every stored entry.
            System.Collections.IList result = CollectionHelpers.CreateList();
            foreach (IEntryCopy entry in this.entries) {
                result.Add(entry.Clone());
            }
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void AddEntry(IEntryCopy value) {
            // Null is ignored; otherwise a clone is appended after the existing entries.
            if ((value != null)) {
                this.entries.Add(value.Clone());
            }
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual object Clone() {
            
            // The constructor needs a valid item set, so the copy starts from GetItems.
            // CopyStateFrom then overwrites every one of the copy's fields from this node. The
            // result is always exactly a CloneableTreeNode.
            CloneableTreeNode copy = new CloneableTreeNode(this.GetItems());
            copy.CopyStateFrom(this);
            return copy;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void CopyStateFrom(CloneableTreeNode source) {
            // Several values are read straight from source's fields rather than through its
            // virtual getters: childGroups, level, isSticky, isDirty, both node lists and the
            // three name sets. These skip any getter override and the type checks in the matching
            // Set methods. The rest go through the virtual getters and setters.
            this.childGroups = new ChangeSet(source.childGroups);
            this.SetStringItems(source.GetStringItems());
            this.SetIsSelectable(source.GetIsSelectable());
            // GetParent returns a clone and SetParent clones that again, so the copy's parent is
            // two Clone calls away from source's stored parent.
            this.SetParent(source.GetParent());
            // Repeats the item copy the constructor already made from source, running the SetItems
            // checks a second time.
            this.SetItems(source.GetItems());
            this.level = source.level;
            this.isSticky = source.isSticky;
            this.isDirty = source.isDirty;
            // Applies the same null-or-clone rule as SetSelectedNode, but directly to the field.
            this.selectedNode = ((source.selectedNode == null) ? null : ((ICloneableNode)(source.selectedNode.Clone())));
            this.nodes = CollectionHelpers.CopyList(source.nodes);
            this.pendingNodes = CollectionHelpers.CopyList(source.pendingNodes);
            this.filterNames = new ChangeSet(source.filterNames);
            this.labelNames = new ChangeSet(source.labelNames);
            this.tagNames = new ChangeSet(source.tagNames);
            this.SetEntries(source.GetEntries());
            this.SetIsReadOnly(source.GetIsReadOnly());
            this.SetIsLocked(source.GetIsLocked());
            this.SetIsHidden(source.GetIsHidden());
            this.SetIsEnabled(source.GetIsEnabled());
            // The copy shares linkTarget with source because the getter and setter pass the
            // reference through unchanged.
            this.SetLinkTarget(source.GetLinkTarget());
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool GetIsSticky() {
            
            return this.isSticky;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void SetIsSticky(bool value) {
            
            this.isSticky = value;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual int GetLevel() {
            
            return this.level;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void SetLevel(int value) {
            
            this.level = value;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void SetNodes(System.Collections.IList value) {
            // Null resets the field to an empty list instead of storing null, so GetNodes and
            // AddNode keep working.
            if ((value == null)) {
                this.nodes = CollectionHelpers.CreateList();
                return;
            }
            // Every element is checked before the field is touched. One bad element throws
            // InvalidCastException and leaves the current list unchanged; a null counts as bad
            // because null is not a ChangeProvider.
            foreach (object item in value) {
                if ((item is ChangeProvider) == false) {
                    throw new System.InvalidCastException((Messages.Yd5SNgTMq6U(135194) + typeof(ChangeProvider).FullName));
                }
            }
            this.nodes = CollectionHelpers.CopyList(value);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void AddNode(ChangeProvider value) {
            // Null is ignored, so this path adds only non-null providers.
            if ((value != null)) {
                this.nodes.Add(((object)(value)));
            }
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void AddPendingNode(ChangeProvider value) {
            if ((value != null)) {
                this.pendingNodes.Add(((object)(value)));
            }
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual System.Collections.IList GetPendingNodes() {
            
            // Returns the CopyList result rather than the field, like GetNodes.
            return CollectionHelpers.CopyList(this.pendingNodes);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual System.Collections.IList GetNodes() {
            
            return CollectionHelpers.CopyList(this.nodes);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool GetIsDirty() {
            
            return this.isDirty;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void SetIsDirty(bool value) {
            
            this.isDirty = value;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual ICloneableNode GetSelectedNode() {
            
            // Hands out a clone of the selection, or null when nothing is selected.
            if ((this.selectedNode != null)) {
                return ((ICloneableNode)(this.selectedNode.Clone()));
            }
            return null;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void SetSelectedNode(ICloneableNode value) {
            if ((value != null)) {
                // Stores the result of value.Clone(), so the field does not hold the caller's
                // object.
                this.selectedNode = ((ICloneableNode)(value.Clone()));
            }
            else {
                this.selectedNode = null;
            }
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual IChangeSet GetFilterNames() {
            
            return new ChangeSet(this.filterNames);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void SetFilterNames(IChangeSet value) {
            // Null resets the field to an empty set. Otherwise every element, null included, must
            // be an ItemEntry, and the field is replaced only after the whole set passes.
            if ((value == null)) {
                this.filterNames = new ChangeSet();
                return;
            }
            foreach (object item in value) {
                if ((item is ItemEntry) == false) {
                    // The message uses the type's short Name, while SetChildGroups uses FullName.
                    throw new System.InvalidCastException((Messages.Yd5SNgTMq6U(135272) + typeof(ItemEntry).Name + Messages.Yd5SNgTMq6U(16934)));
                }
            }
            this.filterNames = new ChangeSet(value);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual IChangeSet GetTagNames() {
            
            return new ChangeSet(this.tagNames);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void SetTagNames(IChangeSet value) {
            // Follows the same all-or-nothing check as SetFilterNames, but elements must be
            // strings. A set holding "a" and the number 5 throws and keeps the old tag names.
            if ((value != null)) {
                foreach (object item in value) {
                    if ((item is string) == false) {
                        throw new System.InvalidCastException((Messages.Yd5SNgTMq6U(135348)));
                    }
                }
                this.tagNames = new ChangeSet(value);
            }
            else {
                this.tagNames = new ChangeSet();
            }
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual IChangeSet GetLabelNames() {
            
            return new ChangeSet(this.labelNames);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void SetLabelNames(IChangeSet value) {
            // Uses the same string-only rule and message as SetTagNames; null clears the label
            // names.
            if ((value != null)) {
                foreach (object item in value) {
                    if ((item is string) == false) {
                        throw new System.InvalidCastException((Messages.Yd5SNgTMq6U(135348)));
                    }
                }
                this.labelNames = new ChangeSet(value);
            }
            else {
                this.labelNames = new ChangeSet();
            }
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual IChangeSet GetChildGroups() {
            
            return new ChangeSet(this.childGroups);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void SetChildGroups(IChangeSet value) {
            // Null clears the groups. Otherwise every element must be a GroupEntry before the
            // field is replaced, so a rejected set leaves the current groups as they were.
            if ((value == null)) {
                this.childGroups = new ChangeSet();
                return;
            }
            foreach (object item in value) {
                if ((item is GroupEntry) == false) {
                    throw new System.InvalidCastException((Messages.Yd5SNgTMq6U(135272) + typeof(GroupEntry).FullName + Messages.Yd5SNgTMq6U(16934)));
                }
            }
            this.childGroups = new ChangeSet(value);
        }
    }
}
