/*
 * Draws, ghosts and hit-tests an ellipse inscribed in the bounding box of the shape's path points.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SelsaRo
{
    [Serializable]
    public class ShapeEllipse : Shape
    {
        public override void Draw(Graphics g)
        {
            g.FillEllipse(this.FillColor.GetBrush(Bounds), Bounds);
            g.DrawEllipse(this.LineColor.GetPen(Bounds, LineSettings.Width), Bounds);
        }
        public override void DrawGhost(Graphics g)
        {
            Pen pen = new Pen(Color.Black, 1);
            pen.DashStyle = DashStyle.Dash; 
            g.DrawEllipse(pen, Bounds);
        }
        /// <summary>
        /// Bounds is recomputed from the path points on each access; the point hits if it is inside
        /// the ellipse or on its outline at the configured line width.
        /// </summary>
        public override bool HitTest(Graphics g, PointF p)
        {
            GraphicsPath gp = new GraphicsPath();
            RectangleF rect = this.Bounds;
            gp.AddEllipse(rect);
            if (gp.IsVisible(p))
            {
                return true;
            }
            else if(gp.IsOutlineVisible(p, this.LineColor.GetPen(Bounds, LineSettings.Width)))
            {
                return true;
            }
            return false;
        }
    }
}
