/*
 * Treats a list of child objects as one object. Bounds, hit testing, drawing, moving, resizing and
 * path markers are all passed down to each child in list order, and the children are serialized as
 * SHAPE elements.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
namespace SelsaRo
{
    [System.Serializable]
    public class XGroup : XObject
    {
        [XmlElement("SHAPE")]
        public List<XObject> Children
        {
            get { return children; }
            set { children = value; }
        }
        /// <summary>
        /// Computed from the children on each read, so XmlIgnore keeps it out of the XML.
        /// </summary>
        [XmlIgnore]
        public override RectangleF Bounds
        {
            get { return GetBounds(); }
        }
        private RectangleF GetBounds()
        {
            RectangleF rect = RectangleF.Empty;

            for (int i = 0; i < children.Count; i++)
            {
                // The first child's bounds seed the result because a union with RectangleF.Empty
                // would stretch the rectangle to the origin; with no children, Empty is returned.
                if (i == 0)
                {
                    rect = children[i].Bounds;
                }
                else
                {
                    rect = RectangleF.Union(children[i].Bounds, rect);
                }
            }

            return rect;
        }
        public override bool HitTest(Graphics g, PointF p)
        {
            for (int i = 0; i < children.Count; i++)
            {
                // Stops at the first child under the point.
                if (children[i].HitTest(g, p)) return true;
            }

            return false;
        }
        public override void Draw(Graphics g)
        {
            for (int i = 0; i < children.Count; i++)
            {
                // Children later in the list paint over earlier ones.
                children[i].Draw(g);
            }
        }
        public override void DrawGhost(Graphics g)
        {
            for (int i = 0; i < children.Count; i++)
            {
                children[i].DrawGhost(g);
            }
        }
        public override void Move(PointF amount)
        {
            for (int i = 0; i < children.Count; i++)
            {
                // Every child moves by the same offset, so their relative layout is kept.
                children[i].Move(amount);
            }
        }
        public override void Resize(SizeDirection direction, PointF amount)
        {
            for (int i = 0; i < children.Count; i++)
            {
                children[i].Resize(direction, amount);
            }
        }
        public override void DrawPathMarkers(Graphics g,
            List<PathPoint> selMarkers)
        {
            for (int i = 0; i < children.Count; i++)
            {
                children[i].DrawPathMarkers(g, selMarkers);
            }
        }

        List<XObject> children = new List<XObject>();
    }
}
