/*
 * Stores one vertex of a Bezier path with its two control points, which Shape moves and transforms
 * together. PointF is a struct, so the properties return copies and any change must be assigned
 * back.
 */
using System;
using System.Drawing;

namespace SelsaRo
{
    [Serializable]
    public class PathPoint
    {
        #region Private Fields
        PointF point = new PointF();
        PointF controlA = new PointF();
        PointF controlB = new PointF();
        #endregion
        #region Public Properties
        [System.Xml.Serialization.XmlElement]
        public PointF Point
        {
            get { return point; }
            set { point = value; }
        }
        [System.Xml.Serialization.XmlElement]
        public PointF ControlA
        {
            get { return controlA; }
            set { controlA = value; }
        }
        [System.Xml.Serialization.XmlElement]
        public PointF ControlB
        {
            get { return controlB; }
            set { controlB = value; }
        }
        #endregion
        #region Constructors
        public PathPoint()
        { }
        /// <summary>
        /// Collapses both controls onto the point, which ShapeBezier treats as a straight segment
        /// with no visible control handles.
        /// </summary>
        public PathPoint(PointF point)
        {
            this.point = point;
            this.controlA = point;
            this.controlB = point;
        }
        public PathPoint(PointF point, PointF controlA, PointF controlB)
        {
            this.point = point;
            this.controlA = controlA;
            this.controlB = controlB;
        }
        #endregion
        #region Public Methods
        #endregion
    }
}
