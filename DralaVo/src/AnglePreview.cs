namespace DralaVo
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing.Drawing2D;

    /// <summary>
    /// Shows the preview of the gradient brush and lets the user
    /// chages its angle by dragging the angle arrow.
    /// </summary>
    public class AnglePreview : UserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Starts at 1 by 1 so DrawGradient has a target before the first resize.
        /// </summary>
        private Bitmap memBmp = new Bitmap(1, 1);
        private ColorBlend gradient;
        private float angle;
        /// <summary>
        /// True from mouse down until mouse up or leave; only then does moving the mouse change the
        /// angle.
        /// </summary>
        private bool capturing;

        /// <summary>
        /// Initializes a new AnglePreview user control
        /// </summary>
        public AnglePreview()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the colors and positions of the gradient
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ColorBlend Gradient
        {
            get
            {
                return this.gradient;
            }
            set
            {
                this.gradient = value;
                this.DrawGradient();
                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the angle of the gradient brush
        /// </summary>
        public float Angle
        {
            get
            {
                return this.angle;
            }
            set
            {
                this.angle = value;
                this.DrawGradient();
                this.Invalidate();
            }
        }

        /// <summary>
        /// New paint event
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The gradient is cached in memBmp; the arrow is drawn on top at every paint.
            e.Graphics.DrawImage(this.memBmp, 0, 0);
            this.DrawAngle(e.Graphics);
        }

        /// <summary>
        /// Mouse dow event, captures a value for the angle
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            this.capturing = true;
            // A plain click sets the angle at once, without needing a move.
            this.angle = this.GetAngle(this.GetCenterPoint(), e.Location);

            this.DrawGradient();
            this.Invalidate();
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Mouse move event, recaptures the angle if the mouse is moved
        /// while the mouse button is pressed
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (this.capturing)
            {
                this.angle = this.GetAngle(this.GetCenterPoint(), e.Location);
                this.DrawGradient();
                this.Invalidate();
            }

            base.OnMouseMove(e);
        }

        /// <summary>
        /// Mouse up event, captures the final angle location
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            this.capturing = false;
            this.angle = this.GetAngle(this.GetCenterPoint(), e.Location);

            this.DrawGradient();
            this.Invalidate();
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Mouse left event
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnMouseLeave(EventArgs e)
        {
            // Ends the drag, so later moves change nothing until the next mouse down.
            this.capturing = false;
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// Resize event
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnResize(EventArgs e)
        {
            // The bitmap is rebuilt at the new size before the base handler runs.
            this.CreateBitmap(this.Size);
            this.DrawGradient();

            base.OnResize(e);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Generates a new double buffered bitmap
        /// </summary>
        /// <param name="s">Size of the bitmap</param>
        private void CreateBitmap(Size s)
        {
            if (this.memBmp != null)
            {
                this.memBmp.Dispose();
                this.memBmp = null;
            }

            // With zero width or height memBmp stays null, and DrawGradient draws nothing.
            if (s.Height > 0 && s.Width > 0)
            {
                this.memBmp = new Bitmap(s.Width, s.Height);
            }
        }

        /// <summary>
        /// Draws the preview
        /// </summary>
        private void DrawGradient()
        {
            if (this.memBmp != null)
            {
                Graphics g = Graphics.FromImage(this.memBmp);
                g.Clear(Color.Transparent);

                // Checkerboard under the gradient so transparent gradient colours show through.
                using (HatchBrush checker = new HatchBrush(HatchStyle.LargeCheckerBoard, Color.LightGray, Color.DarkGray))
                    g.FillRectangle(checker, 0, 0, this.memBmp.Width, this.memBmp.Height);

                // Both end colours are transparent; a gradient with fewer than two colours leaves
                // the brush clear, so only the checkerboard shows. The angle is in degrees,
                // clockwise.
                LinearGradientBrush b = new LinearGradientBrush(new Rectangle(0, 0, this.memBmp.Width, this.memBmp.Height), Color.Transparent, Color.Transparent, this.angle);

                if (this.gradient != null && this.gradient.Colors.Length > 1)
                {
                    b.InterpolationColors = this.gradient;
                }

                g.FillRectangle(b, new Rectangle(0, 0, this.memBmp.Width, this.memBmp.Height));
                b.Dispose();
                g.Dispose();
            }
        }

        /// <summary>
        /// Gets the center point of the control
        /// </summary>
        /// <returns>Center point</returns>
        private PointF GetCenterPoint()
        {
            // Integer halves: 105 by 94 gives (52, 47).
            return new PointF(this.memBmp.Width / 2, this.memBmp.Height / 2);
        }

        /// <summary>
        /// Draws the angle arrow in the preview
        /// </summary>
        /// <param name="g">Target graphics device</param>
        private void DrawAngle(Graphics g)
        {
            Pen p = new Pen(Color.Black, 2F);
            Pen wp = new Pen(Color.White, 1.75F);

            p.EndCap = LineCap.ArrowAnchor;
            wp.EndCap = LineCap.ArrowAnchor;

            g.CompositingQuality = CompositingQuality.HighQuality;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            PointF center = this.GetCenterPoint();
            // The arrow length is the smaller half side, so the tip stays inside the control.
            PointF anglePoint = this.GetAnglePoints(center, this.GetRectRadius(this.ClientRectangle), this.angle);
            // Black is drawn first and the narrower white line over it, leaving a thin dark edge
            // visible on light and dark colours alike.
            g.DrawLine(p, center, anglePoint);
            g.DrawLine(wp, center, anglePoint);
            p.Dispose();
            wp.Dispose();
        }

        /// <summary>
        /// Gets the angle between two points
        /// </summary>
        /// <param name="p1">First point</param>
        /// <param name="p2">Second Point</param>
        /// <returns>Angle beween the points, from 0 to 360 degrees</returns>
        private float GetAngle(PointF p1, PointF p2)
        {
           // Screen Y grows downward, so angles rise clockwise, the same way as the brush angle.
           float dx = p2.X - p1.X;
           float dy = p2.Y - p1.Y;

           float a = (float)(Math.Atan2(dy, dx) * 180 / Math.PI);
           if (a < 0)
           {
              // Atan2 gives -180 to 180; negatives become 360 + a, so -90 gives 270 and the result
              // lies in [0, 360).
              a = 270F + (90F - Math.Abs(a));
           }

           return a;
        }

        /// <summary>
        /// Gets a point in the edge of a circle at a certain angle and radius
        /// </summary>
        /// <param name="center">Circle center point</param>
        /// <param name="radius">Circle radius</param>
        /// <param name="angle">Circle angle</param>
        /// <returns>Circle edge based on angle</returns>
        private PointF GetAnglePoints(PointF center, float radius, float angle)
        {
            // Degrees to radians; 90 points straight down because Y grows downward.
            float xpos = (float)Math.Cos(Math.PI * 2 * angle / 360) * radius + center.X;
            float ypos = (float)Math.Sin(Math.PI * 2 * angle / 360) * radius + center.Y;
            return new PointF(xpos, ypos);
        }

        /// <summary>
        /// Gets the largest radius of the largest area of the rectangle
        /// </summary>
        /// <param name="rect">Target rectangle</param>
        /// <returns>Inscribed Radius</returns>
        private float GetRectRadius(Rectangle rect)
        {
            // Half of the shorter side, using integer halves: 105 by 94 gives 47.
            if (rect.Width / 2 > rect.Height / 2)
            {
                return rect.Height / 2;
            }

            return rect.Width / 2;
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // AnglePreview
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "AnglePreview";
            this.Size = new System.Drawing.Size(105, 94);
            this.ResumeLayout(false);
        }
    }
}
