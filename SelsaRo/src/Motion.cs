/*
 * Represents a motion as a shape with a start frame, a duration in frames, a motion type and a
 * name, all serialized as XML elements. Both drawing and hit testing work on the inherited Path,
 * which is drawn as a thin fuchsia Bezier outline, and not on the separate MotionPath value.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Drawing.Drawing2D;
namespace SelsaRo
{
    [Serializable]
    public class Motion:Shape
    {  
        #region Private Variables
        ObjectPath mpath;
        /// <summary>
        /// Start frame and duration both default to 1.
        /// </summary>
        int startFrame = 1;
        int duration = 1;
        MotionType mtype = MotionType.None;
        string motionName = string.Empty;
        #endregion
        #region Constructors
        public Motion()
        { }
        /// <summary>
        /// Set default motion types.
        /// </summary>
        /// <param name="mtype"></param>
        public Motion(MotionType mtype)
        {
            // The name starts as the enum member's name, so MotionType.None gives "None".
            this.mtype = mtype;
            this.motionName = mtype.ToString();
        }
        #endregion
        #region Public Properties
        [System.Xml.Serialization.XmlElement]
        public int StartFrame
        {
            get{return startFrame;}
            set{startFrame = value;}
        }
        [System.Xml.Serialization.XmlElement]
        public int Duration
        {
            get { return duration; }
            set { duration = value; }
        }
        [System.Xml.Serialization.XmlElement]
        public ObjectPath MotionPath
        {
            get{return mpath;}
            set{mpath = value;}
        }
        [System.Xml.Serialization.XmlElement]
        public MotionType MotionType
        {
            get{return mtype;}
            set{mtype = value;}
        }
        [System.Xml.Serialization.XmlElement]
        public string MotionName
        {
            get { return motionName; }
            set { motionName = value; }
        }
        #endregion
        #region Public Methods
        public override void  Draw(Graphics g)
        {
            DrawGhost(g);
        }
        /// <summary>
        /// Nothing is drawn for fewer than two points, since a Bezier needs a start and an end; the
        /// pen and path are disposed after each draw.
        /// </summary>
        public override void DrawGhost(Graphics g)
        {
            //Check if there are any point in the path
            if (Path.Points.Count > 1)
            {
                GraphicsPath gp = new GraphicsPath();
                gp.AddBeziers(Path.GetBezierPoints());
                Pen pen = new Pen(Color.Fuchsia, 1);
                g.DrawPath(pen, gp);
                pen.Dispose();
                gp.Dispose();
            }
        }
        /// <summary>
        /// Counts a hit when the point lies in the filled area of the curve or within the outline
        /// drawn at the line width from LineSettings.
        /// </summary>
        public override bool HitTest(Graphics g, PointF p)
        {
            // Like DrawGhost, a path of fewer than two points has nothing to hit.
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
        #endregion
    }
}
