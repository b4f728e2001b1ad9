/*
 * Draws, ghosts and hit-tests an axis-aligned rectangle spanning the bounding box of the path
 * points, and can turn itself into an editable ShapeBezier.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using SelsaRo;

namespace SelsaRo
{
    [Serializable]
    public class ShapeRectangle : Shape
    {
        public override void Draw(Graphics g)
        {
            g.FillRectangle(this.FillColor.GetBrush(Bounds), Bounds);
            g.DrawRectangle(this.LineColor.GetPen(Bounds, LineSettings.Width), Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);
        }
        public override void DrawGhost(Graphics g)
        {
            Pen pen = new Pen(Color.Black, 1);
            pen.DashStyle = DashStyle.Dash;
            g.DrawRectangle(pen, Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);
        }
        public override bool HitTest(Graphics g, PointF p)
        {
            GraphicsPath gp = new GraphicsPath();
            RectangleF rect = this.Bounds;
            gp.AddRectangle(rect);
            if (gp.IsVisible(p))
            {
                return true;
            }
            else if (gp.IsOutlineVisible(p, this.LineColor.GetPen(Bounds, LineSettings.Width)))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Replaces this shape's points with the rectangle's corners and returns a ShapeBezier that
        /// takes over the path, colors, line settings, motions, name and type.
        /// </summary>
        public override ShapeBezier ConvertToPath()
        {
            //Create Graphics Path from rect and get it's points
            GraphicsPath gp = new GraphicsPath();
            // Bounds is read before the points are cleared, because it is derived from them and
            // would be empty afterwards.
            gp.AddRectangle(Bounds);
            //Clear current path points
            this.Path.Points.Clear();
            for (int j = 0; j < gp.PathPoints.Length; j++)
            {
                // Each corner gets its control points on the corner itself, so every edge stays
                // straight.
                PathPoint pp = new PathPoint(gp.PathPoints[j]);
                this.Path.Points.Add(pp);
            }
            ShapeBezier temp = new ShapeBezier();
            temp.ControlPoint = this.ControlPoint;
            temp.FillColor = FillColor;
            temp.LineColor = LineColor;
            temp.LineSettings = LineSettings;
            temp.Motions = Motions;
            temp.Name = Name;
            temp.Type = Type;
            temp.Path = Path;
            return temp;
        }
    }
}
