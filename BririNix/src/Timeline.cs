/*
 * Shows an animation timeline as rows: layer controls in the left split panel, frame-cell controls
 * in the right, and a time ruler across the top. Each row is a TimelineItem in the ItemList,
 * pairing a LayerItem with a FrameItem. The list's add, move, remove and clear events are where
 * this class places, selects and removes those row controls. Toolbar buttons and the frame context
 * menu change the list or read the selected row. They then raise the public events, filling
 * TimelineEventArgs from selectedIndex and that row's SelectedFrame. Vertical scrolling shifts
 * rows through yOffset, and horizontal scrolling shifts the ruler and every row's frame offset
 * together.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace BririNix
{
    public partial class Timeline : UserControl
    {
        /// <summary>
        /// Rows of the timeline; the handlers attached in InitializeControl keep both panels in
        /// step with this list's contents and order.
        /// </summary>
        private ItemList items = new ItemList();
        /// <summary>
        /// Docked inside layersPanel; its value, negated, becomes yOffset, which shifts the rows of
        /// both panels.
        /// </summary>
        private VScrollBar vScroll = new VScrollBar();
        /// <summary>
        /// Its value is used both as the ruler's start number and as every row's FrameOffset.
        /// </summary>
        private HScrollBar hScroll = new HScrollBar();
        /// <summary>
        /// Running total of row heights, grown by one ItemHeight per added row; SetLayerScroll
        /// derives the vertical scroll range from it.
        /// </summary>
        private int yTotal;
        /// <summary>
        /// Vertical pixel shift of the first row, zero or negative; ResizeItems lays out row i at
        /// yOffset + i * ItemHeight.
        /// </summary>
        private int yOffset = 0;
        private ItemFormat format = new ItemFormat();
        /// <summary>
        /// Index into items of the selected row, or -1 for none; toolbar actions and frame events
        /// all act on this row.
        /// </summary>
        private int selectedIndex = -1;

        /// <summary>
        /// Each event is raised by the matching private On method below. Only the frame events
        /// other than FrameRemoved, plus RulerSelectionChanged, fill in indexes; the rest send
        /// default TimelineEventArgs.
        /// </summary>
        public event TimelineEventHandler FrameLoaded;
        public event TimelineEventHandler FrameAdded;
        public event TimelineEventHandler FrameDuplicated;
        public event TimelineEventHandler FrameRemoved;
        public event TimelineEventHandler FrameMoved;
        public event TimelineEventHandler FramesShifted;
        public event TimelineEventHandler LayerAdded;
        public event TimelineEventHandler LayerRemoved;
        public event TimelineEventHandler LayerMoved;
        public event TimelineEventHandler LayerVisibleChanged;
        public event TimelineEventHandler LayerLockChanged;
        public event TimelineEventHandler OnionSkinChanged;
        public event TimelineEventHandler RulerSelectionChanged;

        /// <summary>
        /// InitializeControl runs before the given format is stored, so the vertical scroll steps
        /// come from the default ItemFormat. A null format keeps the default.
        /// </summary>
        public Timeline(ItemFormat format)
        {
            InitializeComponent();
            InitializeControl();
            if (format != null)
            {
                this.format = format;
            }
        }

        public Timeline()
        {
            InitializeComponent();
            InitializeControl();
        }

        /// <summary>
        /// Gets or Sets the list of timelineitems
        /// </summary>
        public ItemList Items
        {
            get { return items; }
            set { items = value; }
        }

        /// <summary>
        /// Get or sets the format for level items.
        /// </summary>
        public ItemFormat Format
        {
            get { return format; }
            set { format = value; }
        }

        /// <summary>
        /// Gets the current onionskin frame index.
        /// </summary>
        public int OnionSkinFrameIndex
        {
            // The ruler's selected frame doubles as the onion-skin frame.
            get { return timeRuler.SelectedFrame; }
        }

        /// <summary>
        /// Gets the current loaded frame index.
        /// </summary>
        public int LoadedFrameIndex
        {
            // Needs a selected row, since it reads that row's selected frame directly.
            get { return items[selectedIndex].Frame.SelectedFrame; }
        }

        /// <summary>
        /// Gets the current loaded frame item index.
        /// </summary>
        public int LoadedFrameLayer
        {
            get { return selectedIndex; }
        }

        /// <summary>
        /// Gets or sets the current selected timeline item
        /// </summary>
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set { selectedIndex = value; }
        }

        /// <summary>
        /// Reports the selected row and the selected frame within it.
        /// </summary>
        private void OnFrameLoaded()
        {
            TimelineEventArgs args = new TimelineEventArgs();
            args.LayerIndex = selectedIndex;
            args.FrameIndex = items[selectedIndex].Frame.SelectedFrame;

            if (FrameLoaded != null) FrameLoaded(this, args);
        }

        private void OnFrameAdded()
        {
            TimelineEventArgs args = new TimelineEventArgs();
            args.LayerIndex = selectedIndex;
            args.FrameIndex = items[selectedIndex].Frame.SelectedFrame;
            // Start and span are read from Frames at SelectedFrame, so SelectedFrame must be a
            // valid index into that list when this runs.
            args.FrameStart = items[selectedIndex].Frame.Frames[args.FrameIndex].StartCell;
            args.FrameSpan = items[selectedIndex].Frame.Frames[args.FrameIndex].Span;

            if (FrameAdded != null) FrameAdded(this, args);
        }

        private void OnFrameDuplicated()
        {
            TimelineEventArgs args = new TimelineEventArgs();
            args.LayerIndex = selectedIndex;
            args.FrameIndex = items[selectedIndex].Frame.SelectedFrame;
            args.FrameStart = items[selectedIndex].Frame.Frames[args.FrameIndex].StartCell;
            args.FrameSpan = items[selectedIndex].Frame.Frames[args.FrameIndex].Span;

            if (FrameDuplicated != null) FrameDuplicated(this, args);
        }

        /// <summary>
        /// Raised with default args; this class removes no frame itself.
        /// </summary>
        private void OnFrameRemoved()
        {
            TimelineEventArgs args = new TimelineEventArgs();
            if (FrameRemoved != null) FrameRemoved(this, args);
        }

        private void OnFrameMoved()
        {
            TimelineEventArgs args = new TimelineEventArgs();
            args.LayerIndex = selectedIndex;
            args.FrameIndex = items[selectedIndex].Frame.SelectedFrame;
            args.FrameStart = items[selectedIndex].Frame.Frames[args.FrameIndex].StartCell;
            args.FrameSpan = items[selectedIndex].Frame.Frames[args.FrameIndex].Span;

            if (FrameMoved != null) FrameMoved(this, args);
        }

        private void OnFramesShifted()
        {
            TimelineEventArgs args = new TimelineEventArgs();
            if (FramesShifted!= null) FramesShifted(this,args);
        }

        /// <summary>
        /// Layer events carry default args; handlers read the state through the public properties.
        /// </summary>
        private void OnLayerAdded()
        {
            TimelineEventArgs args = new TimelineEventArgs();
            if (LayerAdded != null) LayerAdded(this, args);
        }

        private void OnLayerRemoved()
        {
            TimelineEventArgs args = new TimelineEventArgs();
            if (LayerRemoved != null) LayerRemoved(this, args);
        }

        private void OnLayerMoved()
        {
            TimelineEventArgs args = new TimelineEventArgs();
            if (LayerMoved != null) LayerMoved(this, args);
        }

        private void OnLayerVisibleChanged()
        {
            TimelineEventArgs args = new TimelineEventArgs();
            if (LayerVisibleChanged != null) LayerVisibleChanged(this, args);
        }

        private void OnLayerLockChanged()
        {
            TimelineEventArgs args = new TimelineEventArgs();
            if (LayerLockChanged != null) LayerLockChanged(this, args);
        }

        private void OnOnionSkinChanged()
        {
            TimelineEventArgs args = new TimelineEventArgs();
            if (OnionSkinChanged != null) OnionSkinChanged(this, args);
        }

        /// <summary>
        /// Carries both the loaded frame of the selected row and the ruler's frame, so a handler
        /// can compare them.
        /// </summary>
        private void OnRulerSelectionChanged()
        {
            TimelineEventArgs args = new TimelineEventArgs();
            args.LayerIndex = selectedIndex;
            args.FrameIndex = items[selectedIndex].Frame.SelectedFrame;
            args.OnionSkinFrame = timeRuler.SelectedFrame;

            if (RulerSelectionChanged != null) RulerSelectionChanged(this, args);
        }

        private void InitializeControl()
        {
            // These four handlers are the only code that adds row controls to, or removes them
            // from, the two panels.
            items.ItemAdded += new ItemList.ItemListEventHandler(items_ItemAdded);
            items.ItemMoved += new ItemList.ItemListEventHandler(items_ItemMoved);
            items.ItemRemoved += new ItemList.ItemListEventHandler(items_ItemRemoved);
            items.ListCleared += new EventHandler(items_ListCleared);

            this.SuspendLayout();
            vScroll.Dock = DockStyle.Right;
            vScroll.Scroll += new ScrollEventHandler(vScroll_Scroll);
            vScroll.MouseWheel += new MouseEventHandler(vScroll_MouseWheel);
            vScroll.Visible = false;
            // One scroll step is exactly one row height.
            vScroll.SmallChange = format.ItemHeight;
            vScroll.LargeChange = format.ItemHeight;

            // Sits inside the layers panel, so ResizeItems narrows layer rows by its width through
            // GetScrollWidth while it is shown.
            layersPanel.Controls.Add(vScroll);

            hScroll.Dock = DockStyle.Bottom;
            hScroll.Scroll += new ScrollEventHandler(hScroll_Scroll);
            // Range 0 to 1000 in steps of 5 and 50; the value is passed through unchanged as a
            // frame offset.
            hScroll.Maximum = 1000;
            hScroll.Minimum = 0;
            hScroll.SmallChange = 5;
            hScroll.LargeChange = 50;

            framesPanel.Controls.Add(hScroll);

            // Layout moves the splitter too, without raising SplitterMoved, so the ruler also
            // follows the frames panel whenever that panel moves.
            splitMain.Panel2.LocationChanged += delegate { splitMain_SplitterMoved(this, null); };
            // Aligns the ruler with the frames panel once before the first layout pass.
            splitMain_SplitterMoved(this, null);

            this.ResumeLayout();
        }

        void hScroll_Scroll(object sender, ScrollEventArgs e)
        {
            // Ruler and rows get the same value so the ruler numbers stay over their cells; for
            // example, a value of 50 makes the ruler start at 50 and every row offset by 50.
            timeRuler.StartNumber = e.NewValue;
            for (int i = 0; i < items.Count; i++)
            {
                items[i].Frame.FrameOffset = e.NewValue;
            }
        }

        void vScroll_MouseWheel(object sender, MouseEventArgs e)
        {
        }

        void vScroll_Scroll(object sender, ScrollEventArgs e)
        {
            // Negated so that scrolling down moves rows up: a scroll value of 30 puts the first
            // row at y = -30.
            yOffset = -e.NewValue;
            ResizeItems();
        }

        void items_ListCleared(object sender, EventArgs e)
        {
            // The selection is cleared before the row controls disappear.
            SetSelected(-1);
            // The type check is exact, so the scroll bar in each panel stays. The index steps back
            // after RemoveAt because the next control shifts into slot i.
            for (int i = 0; i < framesPanel.Controls.Count; i++)
            {
                if (framesPanel.Controls[i].GetType() == typeof(FrameItem))
                {
                    framesPanel.Controls.RemoveAt(i);
                    i--;
                }
            }
            for (int i = 0; i < layersPanel.Controls.Count; i++)
            {
                if (layersPanel.Controls[i].GetType() == typeof(LayerItem))
                {
                    layersPanel.Controls.RemoveAt(i);
                    i--;
                }
            }
          
            SetLayerScroll();
        }

        void items_ItemRemoved(object sender, ItemListEventArgs e)
        {
            // Both controls of the removed row leave their panels, then the scroll range and row
            // positions are recomputed so the remaining rows close the gap.
            framesPanel.Controls.Remove(e.Item.Frame);
            layersPanel.Controls.Remove(e.Item.Layer);
            SetLayerScroll();
            ResizeItems();
        }

        void items_ItemMoved(object sender, ItemListEventArgs e)
        {
            // The moved row stays selected. Repositioning starts one row above its new index so
            // both swapped rows are placed: moving from 2 down to 3 relays rows 2 and 3, and a
            // move to the top passes -1, which RepositionItems clamps to 0.
            SetSelected(e.CurrentIndex);
            RepositionItems(e.CurrentIndex - 1);
        }

        void items_ItemAdded(object sender,ItemListEventArgs e)
        {
            // The new frame row sits directly below the previous row and fills the frames panel's
            // width.
            e.Item.Frame.Location = new System.Drawing.Point(0, GetNextY(e.CurrentIndex));
            e.Item.Frame.Height = format.ItemHeight;
            e.Item.Frame.Width = framesPanel.ClientRectangle.Width;
            // Clicks on either control of the row go to Item_ItemSelected, which maps the sender
            // back to its row index.
            e.Item.Frame.ItemSelected += new EventHandler(Item_ItemSelected);
            e.Item.Frame.FrameAdded += new EventHandler(Frame_FrameAdded);
            e.Item.Frame.FrameMoved += new EventHandler(Frame_FrameMoved);
            SetSelected(e.CurrentIndex);
            framesPanel.Controls.Add(e.Item.Frame);


            // The name uses the count after the add, so the third row becomes "Layer3".
            e.Item.Layer.Text = "Layer"+items.Count.ToString();
            e.Item.Layer.Location = new System.Drawing.Point(0, GetNextY(e.CurrentIndex));
            e.Item.Layer.Height = format.ItemHeight;
            e.Item.Layer.Width = layersPanel.ClientRectangle.Width;
            e.Item.Layer.ItemSelected += new EventHandler(Item_ItemSelected);
            SetSelected(e.CurrentIndex);
            // Each added row adds one ItemHeight to yTotal before the scroll range is recomputed.
            yTotal += e.Item.Layer.Height;
            SetLayerScroll();
            ResizeItems();
            layersPanel.Controls.Add(e.Item.Layer);
        }

        void Frame_FrameMoved(object sender, EventArgs e)
        {
            OnFrameMoved();
        }

        void Frame_FrameAdded(object sender, EventArgs e)
        {
            OnFrameAdded();
        }

        void Item_ItemSelected(object sender, EventArgs e)
        {
            // Both FrameItem and LayerItem senders are matched. An unknown sender yields -1, which
            // clears the selection.
            int selIndex = GetItemIndex(sender);
            SetSelected(selIndex);
        }

        /// <summary>
        /// Linear search by reference over both controls of each row; returns the first match or
        /// -1.
        /// </summary>
        private int GetItemIndex(object item)
        {
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].Frame == item || items[i].Layer == item)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Sets the selected layer and frame controls.
        /// </summary>
        /// <param name="index"></param>
        public void SetSelected(int index)
        {
             TimelineItem oldItem = null;
             TimelineItem newItem = null;
            // -1 clears the selection. Any other index outside 0..Count-1 is ignored, and the
            // previous selection stays as it is. The old row is only cleared when selectedIndex
            // still points inside the list.
            if (items.Count > index && index >= 0)
            {
                if (selectedIndex >= 0 && selectedIndex < items.Count)
                {
                    oldItem = items[selectedIndex];
                    oldItem.Frame.Selected = false;
                    oldItem.Layer.BackColor = format.ItemBackColor;
                    oldItem.Layer.Deselect();
                }
                // The frame is focused first and then the layer, so focus ends on the layer
                // control.
                newItem = items[index];
                newItem.Frame.Selected = true;
                newItem.Frame.Focus();
                newItem.Layer.BackColor = format.ItemSelectedBackColor;
                newItem.Layer.Focus();
                
                selectedIndex = index;
            }
            else if (index == -1)
            {
                selectedIndex = -1;
            }
        }

        private void SetLayerScroll()
        {
            // The scroll bar appears once the rows are taller than the panel; for example, 10 rows
            // of 20 px give 200 px, more than a 180 px panel.
            if (items.Count * format.ItemHeight > layersPanel.Bounds.Height)
            {
                vScroll.Visible = true;
            }
            else
            {
                vScroll.Visible = false;
            }
            // WinForms lets a scroll bar reach only Maximum - LargeChange + 1. With yTotal 200,
            // panel 180 and ItemHeight 20, Maximum is 40 and the highest value reached is 21,
            // enough to bring the last row fully into view.
            vScroll.Maximum = yTotal - layersPanel.Bounds.Height + format.ItemHeight;
            vScroll.Minimum = 0;
        }

        /// <summary>
        /// Resizes the layer panel and frame panel.
        /// </summary>
        private void ResizeItems()
        {
            this.SuspendLayout();
            // Starting at yOffset applies the current vertical scroll to every row, in both panels
            // alike.
            int y = yOffset;
            for (int i = 0; i < items.Count; i++)
            {
                // Layer rows leave room for the visible scroll bar; frame rows take the full
                // client width.
                items[i].Layer.Width = layersPanel.ClientRectangle.Width -GetScrollWidth();
                items[i].Layer.Location = new Point(0,y);
                items[i].Frame.Width = framesPanel.ClientRectangle.Width;
                items[i].Frame.Location = new Point(0, y);
                y += format.ItemHeight;
            }
            this.ResumeLayout();
        }

        private int GetScrollWidth()
        {
            if (vScroll.Visible)
                return vScroll.Bounds.Width;
            else return 0;
        }

        /// <summary>
        /// Returns the Y just below the previous row's layer control; for index 2 with row 1 at y =
        /// 20 and ItemHeight 20, it gives 40. Index 0 or an out-of-range index gives 0. Frame rows
        /// also use the layer's Y, which keeps both columns level.
        /// </summary>
        private int GetNextY(int index)
        {
            if (items.Count > index && index > 0)
            {
                return items[index-1].Layer.Location.Y + format.ItemHeight;
            }
            return 0;
        }

        private void RepositionItems(int startIndex)
        {
            // A negative start is treated as 0.
            int sIndex = startIndex >= 0 ? startIndex : 0;
            for (int i = sIndex; i < items.Count; i++)
            {
                items[i].Layer.Location = new System.Drawing.Point(0, GetNextY(i));
                items[i].Frame.Location = new Point(0, GetNextY(i));
            }
        }

        /// <summary>
        /// Builds a row from a new layer, a new frame and the shared format. Placement, naming and
        /// selection happen in items_ItemAdded when the list reports the addition.
        /// </summary>
        private void btnAddLayer_Click(object sender, EventArgs e)
        {
            LayerItem layerItem = new LayerItem("test", false, false);
            FrameItem frameItem = new FrameItem();
            TimelineItem item = new TimelineItem(layerItem, frameItem, format);
            items.Add(item);
            OnLayerAdded();
        }

        private void btnDeleteLayer_Click(object sender, EventArgs e)
        {
            if (selectedIndex >= 0 && items.Count > 0)
            {
                // If the deleted row was the last one, selection jumps to row 0, or to -1 when the
                // list is now empty. Otherwise the row that moved into the same index is selected.
                // For example, deleting index 2 of 3 rows selects row 0.
                items.RemoveAt(selectedIndex);
                int newSelectIndex;
                if (selectedIndex > items.Count - 1)
                {
                    
                     newSelectIndex = items.Count > 0 ? 0 : -1;
                }
                else
                {
                     newSelectIndex = selectedIndex;
                }
                SetSelected(newSelectIndex);
                RepositionItems(selectedIndex);
                OnLayerRemoved();
            }
        }

        private void btnMoveLayerUp_Click(object sender, EventArgs e)
        {
            // Moves the selected row; the list's ItemMoved handler then reselects it and relays
            // the rows around it.
            items.MoveUp(selectedIndex);
            OnLayerMoved();
        }

        private void btnMoveLayerDown_Click(object sender, EventArgs e)
        {
            items.MoveDown(selectedIndex);
            OnLayerMoved();
        }

        private void btnLayerVisible_Click(object sender, EventArgs e)
        {
            // Toggles only when a valid row is selected; otherwise nothing changes and no event is
            // raised.
            if (selectedIndex >= 0 && selectedIndex <= items.Count - 1)
            {
                items[selectedIndex].Layer.Displayed = !items[selectedIndex].Layer.Displayed;
                OnLayerVisibleChanged();
            }
        }

        private void btnLayerLocked_Click(object sender, EventArgs e)
        {
            if (selectedIndex >= 0 && selectedIndex <= items.Count - 1)
            {
                items[selectedIndex].Layer.Locked = !items[selectedIndex].Layer.Locked;
                OnLayerLockChanged();
            }
        }

        private void btnNone_Click(object sender, EventArgs e)
        {
        }

        private void btnOnionSkinLayer_Click(object sender, EventArgs e)
        {
        }

        private void btnOnionSkinAll_Click(object sender, EventArgs e)
        {
        }

        private void splitMain_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // The ruler's x offset equals the frames panel's left edge, so ruler cells line up
            // with frame cells whichever way the splitter moved.
            timeRuler.XOffset = splitMain.Panel2.Bounds.X;
            ResizeItems();
        }


     

        /// <summary>
        /// Widens or narrows every row to its panel's client width; row positions are left
        /// unchanged.
        /// </summary>
        protected override void OnClientSizeChanged(EventArgs e)
        {
            this.SuspendLayout();
            for (int i = 0; i < items.Count; i++)
            {
                items[i].Frame.Width = framesPanel.ClientRectangle.Width;
                items[i].Layer.Width = layersPanel.ClientRectangle.Width;
            }
            this.ResumeLayout();
        }

        private void mnuLoad_Click(object sender, EventArgs e)
        {
            OnFrameLoaded();
        }

        private void mnuDelete_Click(object sender, EventArgs e)
        {
            OnFrameRemoved();
        }

        private void mnuInsert_Click(object sender, EventArgs e)
        {
            OnFrameAdded();
        }

        /// <summary>
        /// Appends a copy right after the selected frame with the same span. For example, a start
        /// of 4 and a span of 3 gives a new frame at 7 spanning 3. SelectedFrame is unchanged, so
        /// the event reports the original frame.
        /// </summary>
        private void mnuDuplicate_Click(object sender, EventArgs e)
        {
            List<TimeLineFrame> frames = items[selectedIndex].Frame.Frames;
            int selFrame = items[selectedIndex].Frame.SelectedFrame;
            TimeLineFrame frame = new TimeLineFrame();
            frame.StartCell = frames[selFrame].StartCell+frames[selFrame].Span;
            frame.Span = frames[selFrame].Span;
            items[selectedIndex].Frame.Frames.Add(frame);
            OnFrameDuplicated();
        }

        private void contextMenuFrames_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Load, Delete, Duplicate and Insert need a frame selected in the current layer;
            // Insert reports the selected frame.
            if (items != null && selectedIndex >= 0)
            {
                // A negative SelectedFrame means no frame is picked in the selected row, so all
                // four items are disabled.
                if (items[selectedIndex].Frame.SelectedFrame >= 0)
                {
                    mnuLoad.Enabled = true;
                    mnuDelete.Enabled = true;
                    mnuDuplicate.Enabled = true;
                    mnuInsert.Enabled = true;
                }
                else
                {
                    mnuLoad.Enabled = false;
                    mnuDelete.Enabled = false;
                    mnuDuplicate.Enabled = false;
                    mnuInsert.Enabled = false;
                }
            }
            else
            {
                mnuLoad.Enabled = false;
                mnuDelete.Enabled = false;
                mnuInsert.Enabled = false;
                mnuDuplicate.Enabled = false;
            }
        }

        private void timeRuler_SelectionChange(object sender, EventArgs e)
        {
            // With no layer selected there is no row to report.
            if (selectedIndex >= 0)
                OnRulerSelectionChanged();
        }

        /// <summary>
        /// Nested in Timeline, so code outside this class names it Timeline.TimelineEventHandler.
        /// </summary>
        public delegate void TimelineEventHandler(object sender, TimelineEventArgs e);
    }
}
