/*
 * Draws and hit-tests a straight line between the first two points of the shape's path, ignoring
 * any further points.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using SelsaRo;

namespace SelsaRo
{
    [Serializable]
    public class ShapeLine : Shape
    {
        public override void Draw(Graphics g)
        {
            if (Path.Points.Count > 1)
            {
                g.DrawLine(this.LineColor.GetPen(Bounds, this.LineSettings.Width), Path.Points[0].Point, Path.Points[1].Point);
            }
        }
        public override void  DrawGhost(Graphics g)
        {
            if (Path.Points.Count > 1)
            {
                Pen pen = new Pen(Color.Black, 1);
                pen.DashStyle = DashStyle.Dash;
                g.DrawLine(pen, Path.Points[0].Point, Path.Points[1].Point);
                pen.Dispose();
            }
        }
        /// <summary>
        /// Expects at least two path points. Only the outline is tested, with the pen widened to at
        /// least 5 so thin lines stay clickable; a width of 2 gives a 5-wide band, while a width of
        /// 8 stays 8.
        /// </summary>
        public override bool HitTest(Graphics g, PointF p)
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddLine(Path.Points[0].Point, Path.Points[1].Point);
            //Use line drawing width, at least 5, to get hittable outline
            Pen pen = this.LineColor.GetPen(Bounds, Math.Max(LineSettings.Width,5));
            bool hit = gp.IsOutlineVisible(p, pen);
            pen.Dispose();
            gp.Dispose();
            return hit;
        }
    }
}
