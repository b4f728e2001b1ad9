using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace TELVELORCanvas
{
    /// <summary>
    /// Zoomable, scrollable page host. It keeps the document centred in the control, shifts it by
    /// the scroll bar values, and keeps a pair of matrices that map view and document coordinates
    /// into each other. Every change to zoom, size, scroll or document runs Reset so the scroll
    /// ranges, offset and matrices stay in step.
    /// </summary>
    public class Viewport : System.Windows.Forms.Control
    {
        #region Private Members

        private float xOffset;
        private float yOffset;

        private const float bigChange = 0.2f;
        private const float smallChange = 0.05f;

        /// <summary>
        /// Starts at 1x1 so the zoom and scroll arithmetic never sees a zero size before a document
        /// is assigned.
        /// </summary>
        private Rectangle doc = new Rectangle(0, 0, 1, 1);
        private float zoom = 0.25f;
        private Matrix inMatrix = new Matrix();
        private Matrix outMatrix = new Matrix();

        private HScrollBar hScrollBar;
        private VScrollBar vScrollBar;

        private bool forceRedraw;

        #endregion

        #region Constructor Function

        public Viewport()
        {
            InitializeComponent();
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// SetZoom runs last because it calls Reset, which reads both scroll bars, so they must
        /// exist first.
        /// </summary>
        private void InitializeComponent()
        {
            this.BackColor = Color.White;
            this.MouseWheel += new MouseEventHandler(Viewport_MouseWheel);

            this.hScrollBar = new System.Windows.Forms.HScrollBar();
            this.vScrollBar = new System.Windows.Forms.VScrollBar();
            this.SuspendLayout();
            // 
            // hScrollbar
            // 
            this.hScrollBar.Location = new System.Drawing.Point(0, 300);
            this.hScrollBar.Name = "hScrollbar";
            this.hScrollBar.Size = new System.Drawing.Size(500, 17);
            this.hScrollBar.TabIndex = 0;
            this.hScrollBar.Visible = true;
            this.hScrollBar.Scroll += new ScrollEventHandler(this.hScrollBar_Scroll);
            // 
            // vScrollbar
            // 
            this.vScrollBar.Location = new System.Drawing.Point(500, 0);
            this.vScrollBar.Name = "vScrollbar";
            this.vScrollBar.Size = new System.Drawing.Size(17, 300);
            this.vScrollBar.TabIndex = 0;
            this.vScrollBar.Visible = true;
            this.vScrollBar.Scroll += new ScrollEventHandler(this.vScrollBar_Scroll);

            this.Controls.Add(this.vScrollBar);
            this.Controls.Add(this.hScrollBar);            

            this.ResumeLayout(false);
            this.SetZoom(1.0f);
        }
        #endregion   
    
        #region Properties

        /// <summary>
        /// Pinned to the origin so the base control never auto-scrolls. Scrolling comes only from
        /// the scroll bars through xOffset and yOffset.
        /// </summary>
        public override Point AutoScrollOffset
        {
            get { return new Point(0, 0); }
            set 
            { 
                // Do nothing;
                base.AutoScrollOffset = new Point(0,0); 
            }
        }

        public float XOffset
        {
            get { return this.xOffset; }
        }

        public float YOffset
        {
            get { return this.yOffset; }
        }

        /// <summary>
        /// Gets or sets the document size.
        /// </summary>
        public Size Document
        {
            get { return new Size(this.doc.Width, this.doc.Height); }
            set { this.SetDocResolution(value); }
        }

        /// <summary>
        /// Returns the document bounds translated to screen coordinates.
        /// </summary>
        /// <returns></returns>
        public RectangleF DocumentBounds
        {
            get { return this.TranslateOut(this.doc); }
        }

        /// <summary>
        /// Gets or sets the zoom level.
        /// </summary>
        public float Zoom
        {
            get { return this.zoom; }
            set { this.SetZoom(value); }
        }

        public Rectangle View
        {
            get { return this.GetViewRect(); }
        }

        public Matrix InMatrix
        {
            get { return this.inMatrix; }
        }

        public Matrix OutMatrix
        {
            get { return this.outMatrix; }
        }

        public bool ForceRedraw
        {
            get { return this.forceRedraw; }
            set { this.forceRedraw = value; }
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Sets the zoom level.
        /// </summary>
        /// <param name="zoomLevel"></param>
        public void SetZoom(float zoomLevel)
        {
            // Any value is stored as given. Zero or a negative zoom yields a singular or mirrored
            // matrix in SetMatrix. OnPaint falls back to a 1.0 pen only when zoom is not positive.
            this.zoom = zoomLevel;

            this.Reset();
            this.forceRedraw = true;
            Invalidate();
        }

        /// <summary>
        /// Sets the zoom level.
        /// </summary>
        /// <param name="zoomRect"></param>
        /// <param name="screenRect"></param>
        public void SetZoom(Rectangle zoomRect, Rectangle screenRect)
        {
            // The region fills the screen. For a 100x100 region on a 400x300 screen, the ratios
            // are 4.0 and 3.0, so the zoom is 3.0.
            float widthRatio = (float)screenRect.Width / (float)zoomRect.Width;
            float heightRatio = (float)screenRect.Height / (float)zoomRect.Height;

            this.SetZoom(Math.Min(widthRatio, heightRatio));
        }

        /// <summary>
        /// Sets the zoom level.
        /// </summary>
        /// <param name="screenRect"></param>
        public void SetZoom(Rectangle screenRect)
        {
            float widthRatio = (float)screenRect.Width / ((float)this.doc.Width + 100.0f);
            float heightRatio = (float)screenRect.Height / ((float)this.doc.Height + 100.0f);

            this.SetZoom(Math.Min(widthRatio, heightRatio));
        }

        /// <summary>
        /// Translates a given rectangle in view coordinates to document coordinates. 
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public Rectangle TranslateIn(Rectangle rect)
        {
            // The location is mapped and the size divided by the zoom.
            Point point = this.Translate(rect.Location, this.inMatrix);
            rect.X = point.X;
            rect.Y = point.Y;
            rect.Width = (int)(rect.Width / this.zoom);
            rect.Height = (int)(rect.Height / this.zoom);

            return rect;
        }

        /// <summary>
        /// Translates a given rectangle in view coordinates to document coordinates. 
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public RectangleF TranslateIn(RectangleF rect)
        {
            PointF point = this.Translate(rect.Location, this.inMatrix);
            rect.X = point.X;
            rect.Y = point.Y;
            rect.Width /= this.zoom;
            rect.Height /= this.zoom;

            return rect;
        }

        /// <summary>
        /// Translates a given point in view coordinates to document coordinates.
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public Point TranslateIn(Point point)
        {
            return this.Translate(point, this.inMatrix);
        }

        /// <summary>
        /// Translates a given point in view coordinates to document coordinates.
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public PointF TranslateIn(PointF point)
        {
            return this.Translate(point, this.inMatrix);
        }

        /// <summary>
        /// Translates a given rectangle in document coordinates to view coordinates.
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public Rectangle TranslateOut(Rectangle rect)
        {
            Point point = this.Translate(rect.Location, this.outMatrix);
            rect.X = point.X;
            rect.Y = point.Y;
            rect.Width = (int)(rect.Width * this.zoom);
            rect.Height = (int)(rect.Height * this.zoom);

            return rect;
        }

        /// <summary>
        /// Translates a given rectangle in document coordinates to view coordinates.
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public RectangleF TranslateOut(RectangleF rect)
        {
            PointF point = this.Translate(rect.Location, this.outMatrix);
            rect.X = point.X;
            rect.Y = point.Y;
            rect.Width *= this.zoom;
            rect.Height *= this.zoom;

            return rect;
        }

        /// <summary>
        /// Translates a given point in document coordinates to view coordinates.
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public Point TranslateOut(Point point)
        {
            return this.Translate(point, this.outMatrix);
        }

        /// <summary>
        /// Translates a given point in document coordinates to view coordinates.
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public PointF TranslateOut(PointF point)
        {
            return this.Translate(point, this.outMatrix);
        }

        /// <summary>
        /// Translates a given pen size given document units to view units.
        /// </summary>
        /// <param name="penSize"></param>
        /// <returns></returns>
        public float TranslateOut(float penSize)
        {
            return penSize * this.zoom;
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// TransformPoints changes the array in place, so the copy back reads the transformed value.
        /// </summary>
        private PointF Translate(PointF point, Matrix matrix)
        {
            PointF[] points = {point};

            matrix.TransformPoints(points);

            point.X = points[0].X;
            point.Y = points[0].Y;

            return point;
        }

        /// <summary>
        /// With integer points, the transform result is rounded to whole pixels, so round trips
        /// through TranslateIn and TranslateOut can drift by a pixel.
        /// </summary>
        private Point Translate(Point point, Matrix matrix)
        {
            Point[] points = {point};

            matrix.TransformPoints(points);

            point.X = points[0].X;
            point.Y = points[0].Y;

            return point;
        }

        /// <summary>
        /// Gets the size of the viewable document space (in view coordinates).
        /// </summary>
        /// <returns></returns>
        private Rectangle GetViewRect()
        {
            // Bounds is in parent coordinates, so X and Y are the control's position, not zero.
            // Only Width and Height matter to callers such as CreateSurface.
            Rectangle view = this.Bounds;
            view.Width -= this.vScrollBar.Visible ? this.vScrollBar.Width : 0; 
            view.Height -= this.hScrollBar.Visible ? this.hScrollBar.Height : 0;
            return view;
        }

        /// <summary>
        /// Sets the document resolution.
        /// </summary>
        /// <param name="s"></param>
        private void SetDocResolution(Size s)
        {
            this.doc.Height = s.Height;
            this.doc.Width = s.Width;
            this.Reset();
        }

        /// <summary>
        /// Resets the viewport.
        /// </summary>
        private void Reset()
        {
            // Order matters. SetOffset reads the scroll bar values after SetScroll updates their
            // range, and SetMatrix needs the new offset.
            this.SetScroll();
            this.SetOffset();
            this.SetMatrix();
        }

        /// <summary>
        /// Sets the maximum, minimum, and change values for the scroll bars.
        /// </summary>
        private void SetScroll()
        {
            // Horizontal Scroll Bar

            this.hScrollBar.Maximum = (int)Math.Ceiling(this.doc.Width * this.zoom / 2.0f);
            // The range is centred on zero, so a scroll value of 0 keeps the page centred. A
            // 1000-wide page at zoom 0.5 gives a range of -250..250.
            this.hScrollBar.Minimum = -(int)Math.Ceiling(this.doc.Width * this.zoom / 2.0f);
            // Both step sizes are fractions of Maximum: 20% and 5%. With Maximum 250, LargeChange
            // is 50 and SmallChange is 12. A small document can truncate SmallChange to 0, which
            // makes the mouse wheel do nothing.
            this.hScrollBar.LargeChange = (int)(this.hScrollBar.Maximum * bigChange);
            this.hScrollBar.SmallChange = (int)(this.hScrollBar.Maximum * smallChange);

            // Vertical Scroll Bar

            this.vScrollBar.Maximum = (int)Math.Ceiling(this.doc.Height * this.zoom / 2.0f);
            this.vScrollBar.Minimum = -(int)Math.Ceiling(this.doc.Height * this.zoom / 2.0f);
            this.vScrollBar.LargeChange = (int)(this.vScrollBar.Maximum * bigChange);
            this.vScrollBar.SmallChange = (int)(this.vScrollBar.Maximum * smallChange);
        }

        /// <summary>
        /// Sets the view offset based on the center of the document rectangle and the view rectangle.
        /// </summary>
        private void SetOffset()
        {
            // View and document mid points

            Point viewCenter = this.GetCenterPoint(this.ClientRectangle);
            // The page is placed so its scaled centre meets the view centre. Scrolling right, a
            // positive value, moves the page left.
            RectangleF docRect = new RectangleF(this.doc.X, this.doc.Y, this.doc.Width, this.doc.Height);

            docRect.Width *= this.zoom;
            docRect.Height *= this.zoom;

            PointF docCenter = this.GetCenterPoint(docRect);

            // Find the difference between the two points and shift the viewport

            this.xOffset = viewCenter.X - docCenter.X;
            this.yOffset = viewCenter.Y - docCenter.Y;

            // Add the scroll bar values

            this.xOffset += -this.hScrollBar.Value;
            this.yOffset += -this.vScrollBar.Value;
        }

        /// <summary>
        /// Sets the view matrix for translating document and view coordinates into each other.
        /// </summary>
        private void SetMatrix()
        {
            // inMatrix is built as translate-after-scale from document to view, then inverted, so
            // it maps view to document. outMatrix is a fresh inverted clone, so it maps document
            // to view. The outMatrix property therefore returns a new object after each Reset.
            this.inMatrix.Reset();
            this.outMatrix.Reset();

            this.inMatrix.Translate(this.xOffset, this.yOffset);
            this.inMatrix.Scale(this.zoom, this.zoom, MatrixOrder.Prepend);
            this.inMatrix.Invert();

            this.outMatrix.Dispose();
            this.outMatrix = this.inMatrix.Clone();
            this.outMatrix.Invert();
        }

        /// <summary>
        /// Gets the center of a rectangle.
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        private Point GetCenterPoint(Rectangle rect)
        {
            Point p = new Point();
            // Averages X with Width rather than taking X plus half of Width. This equals the
            // centre only when X is 0, which holds for doc and for the client rectangle.
            p.X = (rect.X + rect.Width) / 2;
            p.Y = (rect.Y + rect.Height) / 2;

            return p;
        }

        /// <summary>
        /// Gets the center of a rectangle.
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        private PointF GetCenterPoint(RectangleF rect)
        {
            PointF p = new PointF();
            p.X = (rect.X + rect.Width) / 2;
            p.Y = (rect.Y + rect.Height) / 2;

            return p;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Paints the viewport.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {          
            e.Graphics.Clear(Color.FromArgb(201, 211, 226));

            e.Graphics.Transform = this.outMatrix;

            // The pen is 1/zoom in document units, so the page border draws about one screen pixel
            // wide at any zoom.
            float penSize = this.zoom > 0 ? 1.0f / this.zoom : 1.0f;

            RectangleF outLine = new RectangleF(this.doc.X - penSize, this.doc.Y - penSize, 
                this.doc.Width + penSize, this.doc.Height + penSize);

            using (SolidBrush page = new SolidBrush(Color.White))
                e.Graphics.FillRectangle(page,
                    outLine.X, outLine.Y, outLine.Width, outLine.Height);
            
            using (Pen border = new Pen(Color.FromArgb(100, Color.Black), penSize))
                e.Graphics.DrawRectangle(border,
                    outLine.X, outLine.Y, outLine.Width, outLine.Height);
            
            base.OnPaint(e);
        }

        /// <summary>
        /// Handles the vertical scroll bar event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            this.Reset();
            this.forceRedraw = true;
            Invalidate();
        }

        /// <summary>
        /// Handles the horizontal scroll bar event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            this.Reset();
            this.forceRedraw = true;
            Invalidate();
        }

        /// <summary>
        /// Handles when the viewport is resized and resizes the scroll bars.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(EventArgs e)
        {
            // Both bars are placed inside the control's own area and rely on their 17-pixel
            // thickness. The horizontal bar is shortened by the vertical bar's width so they do
            // not overlap in the corner.
            base.OnResize(e);
            this.SuspendLayout();

            ///
            /// vScroll bar must be at right of document view port. Same 
            /// is for the top of hScroll bar.
            ///
            this.hScrollBar.Location = new Point(0, Height - 
                hScrollBar.Height);
            this.hScrollBar.Size = new Size(Width - 
                hScrollBar.Height, 17);

            this.vScrollBar.Location = new Point(Width - 
                this.vScrollBar.Width, 0);
            this.vScrollBar.Size = new Size(17, Height - 
                this.vScrollBar.Width);

            // A resize moves the view centre, so the offset and matrices must be rebuilt.
            this.Reset();

            this.ResumeLayout(false);

            this.forceRedraw = true;
            Invalidate();
        }

        /// <summary>
        /// Handles MouseWheel Events and scrolls the Viewport vertically.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Viewport_MouseWheel(object sender, MouseEventArgs e)
        {
            // One wheel notch is a Delta of 120. For 3 scroll lines and a SmallChange of 12, one
            // notch down moves the bar by 36. The integer division drops partial notches on
            // high-resolution wheels.
            int value = (-e.Delta * SystemInformation.MouseWheelScrollLines / 
                120) * this.vScrollBar.SmallChange;
            // Strict comparisons reject a move that would land exactly on Minimum or Maximum, so
            // the wheel cannot reach either end.
            if ((value + this.vScrollBar.Value < this.vScrollBar.Maximum) && 
                (value + this.vScrollBar.Value > this.vScrollBar.Minimum))
            {
                this.vScrollBar.Value += value;
                this.Reset();
                this.forceRedraw = true;
                Invalidate();
            }
        }

        #endregion
    }
}
