/*
 * Keeps one HsvColor and paints a cached wheel bitmap with a ring marker on it. Left-button
 * presses and drags become a new hue and saturation. The bitmap is built lazily in OnPaint at the
 * current size and dropped in OnResize, so the next paint rebuilds it. Setting HsvColor in code
 * only repaints; ColorChanged is raised only from PickAt.
 */
namespace DralaVo
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Hue and saturation wheel: the angle around the centre is the hue, the distance from it the
    /// saturation. Clicking or dragging picks a colour with the current value and alpha and raises
    /// ColorChanged.
    /// </summary>
    public class ColorWheel : Control
    {
        private HsvColor hsvColor = HsvColor.FromColor(Color.White);
        private Bitmap wheel;

        public ColorWheel()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// Occurs when the user picks a colour
        /// </summary>
        public event EventHandler ColorChanged;

        public HsvColor HsvColor
        {
            get
            {
                return this.hsvColor;
            }
            set
            {
                this.hsvColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Half the shorter side less one pixel: a 100 by 80 control gives 39.
        /// </summary>
        private float Radius
        {
            get { return Math.Min(this.Width, this.Height) / 2f - 1; }
        }

        private PointF Center
        {
            get { return new PointF(this.Width / 2f, this.Height / 2f); }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                // Capture keeps move events coming while a drag leaves the control, where PickAt
                // clamps to the rim.
                this.Capture = true;
                this.PickAt(e.Location);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
            {
                this.PickAt(e.Location);
            }
        }

        /// <summary>
        /// Picks the hue and saturation under a point; points outside the wheel take its edge.
        /// </summary>
        private void PickAt(Point p)
        {
            double dx = p.X - this.Center.X;
            double dy = p.Y - this.Center.Y;
            // Screen y grows downward, so hue runs clockwise: right of centre gives 0, below gives
            // 90, and above gives -90, which becomes 270.
            double hue = Math.Atan2(dy, dx) * 180 / Math.PI;
            if (hue < 0)
            {
                hue += 360;
            }

            // Distance over radius, capped at 1; with radius 39, a point 20 pixels out gives about
            // 0.51.
            double saturation = Math.Min(1, Math.Sqrt(dx * dx + dy * dy) / this.Radius);
            // Alpha and value carry over from the previous colour; only hue and saturation come
            // from the point.
            this.hsvColor = new HsvColor(this.hsvColor.Alpha, hue, saturation, this.hsvColor.Value);
            this.Invalidate();

            if (this.ColorChanged != null)
            {
                this.ColorChanged(this, EventArgs.Empty);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            if (this.wheel != null)
            {
                // The cached bitmap has the old size; it is freed here and rebuilt by the next
                // paint.
                this.wheel.Dispose();
                this.wheel = null;
            }

            base.OnResize(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // A control 2 pixels or less on its shorter side gets no wheel and no marker.
            if (this.Radius <= 0)
            {
                return;
            }

            if (this.wheel == null)
            {
                this.wheel = this.DrawWheel();
            }

            e.Graphics.DrawImageUnscaled(this.wheel, 0, 0);

            // The marker inverts PickAt with the same clockwise angle, putting saturation 1 on the
            // rim; value does not move it.
            double angle = this.hsvColor.Hue * Math.PI / 180;
            float distance = (float)this.hsvColor.Saturation * this.Radius;
            float x = this.Center.X + (float)Math.Cos(angle) * distance;
            float y = this.Center.Y + (float)Math.Sin(angle) * distance;
            // A black ring inside a white one stays visible on both light and dark parts of the
            // wheel.
            e.Graphics.DrawEllipse(Pens.Black, x - 3, y - 3, 6, 6);
            e.Graphics.DrawEllipse(Pens.White, x - 4, y - 4, 8, 8);
        }

        /// <summary>
        /// Paints every pixel inside the radius with its full-value colour.
        /// </summary>
        private Bitmap DrawWheel()
        {
            // Pixels beyond the radius are never set, so the corners keep the new bitmap's initial
            // content.
            Bitmap bmp = new Bitmap(this.Width, this.Height);
            float radius = this.Radius;

            for (int y = 0; y < bmp.Height; y++)
            {
                for (int x = 0; x < bmp.Width; x++)
                {
                    double dx = x - this.Center.X;
                    double dy = y - this.Center.Y;
                    double distance = Math.Sqrt(dx * dx + dy * dy);
                    if (distance <= radius)
                    {
                        double hue = Math.Atan2(dy, dx) * 180 / Math.PI;
                        // Each pixel gets value 1 and alpha 255, so the wheel shows full
                        // brightness whatever the current value.
                        bmp.SetPixel(x, y, new HsvColor(255, hue < 0 ? hue + 360 : hue, distance / radius, 1).ToColor());
                    }
                }
            }

            return bmp;
        }
    }
}
