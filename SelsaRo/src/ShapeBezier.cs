using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using SelsaRo;

namespace SelsaRo
{
    /// <summary>
    /// A path of cubic Bezier segments. Segment i runs from Points[i] through Points[i].ControlB
    /// and Points[i+1].ControlA to Points[i+1].
    /// </summary>
    [Serializable]
    public class ShapeBezier : Shape
    {
        #region Public Methods
        #region Draw Methods
        public override void Draw(Graphics g)
        {
            if (Path.Points.Count > 1)
            {
                GraphicsPath gp = new GraphicsPath();
                gp.AddBeziers(Path.GetBezierPoints());
                Pen pen = this.LineColor.GetPen(Bounds, LineSettings.Width);

                // The fill comes before the stroke so the outline stays visible on top.
                g.FillPath(this.FillColor.GetBrush(Bounds), gp);
                g.DrawPath(pen, gp);
            }
        }
        public override void DrawGhost(Graphics g)
        {
            //Check if there are any point in the path
            if (Path.Points.Count > 1)
            {
                GraphicsPath gp = new GraphicsPath();
                gp.AddBeziers(Path.GetBezierPoints());
                Pen pen = new Pen(Color.Black, 1);
                pen.DashStyle = DashStyle.Dash;
                g.DrawPath(pen, gp);
            }
        }
        #endregion
        /// <summary>
        /// Tests whether the point lies inside the shape or on its outline.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="p"></param>
        public override bool HitTest(Graphics g, PointF p)
        {
            // Like Draw, a path of fewer than two points has nothing to hit.
            if (Path.Points.Count < 2) return false;
            GraphicsPath gp = new GraphicsPath();
            gp.AddBeziers(this.Path.GetBezierPoints());
            if (gp.IsVisible(p))
            {
                return true;
            }
            else if (gp.IsOutlineVisible(p, LineColor.GetPen(Bounds, LineSettings.Width)))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Calculates the rotation angle based on the four corners of the bounding box and apply it.
        /// </summary>
        /// <param name="centerPoint">Center point of the shape</param>
        /// <param name="controlPoint">Control point to get the angle info from</param>
        public override void Rotate(PointF centerPoint, PointF controlPoint)
        {
            Matrix m = new Matrix();
            // The angle is found from where the control point lies relative to the centre. All
            // three points of every PathPoint are rotated together.
            m.RotateAt(GetAngle(controlPoint, centerPoint), centerPoint);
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
        /// <summary>
        /// Rotate the shape using a fixed angle amount. Same angle amount is assigned during Serialization.
        /// </summary>
        /// <param name="angle">Angle to apply</param>
        public override void Rotate(float angle)
        {
            Matrix m = new Matrix();
            // Rotates about CenterPoint by a fixed angle in degrees, which is the GDI+ RotateAt
            // unit.
            m.RotateAt(angle, CenterPoint);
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
        /// <summary>
        /// Special overload for resizing Bezier Paths.
        /// </summary>
        /// <param name="direction"></param>
        /// <param name="amount"></param>
        public override void Resize(SizeDirection direction, PointF amount)
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddBeziers(Path.GetBezierPoints());
            Matrix m = new Matrix();
            // Scales about the edge opposite the grabbed handle, so that edge stays put. For
            // example, a width of 100 dragged east by 10 gives a scale of 1.1 about the left edge.
            // A flat side keeps its size.
            RectangleF b = Bounds;
            bool west = direction == SizeDirection.West || direction == SizeDirection.NorthWest || direction == SizeDirection.SouthWest;
            bool east = direction == SizeDirection.East || direction == SizeDirection.NorthEast || direction == SizeDirection.SouthEast;
            bool north = direction == SizeDirection.North || direction == SizeDirection.NorthWest || direction == SizeDirection.NorthEast;
            bool south = direction == SizeDirection.South || direction == SizeDirection.SouthWest || direction == SizeDirection.SouthEast;
            PointF anchor = new PointF(west ? b.Right : b.Left, north ? b.Bottom : b.Top);
            m.Translate(anchor.X, anchor.Y);
            m.Scale(b.Width == 0 ? 1 : 1 + (east ? amount.X : west ? -amount.X : 0) / b.Width,
                b.Height == 0 ? 1 : 1 + (south ? amount.Y : north ? -amount.Y : 0) / b.Height);
            m.Translate(-anchor.X, -anchor.Y);
            for (int i = 0; i < Path.Points.Count; i++)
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
        #region Control Points Methods
        /// <summary>
        /// Draws all control points for the shape.
        /// </summary>
        /// <param name="g"></param>
        public void DrawBezierControls(Graphics g, int segment)
        {
            //Check for index error first
            if (segment >= 0 && Path.Points.Count > segment+1)
            {
                float zoom = g.Transform.Elements[0];
                // A handle lying on its anchor means the segment is straight, so that handle is
                // not drawn.
                if (Path.Points[segment].ControlB != Path.Points[segment].Point)//if not using default straightline
                {
                    RectangleF rect = this.GetControlRect(Path.Points[segment].ControlB, zoom);//start->control Bezier 1
                    g.DrawEllipse(new Pen(Color.Black, 1 / zoom), rect);
                    g.FillEllipse(new SolidBrush(Color.Red), rect);
                }
                if (Path.Points[segment + 1].ControlA != Path.Points[segment + 1].Point)
                {
                    RectangleF rect2 = this.GetControlRect(Path.Points[segment + 1].ControlA, zoom); //Control->end bezier 0
                    g.DrawEllipse(new Pen(Color.Black, 1 / zoom), rect2);
                    g.FillEllipse(new SolidBrush(Color.Red), rect2);
                }
            }
        }
        /// <summary>
        /// Index 0 is the outgoing handle of the segment start (ControlB). Index 1 is the incoming
        /// handle of the segment end (ControlA). Any other index does nothing.
        /// </summary>
        public void MoveBezierControl(PathPoint point, PointF amount, int controlIndex)
        {
            //Move when controlIndex is 0 means first control point
            if (controlIndex == 0)
            {
                PointF tc = point.ControlB;
                tc.X += amount.X;
                tc.Y += amount.Y;
                point.ControlB = tc;
            }
            //Move when controlIndex is 1 means second control point
            else if (controlIndex == 1)
            {
                PointF tc = point.ControlA;
                tc.X += amount.X;
                tc.Y += amount.Y;
                point.ControlA = tc;
            }
        }
        /// <summary>
        /// Returns the control rect for a given point with a given zoom level
        /// Used for locating the control points on the screen.
        /// </summary>
        /// <param name="p"></param>
        /// <param name="zoom"></param>
        /// <returns></returns>
        private RectangleF GetControlRect(PointF p, float zoom)
        {
            // Location is set first and then Inflate grows the rectangle outward, so it ends up
            // centred on p with a 10 pixel side at any zoom.
            RectangleF temp = new RectangleF();
            temp.Location = p;
            temp.Inflate(5 / zoom, 5 / zoom);
            return temp;
        }
        /// <summary>
        /// Set the control points to separate them from the start and end points of the bezier line,
        /// which otherwise are at the same point.
        /// </summary>
        public void InitializeControlPoints(int segment)
        {
            // This splits a straight segment into thirds so its handles can be grabbed. Only
            // handles still on their anchors are moved, so handles the user has set are kept.
            if (Path.Points.Count > segment + 1)
            {
                if (Path.Points[segment].Point == Path.Points[segment].ControlB)
                {
                    Path.Points[segment].ControlB = 
                        Path.GetFractionalPoint(Path.Points[segment].Point, Path.Points[segment + 1].Point, 0.334F);
                }
                if (Path.Points[segment + 1].Point == Path.Points[segment + 1].ControlA)
                {
                    Path.Points[segment + 1].ControlA =
                        Path.GetFractionalPoint(Path.Points[segment].Point, Path.Points[segment + 1].Point, 0.667F);
                }
            }
        }
        /// <summary>
        /// Tests at what point the two bezier curves points are at
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public int HitTestBezierControls(Graphics g, PointF p, int segment)
        {
            // Returns 0 for the start handle and 1 for the end handle; the start handle wins if
            // both match.
            if (Path.Points.Count > segment + 1)
            {
                float zoom = g.Transform.Elements[0];
                RectangleF cpt0 = GetControlRect(Path.Points[segment].ControlB, zoom);
                RectangleF cpt1 = GetControlRect(Path.Points[segment + 1].ControlA, zoom);
                GraphicsPath gp = new GraphicsPath();
                gp.AddEllipse(cpt0);
                if (gp.IsVisible(p, g))//if pt1
                {
                    return 0;//indicates ControlPoint[x].ControlB
                }
                // ClearMarkers leaves the first ellipse in the path, but a point inside it has
                // already returned 0, so this test effectively checks only cpt1.
                gp.ClearMarkers();
                gp.AddEllipse(cpt1);
                if (gp.IsVisible(p, g))//if pt2
                {
                    return 1;//indicates ControlPoint[x+1].ControlA
                }
            }
            return -1;//no bezier points hit
            
        }
        /// <summary>
        /// Hittest the shape at the segment to see if a line segment is hit
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public int HitTestSegment(Graphics g, PointF p)
        {
            for (int i = 0; i < Path.Points.Count - 1; i++)
            {
                float zoom = g.Transform.Elements[0];
                // The pen is at least 3 pixels wide on screen at any zoom, so thin curves can
                // still be clicked.
                float width = Math.Max(LineSettings.Width, 3) / zoom;
                GraphicsPath gp = new GraphicsPath();
                gp.AddBezier(Path.Points[i].Point, Path.Points[i].ControlB, Path.Points[i + 1].ControlA, Path.Points[i + 1].Point);
                //Something is not right with Bezier curve hitTest
                //They behave weird and the only way I could find a way around it was by testing if the 
                //cursor position is in the curve. Not performance friendly. Zoom affects the precision.
                //Precision gets better with higher zoom.
                if (gp.IsOutlineVisible(p, LineColor.GetPen(Bounds, width), g))
                {
                    return i;//returns the starting index
                }
            }
            return -1;
        }
        #endregion
        #endregion
    }
}
