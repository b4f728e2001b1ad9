using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;

namespace SelsaRo
{
    /// <summary>
    /// Base class for every drawable shape. Each concrete shape must be listed in an XmlInclude
    /// attribute here, or the XmlSerializer cannot write or read it through a Shape reference.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(ShapeIsoscelesTriangle))]
    [XmlInclude(typeof(ShapeRectangle))]
    [XmlInclude(typeof(ShapeSelect))]
    [XmlInclude(typeof(ShapeBezier))]
    [XmlInclude(typeof(ShapeShadow))]
    [XmlInclude(typeof(ShapeSpray))]
    [XmlInclude(typeof(ShapeFivePtStar))]
    [XmlInclude(typeof(ShapeSixPtStar))]
    [XmlInclude(typeof(ShapeHexagon))]
    [XmlInclude(typeof(ShapePentagon))]
    [XmlInclude(typeof(ShapeLine))]
    [XmlInclude(typeof(ShapeRightTriangle))]
    [XmlInclude(typeof(ShapeOctagon))]
    [XmlInclude(typeof(ShapeParallelogram))]
    [XmlInclude(typeof(ShapeTrapezoid))]
    [XmlInclude(typeof(ShapeEllipse))]
    [XmlInclude(typeof(ShapeFreeHand))]
    [XmlInclude(typeof(ShapeText))]
    public class Shape : XObject
    {
        #region Private Fields
        /// <summary>
        /// The path points define the shape; Bounds, Move, Resize, flips and hit tests all work on
        /// them.
        /// </summary>
        ObjectPath path = new ObjectPath();
        XColor lineColor = new XColor();
        XColor fillColor = new XColor();
        string text = string.Empty;
        XFont textFont = new XFont("Arial", 8.5f);
        bool stretchText = true;
        PointF controlPoint = new PointF();
        LineOptions lineOpts = new LineOptions();
        #endregion
        #region Public Properties
        [XmlElement]
        public ObjectPath Path
        {
            get{return path;}
            set{path = value;}
        }
        [XmlElement]
        public XColor LineColor
        {
            get{return lineColor;}
            set{lineColor = value;}
        }
        [XmlElement]
        public XColor FillColor
        {
            get{return fillColor;}
            set{fillColor = value;}
        }
        [XmlElement]
        public string Text
        {
            get{return text;}
            set{text = value;}
        }
        [XmlElement]
        public XFont TextFont
        {
            get{return textFont;}
            set{textFont = value;}
        }
        [XmlElement]
        public bool StretchText
        {
            get{return stretchText;}
            set{stretchText = value;}
        }
        [XmlElement]
        public PointF ControlPoint
        {
            get{return controlPoint;}
            set{controlPoint = value;}
        }
        [XmlElement]
        public LineOptions LineSettings
        {
            get{return lineOpts;}
            set{lineOpts = value;}
        }
        /// <summary>
        /// Calculates the bounding rectangle on the fly.
        /// </summary>
        [XmlIgnore]
        public override RectangleF Bounds
        {
            get{return GetBounds();}
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Draws the control points of this shape.
        /// </summary>
        /// <param name="g">Graphics Object</param>
        public virtual void DrawControlPoints(Graphics g)
        {
            // Element 0 of the transform is the X scale, used as the zoom so handles keep a fixed
            // screen size. This assumes no rotation in the view transform and a non-zero scale.
            float zoom = g.Transform.Elements[0];            
            // An 8 by 8 pixel circle centred on the control point at any zoom. At zoom 2 it is 4
            // units wide, from X-2 to X+2.
            RectangleF rect = new RectangleF(controlPoint.X - 4 / zoom, controlPoint.Y - 4 / zoom, 8 / zoom, 8 / zoom);
            Pen pen = new Pen(Color.Black, 1 / zoom);
            Brush brush = new SolidBrush(Color.White);
            g.FillEllipse(brush, rect);
            g.DrawEllipse(pen, rect.X, rect.Y, rect.Width, rect.Height);
            pen.Dispose();
            brush.Dispose();
        }
        /// <summary>
        /// Draws one square marker per path point, red when the point is in selMarkers. A null
        /// selMarkers draws every marker unselected.
        /// </summary>
        public override void DrawPathMarkers(Graphics g, List<PathPoint> selMarkers)
        {
            for (int i = 0; i < path.Points.Count; i++)
            {
                bool isSelected = false;
                if (selMarkers != null)
                {
                    // IndexOf uses reference equality on PathPoint, so the list must hold the same
                    // instances as the path, not copies.
                    isSelected = (selMarkers.IndexOf(path.Points[i])) >= 0;
                }
                DrawMarker(g, path.Points[i].Point, isSelected);
            }
        }
        /// <summary>
        /// Draws the marker of individual points on all shapes.
        /// Red indicates it's selected. Gray is the default color.
        /// Shapes containg Control Bezier Points, override this method to draw those.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="pt"></param>
        private void DrawMarker(Graphics g, PointF pt, bool isSelected)
        {
            float zoom = g.Transform.Elements[0];
            // A 7 pixel square centred on the point. It must match the hit rectangle in
            // HitTestPathMarkers so a click lands on what is drawn.
            RectangleF rect = new RectangleF(pt.X - 3.5F/zoom, pt.Y - 3.5F/zoom, 7/zoom, 7/zoom);
            Pen pen = new Pen(Color.Black, 1 / zoom);
            Brush brush = null;
            if (isSelected)
            {
                brush = new SolidBrush(Color.Red);
            }
            else
            {
                brush = new SolidBrush(Color.Gray);
            }
            g.FillRectangle(brush, rect);
            g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
            pen.Dispose();
            brush.Dispose();
        }
        #endregion
        #region Protected Methods
        /// <summary>
        /// The outline of a star inscribed in b, starting at the top: its vertices alternate
        /// between the ellipse of b and one the inner fraction of its size. Repeating the first
        /// point closes the outline, so DrawPath draws the final edge.
        /// </summary>
        protected static PointF[] StarPoints(RectangleF b, int points, float inner)
        {
            PointF[] pts = new PointF[points * 2 + 1];
            for (int i = 0; i < points * 2; i++)
            {
                float r = (i % 2 == 0) ? 0.5f : inner / 2;
                double a = -Math.PI / 2 + i * Math.PI / points;
                pts[i] = new PointF(b.Left + b.Width / 2 + b.Width * r * (float)Math.Cos(a),
                    b.Top + b.Height / 2 + b.Height * r * (float)Math.Sin(a));
            }
            pts[points * 2] = pts[0];
            return pts;
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Axis-aligned box over the anchor points only. ControlA and ControlB are ignored, so
        /// curve bulges can extend past it. An empty path gives an empty rectangle at the origin.
        /// </summary>
        private RectangleF GetBounds()
        {
            RectangleF r = new RectangleF();
            if(path.Points.Count>0)
            {
                // Both corners start from real points, so the min/max loop is correct even when
                // every coordinate is negative.
                PointF p1 = new PointF(path.Points[0].Point.X, path.Points[0].Point.Y);
                PointF p2 = new PointF(
                path.Points[path.Points.Count - 1].Point.X,
                path.Points[path.Points.Count - 1].Point.Y
                );
                foreach (PathPoint pp in path.Points)
                {
                    if (pp.Point.X < p1.X)
                    {
                        p1.X = pp.Point.X;
                    }
                    if (pp.Point.Y < p1.Y)
                    {
                        p1.Y = pp.Point.Y;
                    }
                    if (pp.Point.X > p2.X)
                    {
                        p2.X = pp.Point.X;
                    }
                    if (pp.Point.Y > p2.Y)
                    {
                        p2.Y = pp.Point.Y;
                    }
                }
                r.X = p1.X;
                r.Y = p1.Y;
                r.Width = p2.X - p1.X;
                r.Height = p2.Y - p1.Y;
            }
            return r;
        }
        /// <summary>
        /// Used only when drawing FreeForm shapes, like ShapeFreeHand and ShapeBezier.
        /// </summary>
        /// <param name="p">Point to append</param>
        /// <param name="replace">True indicates it replaces on the spot mode</param>
        public void AppendPoint(PointF p, bool replace)
        {
            if (replace)
            {
                // With one point or none, replace still adds a point. This lets a drag grow the
                // path to two points before later calls overwrite the last one.
                if (path.Points.Count > 1)
                {
                    // The controls are reset to the point, which makes the last segment straight
                    // again.
                    path.Points[path.Points.Count - 1].Point = p;
                    path.Points[path.Points.Count - 1].ControlA = p;
                    path.Points[path.Points.Count - 1].ControlB = p;
                }
                else
                {
                    path.Points.Add(new PathPoint(p));
                }
            }
            else
            {
                path.Points.Add(new PathPoint(p));
            }
        }
        /// <summary>
        /// Moves the whole path by a small amount. 
        /// Translate function on the graphics object is quick but lazy performance wise.
        /// It changes the transformation matrix without accumulating the moves.
        /// </summary>
        /// <param name="amount">Amount to move</param>
        public override void Move(PointF amount)
        {
            for (int i = 0; i < path.Points.Count; i++)
            {
                MovePoint(path.Points[i], amount);
            }
        }
        /// <summary>
        /// Used when manipulating a single path point
        /// </summary>
        /// <param name="amount">Amount to move</param>
        /// <param name="marker">Point on the path that will be effected</param>
        public virtual void MoveMarker(PointF amount, PathPoint marker)
        {
            if (marker != null)
            {
                MovePoint(marker, amount);
            }
        }
        /// <summary>
        /// Moves a pathpoint by a small amount
        /// Updates the locations of the point and it's associated control points.
        /// </summary>
        /// <param name="pathPoint">PathPoint to move</param>
        /// <param name="amount">Amount to move</param>
        private void MovePoint(PathPoint pathPoint, PointF amount)
        {
            // PointF is a struct, so each value is copied, changed and written back; changing the
            // copy alone would have no effect.
            PointF tp = pathPoint.Point;
            PointF ta = pathPoint.ControlA;
            PointF tb = pathPoint.ControlB;
            tp.X += amount.X;
            tp.Y += amount.Y;
            ta.X += amount.X;
            ta.Y += amount.Y;
            tb.X += amount.X;
            tb.Y += amount.Y;
            pathPoint.Point = tp;
            pathPoint.ControlA = ta;
            pathPoint.ControlB = tb;
        }
        /// <summary>
        /// Resize the shape in the given direction by the given amount
        /// ONLY WORKS ON SHAPES THAT ARE DRAWN BY USIING TWO POINTS
        /// i.e Shapes with only two points in their paths
        /// </summary>
        /// <param name="direction">Direction to resize to</param>
        public override void Resize(SizeDirection direction, PointF amount)
        {
            // Resize only acts on two-point paths. Points[0] is taken as the top-left and
            // Points[1] as the bottom-right, so edges map to those points. For any other count the
            // call does nothing.
            if (path.Points.Count == 2)
            {
                switch (direction)
                {
                    case SizeDirection.East:
                        MovePoint(path.Points[1], new PointF(amount.X, 0));
                        break;
                    case SizeDirection.North:
                        MovePoint(path.Points[0], new PointF(0, amount.Y));
                        break;
                    case SizeDirection.NorthEast:
                        // NorthEast moves the top edge through point 0 and the right edge through
                        // point 1.
                        MovePoint(path.Points[0], new PointF(0, amount.Y));
                        MovePoint(path.Points[1], new PointF(amount.X, 0));
                        break;
                    case SizeDirection.NorthWest:
                        MovePoint(path.Points[0], new PointF(amount.X, amount.Y));
                        break;
                    case SizeDirection.South:
                        MovePoint(path.Points[1], new PointF(0, amount.Y));
                        break;
                    case SizeDirection.SouthEast:
                        MovePoint(path.Points[1], new PointF(amount.X, amount.Y));
                        break;
                    case SizeDirection.SouthWest:
                        // SouthWest moves the left edge through point 0 and the bottom edge
                        // through point 1.
                        MovePoint(path.Points[0], new PointF(amount.X, 0));
                        MovePoint(path.Points[1], new PointF(0, amount.Y));
                        break;
                    case SizeDirection.West:
                        MovePoint(path.Points[0], new PointF(amount.X, 0));
                        break;
                }
            }
        }
        /// <summary>
        /// Check if all points in the path are within a given rectangle
        /// </summary>
        /// <param name="g">Graphic object used for Check if points are visible</param>
        /// <param name="r">Rectangle to check against</param>
        /// <returns>True if all points are within the given rectangle</returns>
        public override bool HitTest(Graphics g, RectangleF r)
        {
            // The count starts at -1 so an empty path (count 0) never matches and returns false.
            // Every point must lie inside r for a hit.
            int pointCount = -1;
            GraphicsPath gp = new GraphicsPath();
            gp.AddRectangle(r);
            for (int i = 0; i < path.Points.Count; i++)
            {
                // Visibility is tested in g's coordinate space, so the current transform and clip
                // affect the result.
                if (gp.IsVisible(path.Points[i].Point,g))
                {
                    if (pointCount == -1)
                    {
                        pointCount = 1; 
                    }
                    else
                    {
                        pointCount++; 
                    }
                }
            }
            gp.Dispose();
            if (pointCount == path.Points.Count)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Returns the handle that is hit depending on the point given
        /// </summary>
        /// <param name="p">Point to check</param>
        /// <returns>Handle that is isNearsed, or -1 if there is none</returns>
        public override int HitTestPathMarkers(System.Drawing.Graphics g, PointF p)
        {
            // The hit boxes use the same 7 pixel zoom-scaled squares as DrawMarker. The lowest
            // index wins when markers overlap.
            float zoom = g.Transform.Elements[0];
            PointF[] pts = path.GetPoints();
            GraphicsPath gp = new GraphicsPath();
            for (int i = 0; i < pts.Length; i++)
            {
                RectangleF rect = new RectangleF(pts[i].X - 3.5F / zoom, pts[i].Y - 3.5F / zoom, 7 / zoom, 7 / zoom);
                gp.AddRectangle(rect);
                if (gp.IsVisible(p))
                {
                    return i;
                }
                // ClearMarkers does not remove figures, so each rectangle stays in gp. A point
                // inside an earlier, already-missed square cannot match later, so the result is
                // still the first hit index.
                gp.ClearMarkers();
            }
            return -1;
        }
        /// <summary>
        /// Flips the shape horizontally at the given offset value
        /// </summary>
        /// <param name="offset">Offset to flip at</param>
        /// <remarks>When flipping, the shape is moved after flip by the amount calculated using the offset value. This is because,
        /// the shape gets flipped around origin (0-0) and moves to right while facing left and down while facing down. This is taken
        /// care of by moving the shape backwards by the amount it moved. However, wide shapes that are not perfectly symmetrical end
        /// up having unexpected locations.</remarks>
        public override void FlipHoriz(float offset)
        {
            // Mirror across the Y axis (x becomes -x), then shift by offset. A point at x maps to
            // offset - x, so offset equal to left + right keeps the shape in place.
            Matrix m = new Matrix(-1, 0, 0, 1, 0, 0);
            m.Translate(offset, 0, MatrixOrder.Append);
            TransformPoints(m);
        }
        /// <summary>
        /// Flips the shape vertically at the given offset value
        /// </summary>
        /// <param name="offset">Offset to flip at</param>
        public override void FlipVert(float offset)
        {
            // Same as FlipHoriz on the Y axis: y maps to offset - y.
            Matrix m = new Matrix(1, 0, 0, -1, 0, 0);
            m.Translate(0, offset, MatrixOrder.Append);
            TransformPoints(m);
        }
        /// <summary>
        /// Transforms the points of the shape by the given Matrix and updates the new values back to 
        /// all points.
        /// Mainly used for flipping
        /// </summary>
        /// <param name="m">Transformation Matrix</param>
        private void TransformPoints(Matrix m)
        {
            // Control points are transformed with their anchor so curve tangents mirror correctly.
            for (int i = 0; i < this.Path.Points.Count; i++)
            {
                PointF[] pf = new PointF[] {this.Path.Points[i].Point, 
                    this.Path.Points[i].ControlA, 
                    this.Path.Points[i].ControlB};
                m.TransformPoints(pf);
                this.Path.Points[i].Point = pf[0];
                this.Path.Points[i].ControlA = pf[1];
                this.Path.Points[i].ControlB = pf[2];
            }
        }
        #endregion
    }
}
