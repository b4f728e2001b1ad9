/*
 * Draws one timeline row as 12-pixel cells and lets the user place, move and resize frames, each
 * covering a run of cells from StartCell for Span cells. Drawing goes through an off-screen
 * bitmap: Redraw paints striped cells, frame blocks with resize handles and a bottom line into it,
 * Paint copies it to the screen, and Resize rebuilds it at the new size. Hovering over a frame
 * sets a resize or hand cursor, and that cursor decides whether a press starts a resize or a move.
 * Dragging draws a red preview straight onto the window, and release writes the new StartCell or
 * Span only when GetOverlap finds no clash. Every pixel-to-cell conversion applies FrameOffset,
 * the number of cells scrolled off the left.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace BririNix
{
    public partial class FrameItem : Control
    {
        /// <summary>
        /// Pixel width of one cell; every cell-to-pixel conversion multiplies or divides by it.
        /// </summary>
        const int frameWidth = 12;
        /// <summary>
        /// Pixel width of the resize handle; DrawSizer and HitTestSizer build the same rectangle
        /// from it.
        /// </summary>
        const int sizerWidth = 3;

        static Color selFrameColor = Color.LightBlue;
        static Color frameColor = Color.DarkGray;
        
        /// <summary>
        /// Index into frames of the selected frame, -1 when none; drag and resize act on this
        /// frame.
        /// </summary>
        int selFrameIndex = -1;
        /// <summary>
        /// Cells scrolled off the left edge: subtracted when turning cells into pixels and added
        /// back when turning pixels into cells.
        /// </summary>
        private int frameOffset;
        /// <summary>
        /// Set from a press on a frame until the release; while set, MouseMove draws the preview
        /// instead of choosing a cursor.
        /// </summary>
        private bool isCapturing = false;
        private bool isSizing = false;

        /// <summary>
        /// Off-screen copy of the row; Paint and the drag preview both copy it onto the window. It
        /// stays null while the control has no area.
        /// </summary>
        private Bitmap framesImage;

        List<TimeLineFrame> frames = new List<TimeLineFrame>();
        private bool selected;

        /// <summary>
        /// Mouse X at the press that began a drag, -1 otherwise; the drag distance is measured from
        /// it.
        /// </summary>
        private int startDragX = -1;
        
        public FrameItem()
        {
            InitializeComponent();

            // A bitmap needs a positive size, so a control created at zero size gets its bitmap
            // from the Resize handler instead.
            if (this.Height > 0 && this.Width > 0)
            {
                framesImage = new Bitmap(this.Width, this.Height);
            }
        }

        public bool Selected
        {
            get { return selected; }
            // The selected frame's colour depends on this flag (see DrawFrames), so the control
            // repaints.
            set { selected = value; Invalidate(); }
        }

        public int FrameOffset
        {
            get { return frameOffset; }
            // Invalidate leads to Paint, which calls Redraw, so the frames move to the new scroll
            // position.
            set { frameOffset = value; Invalidate(); }
        }
        
        public int SelectedFrame
        {
            get { return selFrameIndex; }
        }

        /// <summary>
        /// Returns the live list rather than a copy, so edits made through it show at the next
        /// paint.
        /// </summary>
        public List<TimeLineFrame> Frames
        {
            get { return frames; }
        }
#region Public events
        /// <summary>
        /// Each event passes EventArgs.Empty; handlers read SelectedFrame and Frames from the
        /// sender.
        /// </summary>
        public event EventHandler FrameAdded;
        public event EventHandler FrameDeleted;
        public event EventHandler FrameMoved;
        public event EventHandler ItemSelected;
        private void OnItemSelected()
        {
            if (ItemSelected != null)
            {
                ItemSelected(this, EventArgs.Empty);
            }
        }

        private void OnFrameAdded()
        {
            if (FrameAdded != null)
            {
                FrameAdded(this, EventArgs.Empty);
            }
        }

        private void OnFrameDeleted()
        {
            if (FrameDeleted != null)
            {
                FrameDeleted(this, EventArgs.Empty);
            }
        }

        private void OnFrameMoved()
        {
            if (FrameMoved != null)
            {
                FrameMoved(this, EventArgs.Empty);
            }
        }

#endregion
#region Private events
        private void FrameItem_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // On an empty cell this inserts a one-cell frame and selects it, and on a frame it
            // only selects that frame. ItemSelected is raised in both cases.
            int frameIdx = HitTestFrames(e.X, e.Y);
            if (frameIdx == -1)
            {
                InsertFrame(e.X, e.Y);
            }
            else
            {
                selFrameIndex = frameIdx;
            }

            Invalidate();

            OnItemSelected();

        }

        private void FrameItem_MouseDown(object sender, MouseEventArgs e)
        {
            int frameIdx = HitTestFrames(e.X, e.Y);

            if (frameIdx != -1)
            {
                selFrameIndex = frameIdx;
                isCapturing = true;

                // The last MouseMove set this cursor through GetSizeCursor. A press on the handle
                // therefore starts a resize, and a press anywhere else on the frame starts a move.
                if (this.Cursor == Cursors.SizeWE)
                {
                    isSizing = true;
                }
                startDragX = e.X;
                //drag
            }

            Invalidate();

            // Raised on every press, even on an empty cell, where the selection stays as it was.
            OnItemSelected();
        }

        private void FrameItem_MouseMove(object sender, MouseEventArgs e)
        {
            if (isCapturing)
            {
                Rectangle newRect = new Rectangle();

                if (isSizing)
                {
                    int startX = GetFrameX(selFrameIndex);
                    newRect.X = startX;
                    newRect.Y = 0;
                    // The resize preview runs from the frame's left edge to the pointer.
                    newRect.Width = e.X - startX;
                    newRect.Height = this.Height;
                }
                else
                {
                    int dX = startDragX != -1 ? e.X - startDragX : 0;
                    // Example: a frame at pixel 36 is pressed at x 40 and the pointer is now at x
                    // 60. That gives dX 20, so the preview starts at x 56 with the frame's width
                    // unchanged.
                    newRect.X = GetFrameX(selFrameIndex) + dX;
                    newRect.Y = 0;
                    newRect.Width = frames[selFrameIndex].Span * frameWidth;
                    newRect.Height = this.Height;
                }

                // The preview is drawn on the window, not into framesImage. Copying the bitmap
                // first wipes the previous preview, and the next Paint removes this one.
                Graphics g = Graphics.FromHwnd(this.Handle);
                g.DrawImage(framesImage, 0, 0);

                Brush frameBrush = new SolidBrush(Color.Red);
                g.FillRectangle(frameBrush, newRect);
                frameBrush.Dispose();
                g.Dispose();
               
            }
            else
            {
                // The cursor chosen here later decides at MouseDown whether a press resizes or
                // moves.
                this.Cursor = GetSizeCursor(e.X, e.Y);
            }


        }
        
        private void FrameItem_MouseUp(object sender, MouseEventArgs e)
        {
            if (isCapturing)
            {
                if (isSizing)
                {
                    int newFrame = GetClickedFrame(e.X, e.Y);
                    // Checks the cells the resized frame covers, from its start to the release
                    // cell.
                    int overlap = GetOverlap(frames[selFrameIndex].StartCell, newFrame);

                    if (overlap == 0)
                    {
                        // The release cell is the new last cell. Span is clamped to at least 1, so
                        // dragging left of the start cell leaves a one-cell frame.
                        frames[selFrameIndex].Span = Math.Max(newFrame - frames[selFrameIndex].StartCell + 1, 1);
                    }
                }
                else
                {
                    int dX = startDragX != -1 ? e.X - startDragX : 0;

                    // The new start cell is the cell under the preview's left edge. Example with
                    // offset 0: a frame at cell 3 (pixel 36) dragged 20 pixels right gives 56 / 12
                    // = 4.67, floored to cell 4.
                    int clickedFrame = GetClickedFrame(GetFrameX(selFrameIndex) + dX, e.Y);
                    // The whole shifted span must be free of other frames; otherwise the frame
                    // keeps its old position.
                    int overlap = GetOverlap(clickedFrame, clickedFrame + frames[selFrameIndex].Span - 1);

                    if (overlap == 0)
                    {
                         frames[selFrameIndex].StartCell = clickedFrame;                       
                    }
                }

                // Raised whenever a drag or resize ends, whether or not the frame changed.
                OnFrameMoved();
            }

            isCapturing = false;    
            isSizing = false;
            startDragX = -1;
           
            // Redraw updates framesImage at once, so the next preview copies a bitmap that already
            // shows the committed change.
            Redraw();
            Invalidate();
        }

        private int GetMaxSpan(int frameIndex)
        {
            if (frameIndex == frames.Count - 1)
            {
                return -1;
            }
            else
            {
                return frames[frameIndex + 1].StartCell - frames[frameIndex].StartCell;
            }
        }

        private int GetFreeSpan(int selFrameIndex, int clickedFrame)
        {
            return 0;
        }

        /// <summary>
        /// Returns 0 when [startFrame, endFrame] shares no cell with another frame. Otherwise it
        /// returns a non-zero distance for the first clash found, and the selected frame itself
        /// is ignored.
        /// </summary>
        private int GetOverlap(int startFrame, int endFrame)
        {
            for (int i = 0; i < frames.Count; i++)
            {
                if (i != selFrameIndex)
                {
                    if (InRange(startFrame, frames[i].StartCell, frames[i].StartCell + frames[i].Span - 1))
                    {
                        // One more than the distance, so a clash on another frame's start is not 0.
                        return Math.Abs(frames[i].StartCell - startFrame) + 1;
                    }
                    else if (InRange(endFrame, frames[i].StartCell, frames[i].StartCell + frames[i].Span - 1))
                    {
                        return Math.Abs(frames[i].StartCell - endFrame - 1);
                    }
                    else if (InRange(frames[i].StartCell, startFrame, endFrame))
                    {
                        // The range covers the whole of a shorter frame.
                        return frames[i].StartCell - startFrame + 1;
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Inclusive at both ends, matching how a frame covers StartCell through StartCell + Span -
        /// 1.
        /// </summary>
        private bool InRange(int value, int start, int end)
        {
            if (value >= start && value <= end)
            {
                return true;
            }

            return false;
        }

        private void ShiftFrames()
        {
        }
#endregion
#region Drawing
        private void FrameItem_Paint(object sender, PaintEventArgs e)
        {
            // Redrawing on every paint makes property changes and edits to Frames show without a
            // separate redraw call.
            Redraw();

            e.Graphics.DrawImage(framesImage,0,0);
        }

        private void FrameItem_Resize(object sender, EventArgs e)
        {
            if (framesImage != null)
            {
                // The old bitmap has the wrong size, so it is released before a new one is made.
                framesImage.Dispose();
                framesImage = null;
            }

            if (this.Height > 0 && this.Width > 0)
            {
                framesImage = new Bitmap(this.Width, this.Height);

                Redraw();

                Invalidate();
            }
        }

        /// <summary>
        /// Order matters: the background stripes go first, then the frame blocks over them, then
        /// the bottom line on top.
        /// </summary>
        private void Redraw()
        {
            Graphics g = Graphics.FromImage(framesImage);

            g.Clear(Color.White);

            DrawFrameMarkers(g);

            DrawFrames(g);

            DrawBottomOutline(g);
        }

        private void DrawFrames(Graphics g)
        {
            Brush frameBrush = new SolidBrush(frameColor);
            // The selected frame gets the highlight colour only while this row is Selected;
            // otherwise it looks like the other frames.
            Brush selBrush = selected ? new SolidBrush(selFrameColor) : new SolidBrush(frameColor);
            
            Rectangle rect = new Rectangle();
            rect.Y = 0;
            rect.Height = this.Height;
            for (int i = 0; i < frames.Count; i++)
            {
                // Example: StartCell 5 with FrameOffset 2 lands at 3 * 12 = 36 pixels. A frame
                // scrolled off the left gets a negative X and is clipped.
                rect.X = frameWidth * (frames[i].StartCell - frameOffset);
                rect.Width = frameWidth * frames[i].Span;
                if (i == selFrameIndex)
                {
                    g.FillRectangle(selBrush, rect);
                }
                else
                {
                    g.FillRectangle(frameBrush, rect);
                }

                DrawSizer(g, rect);
            }
        }

        private void DrawSizer(Graphics g, Rectangle rect)
        {
            Rectangle sizeRect = new Rectangle();
            // The handle sits 2 pixels in from the right edge and runs from a quarter of the way
            // down. Example for a 20-pixel row: Y is 5 and the height is 5 * 3 - 2 = 13.
            sizeRect.X = rect.Right - sizerWidth - 2;
            sizeRect.Y = rect.Bottom / 4;
            sizeRect.Height = rect.Bottom / 4 * 3 - 2;
            sizeRect.Width = sizerWidth;

            Brush whiteBrush = new SolidBrush(Color.White);

            g.FillRectangle(whiteBrush, sizeRect);
            g.DrawRectangle(new Pen(Color.Black), sizeRect);
        }

        private void DrawFrameMarkers(Graphics g)
        {
            Brush brush = new SolidBrush(Color.FromArgb(245, 245, 245));
            Brush whiteBrush = new SolidBrush(Color.White);
            Rectangle rect = new Rectangle();
            rect.X = 0;
            rect.Y = 0;
            rect.Height = this.Height;
            rect.Width = frameWidth;

            bool whiteFrame = false;

            // Fills one-cell columns across the width, alternating white and light gray and
            // starting with white at x 0; the stripes ignore FrameOffset.
            for (int i = 0; i < this.Width; i+= frameWidth)
            {
                rect.X = i;

                if (whiteFrame)
                {
                    g.FillRectangle(brush, rect);
                    whiteFrame = false;
                }
                else
                {                    
                    g.FillRectangle(whiteBrush, rect);
                    whiteFrame = true;
                }

            }
        }

        private void DrawBottomOutline(Graphics g)
        {
            Pen pen = new Pen(Color.DarkGray, 1);

            // Drawn on the last pixel row, the lowest row that still lies inside the bitmap.
            g.DrawLine(pen, new Point(0,framesImage.Height-1), new Point(framesImage.Width,framesImage.Height-1));
        }

        public int InsertFrame(int x, int y)
        {
            //create frame                       
            TimeLineFrame f = new TimeLineFrame();
            // InsertFrame does no overlap test of its own; the double-click handler calls it only
            // on empty cells.
            int clickedFrame = GetClickedFrame(x, y);
            f.StartCell = clickedFrame;
            f.Span = 1;

            //insert frame
            int frameDestIndex = GetFrameIndex(clickedFrame); 

            if (frameDestIndex >= 0)
            {
                frames.Insert(frameDestIndex, f);
            }
            else
            {
                frames.Add(f);
                frameDestIndex = 0;
            }

            // The new frame becomes the selected one, and its list position is returned.
            selFrameIndex = frameDestIndex;

            Invalidate();

            OnFrameAdded();

            return frameDestIndex;
        }
        
        private Cursor GetSizeCursor(int x, int y)
        {
           // Over the handle the cursor is a horizontal resize arrow, elsewhere on a frame a hand,
           // and off every frame the default arrow.
           int frameIndex = HitTestFrames(x, y);
            if (frameIndex != -1)
            {
                if (HitTestSizer(x, y, frameIndex))
                {
                    return Cursors.SizeWE;
                }
                else
                {
                    return Cursors.Hand;
                }
            }

            return Cursors.Default;
       }

        private int GetClickedFrame(int x, int y)
        {
            // Divides by the cell width and adds the offset. Math.Floor, unlike a plain cast, maps
            // a point just left of x 0 to the previous cell. Example: x 40 with offset 2 gives
            // 3.33 + 2 = 5.33, which is cell 5.
            float offsetFFrameX = ((float)x / (float)frameWidth) + frameOffset;

            return (int)Math.Floor(offsetFFrameX);
        }
       
        private int HitTestFrames(int x, int y)
        {
            int clickedFrame = GetClickedFrame(x, y);

            for (int i = 0; i < frames.Count; i++)
            {
                // The first frame whose cells include the clicked cell wins.
                if (clickedFrame >= frames[i].StartCell && clickedFrame < frames[i].StartCell + frames[i].Span)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Left pixel edge of a frame on screen, or -1 for an index outside the list, such as the
        /// -1 of no selection.
        /// </summary>
        private int GetFrameX(int frameIndex)
        {
            if (frameIndex >= 0 && frameIndex < frames.Count)
            {
                return (frames[frameIndex].StartCell - frameOffset) * frameWidth;
            }        
            
            return -1;
        }

        private bool HitTestSizer(int x, int y, int frameIndex)
        {
            // Builds the same rectangle DrawSizer paints, but from the control height. Example: a
            // frame at pixel 36 spanning 2 cells gives X = 36 + 24 - 5 = 55, so x 55 to 57 hits.
            int frameX = GetFrameX(frameIndex);
            int clickedW = frameWidth * frames[frameIndex].Span;

            Rectangle rect = new Rectangle();
            rect.X = frameX + clickedW - sizerWidth - 2;
            rect.Y = this.Height / 4;
            rect.Height = this.Height/4*3-2;
            rect.Width = sizerWidth;

            if (rect.Contains(x,y))
            {
                return true;
            }

            return false;
        }
        private int GetFrameIndex(int clickedFrame)
        {
            // Returns the first frame that starts at the cell, holds it past its start but before
            // its last cell, or starts after it. Otherwise it returns frames.Count, so the new
            // frame is appended.
            for (int i = 0; i < frames.Count; i++)
            {
                if (clickedFrame == frames[i].StartCell || (clickedFrame > frames[i].StartCell && clickedFrame < frames[i].StartCell+frames[i].Span-1))
                {
                    //same frame slot
                    return i;
                }
                else if (clickedFrame < frames[i].StartCell)
                {
                    //in between frames
                    return i;
                }
            }

            return frames.Count; //end of list
        }   
#endregion
    }
}
