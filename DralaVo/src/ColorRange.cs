namespace DralaVo
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// Strip that edits one channel of BaseColor. It shows that channel running from 0 to 255 with
    /// the other channels held, and a marker at Value; clicking or dragging sets Value and raises
    /// ColorChanged. Setting Value or BaseColor in code raises nothing.
    /// </summary>
    public class ColorRange : Control
    {
        private Color baseColor = Color.White;
        private ColorRangeType type = ColorRangeType.R;

        public ColorRange()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// Occurs when the user sets the value
        /// </summary>
        public event EventHandler ColorChanged;

        public Color BaseColor
        {
            get
            {
                return this.baseColor;
            }
            set
            {
                this.baseColor = value;
                this.Invalidate();
            }
        }

        public ColorRangeType Type
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// The channel of BaseColor that Type names, 0 to 255.
        /// </summary>
        public int Value
        {
            get
            {
                switch (this.type)
                {
                    case ColorRangeType.A: return this.baseColor.A;
                    case ColorRangeType.R: return this.baseColor.R;
                    case ColorRangeType.G: return this.baseColor.G;
                    default: return this.baseColor.B;
                }
            }
            set
            {
                this.BaseColor = this.WithChannel(Math.Max(0, Math.Min(255, value)));
            }
        }

        private Color WithChannel(int v)
        {
            Color c = this.baseColor;
            switch (this.type)
            {
                case ColorRangeType.A: return Color.FromArgb(v, c.R, c.G, c.B);
                case ColorRangeType.R: return Color.FromArgb(c.A, v, c.G, c.B);
                case ColorRangeType.G: return Color.FromArgb(c.A, c.R, v, c.B);
                default: return Color.FromArgb(c.A, c.R, c.G, v);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                this.Capture = true;
                this.SetValueAt(e.X);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
            {
                this.SetValueAt(e.X);
            }
        }

        /// <summary>
        /// The left edge is 0 and the right edge 255.
        /// </summary>
        private void SetValueAt(int x)
        {
            this.Value = (int)Math.Round(255.0 * x / Math.Max(1, this.Width - 1));
            if (this.ColorChanged != null)
            {
                this.ColorChanged(this, EventArgs.Empty);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = this.ClientRectangle;
            if (r.Width <= 0 || r.Height <= 0)
            {
                return;
            }

            // The checkerboard shows through the translucent end of an alpha strip.
            e.Graphics.FillRectangle(new HatchBrush(HatchStyle.LargeCheckerBoard, Color.LightGray, Color.DarkGray), r);
            using (LinearGradientBrush b = new LinearGradientBrush(r, this.WithChannel(0), this.WithChannel(255), LinearGradientMode.Horizontal))
            {
                e.Graphics.FillRectangle(b, r);
            }

            int x = this.Value * (r.Width - 1) / 255;
            e.Graphics.FillRectangle(Brushes.White, x - 2, 0, 5, r.Height);
            e.Graphics.DrawRectangle(Pens.Black, x - 2, 0, 4, r.Height - 1);
        }
    }
}
