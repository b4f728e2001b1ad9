using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace BririNix
{
    /// <summary>
    /// A typed list of timeline items. Inserts, removals and Clear raise events through the
    /// CollectionBase hooks.
    /// </summary>
    public class ItemList : System.Collections.CollectionBase
    {
        #region Events

        public delegate void ItemListEventHandler(object sender, ItemListEventArgs e);

        public event ItemListEventHandler ItemAdded;
        public event ItemListEventHandler ItemRemoved;
        public event ItemListEventHandler ItemMoved;
            
        public event EventHandler ListCleared;
        
        private void OnItemAdded(int index, TimelineItem item)
        {
            if (this.ItemAdded != null)
                this.ItemAdded(this, new ItemListEventArgs(index, item));
        }

        private void OnItemRemoved(int index, TimelineItem item)
        {
            if (this.ItemRemoved != null)
                this.ItemRemoved(this, new ItemListEventArgs(index, item));
        }

        private void OnItemMoved(int currentIndex, int previousIndex, TimelineItem item)
        {
            if (this.ItemMoved != null)
                this.ItemMoved(this, new ItemListEventArgs(currentIndex, previousIndex, item));
        }

        private void OnListCleared()
        {
            if (this.ListCleared != null)
                this.ListCleared(this, EventArgs.Empty);
        }
        
        #endregion

        #region Methods

        public TimelineItem this[int index]
        {
            get { return ((TimelineItem)(List[index])); }
            // Replacing an entry through the indexer raises no event, because OnSetComplete is not
            // overridden. MoveUp and MoveDown rely on this to swap entries without raising add or
            // remove events.
            set { List[index] = value; }
        }

        public int IndexOf(TimelineItem value)
        {
            return (List.IndexOf(value));
        }

        public int Add(TimelineItem value)
        {
            return (List.Add(value));
        }

        public void Insert(int index, TimelineItem value)
        {
            // Add and Insert both reach OnInsertComplete, so ItemAdded fires for either.
            List.Insert(index, value);
        }

        public void Remove(TimelineItem value)
        {
            // Throws if value is not in the list, as CollectionBase does.
            List.Remove(value);
        }

        [Description("Moves the item at the specified index up one. The object above is moved down")]
        public void MoveUp(int index)
        {
            // An index of 0 or one out of range does nothing and raises no event.
            if (List.Count > 0)
                if (index > 0 && index <= (List.Count - 1))
                {
                    // Retrieve the items that are going to be swapped
                    TimelineItem i1 = (TimelineItem)List[index];
                    TimelineItem i2 = (TimelineItem)List[index - 1];

                    // Swap the items
                    List[index] = i2;
                    List[index - 1] = i1;

                    // After the swap the moved item sits at index - 1; the event names it.
                    this.OnItemMoved(index - 1, index, i1);
                }
        }

        [Description("Moves the item at the specified index down one. The object above is moved up")]
        public void MoveDown(int index)
        {
            // The last index or one out of range does nothing and raises no event.
            if (List.Count > 0)
                if (index >= 0 && index < (List.Count - 1))
                {
                    // Retrieve the items that are going to be swapped
                    TimelineItem i1 = (TimelineItem)List[index];
                    TimelineItem i2 = (TimelineItem)List[index + 1];

                    // Swap the items
                    List[index] = i2;
                    List[index + 1] = i1;

                    // As in MoveUp, the event names the item that moved, now at index + 1.
                    this.OnItemMoved(index + 1, index, i1);
                }
        }

        #endregion

        /// <summary>
        /// When an item has been inserted, pass the event along
        /// </summary>
        protected override void OnInsertComplete(int index, Object value)
        {
            base.OnInsertComplete(index, value);

            this.OnItemAdded(index, (TimelineItem)value);
        }

        /// <summary>
        /// When the list is cleared, pass the event along
        /// </summary>
        protected override void OnClearComplete()
        {
            base.OnClearComplete();

            this.OnListCleared();
        }

        /// <summary>
        /// When an item is removed, pass the event along
        /// </summary>
        protected override void OnRemoveComplete(int index, Object value)
        {
            base.OnRemoveComplete(index, value);

            this.OnItemRemoved(index, (TimelineItem)value);
        }
    }

    public class ItemListEventArgs : EventArgs
    {
        /// <summary>
        /// Constructs a new ListEventArgs object
        /// </summary>
        /// <param name="index">The index of the item the event relates to</param>
        /// <param name="item">The item the event relates to</param>
        public ItemListEventArgs(int index, TimelineItem item)
        {
            this.CurrentIndex = index;
            this.Item = item;
        }

        /// <summary>
        /// Constructs a new ListEventArgs object
        /// </summary>
        /// <param name="currentIndex">The index of the item the event relates to</param>
        /// <param name="previousIndex">The index of the item before it was re-ordered</param>
        /// <param name="item">The item the event relates to</param>
        public ItemListEventArgs(int currentIndex, int previousIndex, TimelineItem item)
        {
            this.CurrentIndex = currentIndex;
            this.PreviousIndex = previousIndex;
            this.Item = item;
        }

        /// <summary>
        /// For added and removed items, this is the index the item was at, and PreviousIndex stays
        /// 0.
        /// </summary>
        public int CurrentIndex { get; set; }

        /// <summary>
        /// Related to the ItemMoved event
        /// </summary>
        public int PreviousIndex { get; set; }

        public TimelineItem Item { get; set; }
    }
}
