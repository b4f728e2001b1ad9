/*
 * Base class for drawable objects in an animation. It holds the serialized type, name and motions,
 * and gives virtual do-nothing defaults that subclasses override for hit testing, drawing, moving,
 * rotating, resizing and flipping. It also implements the eight selection handles around Bounds.
 * DrawSelectors draws the handles and HitTestSelectors finds which one a point falls in, both
 * through GetRectPoints, so their index order matches. Handle and outline sizes are divided by the
 * graphics transform's first element so they look the same at any zoom.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
namespace SelsaRo
{
    /// <summary>
    /// XmlInclude lets XmlSerializer read and write Motion, XGroup and Shape instances wherever an
    /// XObject is declared, such as the lists in Frame and XGroup.
    /// </summary>
    [XmlInclude(typeof(Motion))]
    [System.Serializable]
    [XmlInclude(typeof(XGroup))]
    [XmlInclude(typeof(Shape))]
    public class XObject
    {
        [XmlAttribute]
        public XObjectType Type
        {
            get { return type; }
            set { type = value; }
        }
        [XmlElement("MOTION")]
        public List<Motion> Motions
        {
            get
            {
                return motions;
            }
            set
            {
                motions = value;
            }
        }
        [XmlElement]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        [XmlIgnore]
        public PointF CenterPoint
        {
            get { return GetCenterPoint(); }
        }

        public virtual bool HitTest(Graphics g, PointF p)
        {
            return false;
        }
        public virtual bool HitTest(Graphics g, RectangleF r)
        {
            return false;
        }
        public virtual void Move(PointF amount)
        {
        }
        public virtual void Draw(Graphics g)
        {
        }
        public virtual void DrawGhost(Graphics g)
        {
        }
        public virtual void DrawTextMarker(Graphics g, int position)
        {
        }
        public virtual void DrawPathMarkers(Graphics g, List<PathPoint> selMarkers)
        {
        }
        public virtual ShapeBezier ConvertToPath()
        {
            return null;
        }
        public virtual void Rotate(PointF centerPoint, PointF controlPoint)
        {
        }
        public virtual void Rotate(float angle)
        {
        }
        public virtual void Resize(SizeDirection direction, PointF amount)
        {
        }
        /// <summary>
        /// The base returns RectangleF.Empty, so selectors and CenterPoint sit at the origin unless
        /// a subclass overrides this.
        /// </summary>
        [XmlIgnore]
        public virtual RectangleF Bounds
        {
            get { return RectangleF.Empty; }
        }
        public virtual void DrawSelectors(Graphics g, ToolSelectorMode mode, bool drawAnim)
        {
            if (drawAnim)
            {
                // Element 0 of the transform matrix is the horizontal scale when there is no
                // rotation; dividing by it keeps the outline about 3 device pixels wide at any
                // zoom, e.g. at scale 2 the pen is 1.5 units.
                float m = g.Transform.Elements[0];
                Pen p = new Pen(Color.Fuchsia, 3 / m);
                p.DashStyle = DashStyle.Solid;
                g.DrawRectangle(p, Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);
            }
            else
            {
                PointF[] pts = GetRectPoints(Bounds);
                for (int i = 0; i < pts.Length; i++)
                {
                    DrawSelector(g, pts[i], mode);
                }
            }
        }

        protected void DrawSelector(Graphics g, PointF pt, ToolSelectorMode mode)
        {
            float m = g.Transform.Elements[0];

            // An 8 by 8 pixel square centred on the handle point; at scale 0.5 that is 16 units
            // wide, with corners 8 units out.
            RectangleF rect = new RectangleF(pt.X - 4 / m, pt.Y - 4 / m, 8 / m, 8 / m);

            Pen boundsPen = new Pen(Color.Black, 1 / m);

            if (mode == ToolSelectorMode.MoveSize)
            {
                Brush b = new SolidBrush(Color.Red);
                g.FillEllipse(b, rect);
                g.DrawEllipse(boundsPen, rect.X, rect.Y, rect.Width, rect.Height);
                b.Dispose();
            }
            else
            {
                Brush b = new SolidBrush(Color.Blue);
                g.FillRectangle(b, rect);
                g.DrawRectangle(boundsPen, rect.X, rect.Y, rect.Width, rect.Height);
                b.Dispose();
            }
            boundsPen.Dispose();
        }

        /// <summary>
        /// Order is top-left, top-middle, top-right, middle-left, middle-right, bottom-left,
        /// bottom-middle, bottom-right; for a rectangle at (0,0) sized 10 by 20, index 4 is
        /// (10,10).
        /// </summary>
        protected PointF[] GetRectPoints(RectangleF rect)
        {
            PointF[] pts = new PointF[8];

            pts[0] = new PointF(rect.Left, rect.Top);
            pts[1] = new PointF((rect.Right + rect.Left) / 2, rect.Top);
            pts[2] = new PointF(rect.Right, rect.Top);
            pts[3] = new PointF(rect.Left, (rect.Bottom + rect.Top) / 2);
            pts[4] = new PointF(rect.Right, (rect.Bottom + rect.Top) / 2);
            pts[5] = new PointF(rect.Left, rect.Bottom);
            pts[6] = new PointF((rect.Right + rect.Left) / 2, rect.Bottom);
            pts[7] = new PointF(rect.Right, rect.Bottom);

            return pts;
        }
        /// <summary>
        /// Returns the index of the first handle, in GetRectPoints order, whose drawn area contains
        /// the point, or -1 when none does.
        /// </summary>
        public virtual int HitTestSelectors(Graphics g, PointF p, ToolSelectorMode mode)
        {
            float m = g.Transform.Elements[0];
            PointF[] pts = GetRectPoints(Bounds);

            GraphicsPath gp = new GraphicsPath();
            for (int i = 0; i < pts.Length; i++)
            {
                RectangleF rect = new RectangleF(pts[i].X - 4 / m, pts[i].Y - 4 / m, 8 / m, 8 / m);

                // The same shape DrawSelector draws: circles to size, squares to rotate.
                if (mode == ToolSelectorMode.MoveSize)
                {
                    gp.AddEllipse(rect);
                }
                else
                {
                    gp.AddRectangle(rect);
                }

                if (gp.IsVisible(p))
                {
                    return i;
                }

                gp.ClearMarkers();
            }

            return -1;
        }
        public virtual int HitTestPathMarkers(Graphics g, PointF p)
        {
            return -1;
        }
        /// <summary>
        /// The base uses the middle of Bounds; for bounds (10,10,20,40) that is (20,30).
        /// </summary>
        protected virtual PointF GetCenterPoint()
        {
            return new PointF(Bounds.X + Bounds.Width / 2, Bounds.Y + Bounds.Height / 2);
        }
        /// <summary>
        /// Gets the angle between two points.
        /// </summary>
        /// <param name="p1">The first point.</param>
        /// <param name="p2">The second point.</param>
        /// <returns></returns>
        public float GetAngle(PointF p1, PointF p2)
        {
            float dx = p2.X - p1.X; // horizontal movement component
            float dy = p2.Y - p1.Y; // vertical movement component

            // Atan2 gives an angle from -180 to 180 degrees, measured from the positive x axis.
            float angle = (float)(System.Math.Atan2(dy, dx) * 180.0 / System.Math.PI);

            // Negative results become 360 plus the angle, so the result lies from 0 up to 360;
            // e.g. dx 0 and dy -5 give -90, which becomes 270.
            if (angle < 0)
            {
                // Have to convert from the cartesian coordinate system back to directional
                angle = 270 + (90 - System.Math.Abs(angle));
            }

            return angle;
        }
        public virtual void FlipHoriz(float offset)
        {
        }
        public virtual void FlipVert(float offset)
        {
        }

        /// <summary>
        /// New objects default to the Shape type and the name "Object".
        /// </summary>
        XObjectType type = XObjectType.Shape;
        List<Motion> motions = new List<Motion>();
        string name = "Object";
    }
}
