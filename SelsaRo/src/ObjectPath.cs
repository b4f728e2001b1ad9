using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
namespace SelsaRo
{
    [System.Serializable]
    public class ObjectPath
    {
        [XmlElement("PATHPOINT")]
        public List<PathPoint> Points
        {
            get { return points; }
            set { points = value; }
        }

        List<PathPoint> points = new List<PathPoint>();

        /// <summary>
        /// Anchor points only, in path order.
        /// </summary>
        public PointF[] GetPoints()
        {
            List<PointF> points2 = new List<PointF>();
            for (int i = 0; i < points.Count; i++)
            {
                points2.Add(points[i].Point);
            }
            return points2.ToArray();
        }
        public PointF[] GetAControlPoints()
        {
            List<PointF> points2 = new List<PointF>();
            for (int i = 0; i < points.Count; i++)
            {
                points2.Add(points[i].ControlA);
            }
            return points2.ToArray();
        }
        public PointF[] GetBControlPoints()
        {
            List<PointF> points2 = new List<PointF>();
            for (int i = 0; i < points.Count; i++)
            {
                points2.Add(this.points[i].ControlB);
            }
            return points2.ToArray();
        }
        /// <summary>
        /// Builds the layout GraphicsPath.AddBeziers expects: the first anchor, then three points
        /// per segment (B handle of the current anchor, A handle of the next, then the next
        /// anchor). Three anchors give 1 + 2*3 = 7 points. Needs at least one point; an empty list
        /// throws.
        /// </summary>
        public PointF[] GetBezierPoints()
        {
            List<PointF> points2 = new List<PointF>();
            points2.Add(points[0].Point);

            for (int i = 0; i < points.Count - 1; i++)
            {
                points2.Add(points[i].ControlB);
                points2.Add(points[i + 1].ControlA);
                points2.Add(points[i + 1].Point);
            }

            return points2.ToArray();
        }

        /// <summary>
        /// Returns a point that lies on the path, given a percent length from 0-1.
        /// </summary>
        /// <param name="movePercent"></param>
        /// <returns></returns>
        public PointF GetPositionAlongPath(float movePercent)
        {
            GraphicsPath gp = new GraphicsPath();

            // MeasurePath flattens this same path, and GetPositionPoint then walks its flattened
            // points.
            gp.AddBeziers(GetBezierPoints());

            float pathLength = MeasurePath(gp);
            // movePercent is a fraction of the whole length: 0.5 on a path 200 long aims at
            // distance 100.
            float pos = pathLength * movePercent;
            return GetPositionPoint(gp, pos);
        }
        /// <summary>
        /// Returns a position on the path given a flattened path and length to the position point.
        /// </summary>
        /// <param name="flatPath"></param>
        /// <param name="pos"></param>
        /// <returns></returns>
        private PointF GetPositionPoint(GraphicsPath flatPath, float pos)
        {
            float len = 0;
            for (int i = 0; i < flatPath.PathPoints.Length - 1; i++)
            {
                float l = MeasureLine(flatPath.PathPoints[i], flatPath.PathPoints[i + 1]);
                len += l;
                // The segment that first passes pos holds the point; the overshoot sets how far
                // back along that segment it lies.
                if (len > pos)
                {
                    // If the segment is 10 long and the walk passes pos by 4, the point is 60% of
                    // the way from the segment start.
                    float p = 1 - ((len - pos) / l); // percent from p1
                    return GetFractionalPoint(flatPath.PathPoints[i], flatPath.PathPoints[i + 1], p);
                }
            }
            // Reached when pos is at or past the end of the path, which ends at its last point.
            return flatPath.PathPoints[flatPath.PathPoints.Length - 1];
        }
        /// <summary>
        /// Returns a fractional point between p1 and p2 given a percent.
        /// </summary>
        /// <param name="p1">The first point.</param>
        /// <param name="p2">The second point.</param>
        /// <param name="percent">The percent.</param>
        /// <returns></returns>
        public PointF GetFractionalPoint(PointF p1, PointF p2, float percent)
        {
            float dx = p2.X - p1.X;
            float dy = p2.Y - p1.Y;

            return new PointF(p1.X + dx * percent, p1.Y + dy * percent);
        }

        /// <summary>
        /// Gets the length of the graphics path.
        /// </summary>
        /// <param name="gp"></param>
        /// <returns></returns>
        private float MeasurePath(GraphicsPath gp)
        {
            // Flatten turns the curves into line segments in place, with a flatness of 0.25; the
            // caller relies on the path staying flattened.
            gp.Flatten(null, 0.25f);
            float distance = 0;

            for (int i = 0; i < gp.PathPoints.Length - 1; i++)
            {
                distance += MeasureLine(gp.PathPoints[i], gp.PathPoints[i + 1]);
            }
            return distance;
        } 
        /// <summary>
        /// Measure the distance between p1 and p2.
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        private float MeasureLine(PointF p1, PointF p2)
        {
            float xx = (float)System.Math.Pow(p1.X - p2.X, 2) + (float)System.Math.Pow(p1.Y - p2.Y, 2);
            return (float)System.Math.Sqrt(xx);
        }

        /// <summary>
        /// Creates new spline based on a location and a start and end point.
        /// </summary>
        /// <param name="location"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public PathPoint DivideBezier(PointF location, PathPoint start, PathPoint end)
        {
            // 100 samples spaced evenly in t from 0 to 1, one step of t being 1/99.
            List<PointF> pts = SubDivideBezier(100, start, end);

            int index = -1;
            // The last matching segment wins where the 4-unit-wide tolerance overlaps several of
            // them.
            for (int i = 0; i < pts.Count - 1; i++)
            {
                if (HitTestLine(pts[i], pts[i + 1], location))
                {
                    index = i;
                }
            }

            // If location lies on no segment, index stays -1 and this throws.
            float percent = MeasureLine(pts[index], location) / MeasureLine(pts[index], pts[index + 1]);

            // Build new t
            float t1 = (float)index / 99f;
            // Segment i covers t from i/99 to (i+1)/99, matching the sample spacing above.
            float t2 = ((float)index + 1) / 99f;

            float t = t1 + (t2 - t1) * percent;

            PointF[] pts2 = SplitBezier(t, start, end);

            // The five points are the new handles and anchor of de Casteljau's split: the new
            // start handle, the new point's two handles with the point itself between them, and
            // the new end handle.
            PathPoint ptNew = new PathPoint(pts2[2]);

            ptNew.ControlA = pts2[1];
            ptNew.ControlB = pts2[3];

            // The neighbours' handles are changed in place so the two halves trace the same curve
            // as before.
            start.ControlB = pts2[0];
            end.ControlA = pts2[4];

            return ptNew;
        }

        private PointF[] SplitBezier(float t, PathPoint start, PathPoint end)
        {
            PointF p1 = start.Point;
            PointF p4 = end.Point;

            PointF cp1 = start.ControlB;
            PointF cp2 = end.ControlA;

            // Each level interpolates the level before it at t; the middle value of the last level
            // is the point on the curve.
            PointF p12 = LI(p1, cp1, t);
            PointF p23 = LI(cp1, cp2, t);
            PointF p34 = LI(cp2, p4, t);
            PointF p123 = LI(p12, p23, t);
            PointF p234 = LI(p23, p34, t);

            return new PointF[] { p12, p123, LI(p123, p234, t), p234, p34 };
        }

        private List<PointF> SubDivideBezier(int divisions, PathPoint start, PathPoint end)
        {
            List<PointF> pts = new List<PointF>();

            for (int i = 0; i < divisions; i++)
            {
                // divisions must be at least 2, or this divides by zero.
                float t = (float)i / (float)(divisions - 1);
                PointF[] pt = SplitBezier(t, start, end);

                pts.Add(pt[2]);
            }

            return pts;
        }

        private PointF LI(PointF f1, PointF f2, float t)
        {
            return LinearInterpolation(f1, f2, t);
        }
        private PointF LinearInterpolation(PointF start, PointF end, float t)
        {
            return new PointF()
            {
                X = start.X + (end.X - start.X) * t,
                Y = start.Y + (end.Y - start.Y) * t
            };
        }
        private bool HitTestLine(PointF p1, PointF p2, PointF location)
        {
            GraphicsPath gp = new GraphicsPath();
            
            gp.AddLine(p1, p2);

            // A 4-unit pen gives a hit tolerance of about 2 units either side of the line.
            return gp.IsOutlineVisible(location, new Pen(Color.Black, 4));
        }
    }
}
