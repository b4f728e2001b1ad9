/*
 * A 20-pixel-high frame ruler that draws a tick per frame, a number label every fifth frame and a
 * translucent red band over the selected frame. XOffset, TickWidth and StartNumber map frames to
 * pixels: frame StartNumber sits at XOffset, and each further frame adds TickWidth pixels.
 * Painting uses this mapping in one direction and mouse clicks use it in reverse. A click stores
 * the frame under the pointer, repaints, then raises SelectionChange.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BririNix
{
    public class TimeRuler : Control
    {
        private int xOffset;
        /// <summary>
        /// Pixels per frame. DrawTicks loops until this advances past the width, and DrawLabels and
        /// GetClickedFrame divide by it, so it must be positive.
        /// </summary>
        private int tickWidth = 12;
        private int labelFrequency = 5;
        private int startNumber;
        /// <summary>
        /// Negative means no frame is selected and no marker is drawn.
        /// </summary>
        private int selectedFrame = -1;

        public event EventHandler SelectionChange;

        public TimeRuler()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each setter repaints, and these values are kept out of designer-generated code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int XOffset
        {
            get { return xOffset; }
            set { xOffset = value; Invalidate(); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int TickWidth
        {
            get { return tickWidth; }
            set { tickWidth = value; Invalidate(); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int LabelFrequency
        {
            get { return labelFrequency; }
            set { labelFrequency = value; Invalidate(); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int StartNumber
        {
            get { return startNumber; }
            set { startNumber = value; Invalidate(); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedFrame
        {
            get { return selectedFrame; }
            set { selectedFrame = value; Invalidate(); }
        }

        /// <summary>
        /// Raises the SelectionChange event
        /// </summary>
        private void OnSelectionChange()
        {
            if (this.SelectionChange != null)
                this.SelectionChange(this, EventArgs.Empty);
        }

        /// <summary>
        /// The marker is drawn last so that it lies over the ticks and labels.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            DrawTicks(e.Graphics);
            DrawLabels(e.Graphics);
            DrawMarker(e.Graphics);
        }

        /// <summary>
        /// Draws ticks at an interval defined by tickWidth
        /// </summary>
        private void DrawTicks(Graphics g)
        {
            // The first tick is at xOffset + tickWidth, and the loop draws one tick past the last
            // value under the width. For example, with width 40, offset 0 and tick 12, ticks fall
            // at 12, 24, 36 and 48.
            int n = this.xOffset;
            Point start = new Point(n, this.ClientRectangle.Bottom - 5);
            Point end = new Point(n, this.ClientRectangle.Bottom - 3);

            Pen p = new Pen(Color.DarkGray);

            while (n < this.ClientRectangle.Width)
            {
                n += this.tickWidth;

                start.X = n;
                end.X = n;
                g.DrawLine(p, start, end);
            }
            p.Dispose();
        }

        /// <summary>
        /// Draws number labels every fifth tick
        /// </summary>
        private void DrawLabels(Graphics g)
        {
            int n = this.xOffset;

            Brush brush = new SolidBrush(Color.DarkGray);
            Font font = new Font("Arial", 7);
            PointF point = new PointF(n, this.ClientRectangle.Y + 3);

            // Labels step five frames at a time. With width 183, tick 12 and start 0, the limit is
            // 183 / 12 + 0 = 15, so "5" is drawn at x 60 and "10" at x 120, and the loop stops at
            // 15.
            for (int i = this.startNumber + 5; i < this.ClientRectangle.Width / this.tickWidth + this.startNumber; i += 5)
            {
                n += this.tickWidth * 5;

                // Subtracting half the text width centres each number on its tick.
                point.X = (n - g.MeasureString(i.ToString(), font).Width / 2.0f);
                g.DrawString(i.ToString(), font, brush, point);
            }
            brush.Dispose();
            font.Dispose();
        }

        /// <summary>
        /// Draws a colored marker at the specified frame
        /// </summary>
        private void DrawMarker(Graphics g)
        {
            // Only draw the marker if one is highlighted
            if (this.selectedFrame >= 0)
            {
                // Example: frame 7, start 2, tick 12, offset 4 gives x = 5 * 12 + 4 = 64, so the
                // band covers x 64 to 76.
                int x = (this.selectedFrame - this.startNumber) * this.tickWidth + this.xOffset;

                // Only draw the marker if the x pos is not before xOffset
                if (x >= this.xOffset)
                {
                    Rectangle rect = new Rectangle(x, this.ClientRectangle.Top, this.tickWidth, this.ClientRectangle.Height);
                    // An alpha of 155 leaves the band translucent, so ticks and labels show
                    // through.
                    Brush brush = new SolidBrush(Color.FromArgb(155, Color.Red));

                    g.FillRectangle(brush, rect);
                    brush.Dispose();
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            // The field is set directly, and the event is raised after the repaint request, so
            // SelectionChange handlers read the new SelectedFrame.
            this.selectedFrame = this.GetClickedFrame(e.X, e.Y);
            this.Invalidate();
            this.OnSelectionChange();
        }

        private int GetClickedFrame(int x, int y)
        {
            // The reverse of the marker mapping; y is ignored. With offset 4, tick 12 and start 2,
            // x 64 gives 5.0 + 2 = 7, and x 63 gives 6.92, floored to 6. Floor, unlike a cast,
            // rounds clicks left of the offset downward: x 0 with offset 4 and start 0 gives -1,
            // which means no selection.
            float sFrame = ((float)x - this.xOffset) / tickWidth;
            sFrame += this.startNumber;

            return (int)Math.Floor(sFrame);
        }

        #region Code pertaining to Control's design

        // Required designer variable.
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Equal minimum and maximum heights of 20 fix the height, and a width of 0 in both leaves
        /// the width unconstrained.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TimeRuler
            // 
            this.MaximumSize = new System.Drawing.Size(0, 20);
            this.MinimumSize = new System.Drawing.Size(0, 20);
            this.Name = "TimeRuler";
            this.Size = new System.Drawing.Size(183, 20);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
