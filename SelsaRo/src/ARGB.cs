/*
 * Holds one color as separate alpha, red, green and blue integers plus a float gradient stop, in a
 * form XmlSerializer writes as attributes. GetColor turns it back into a System.Drawing Color, and
 * Clone makes an independent copy that includes the stop.
 */
using System.Drawing;
using System.Xml.Serialization;
namespace SelsaRo
{
    [System.Serializable]
    public class ARGB
    {
        [XmlAttribute]
        public int A
        {
            get { return a; }
            set { a = value; }
        }
        [XmlAttribute]
        public int R
        {
            get { return r; }
            set { r = value; }
        }
        [XmlAttribute]
        public int G
        {
            get { return g; }
            set { g = value; }
        }
        [XmlAttribute]
        public int B
        {
            get { return b; }
            set { b = value; }
        }
        /// <summary>
        /// Position of this color within a gradient; XColor.GetColors passes it to a ColorBlend as
        /// the matching entry of Positions.
        /// </summary>
        [XmlAttribute]
        public float Stop
        {
            get { return stop; }
            set { stop = value; }
        }

        int a, r, g, b;
        float stop;

        public ARGB()
        {
            
        }
        /// <summary>
        /// Copies the four channels from a Color; Stop stays at 0 here and in the int constructor.
        /// </summary>
        public ARGB(Color color)
        {
            this.a = color.A;
            this.r = color.R;
            this.g = color.G;
            this.b = color.B;
        }
        public ARGB(int a, int r, int g, int b)
        {
            this.a = a;
            this.r = r;
            this.g = g;
            this.b = b;
        }
        /// <summary>
        /// Gets a color.
        /// </summary>
        /// <returns></returns>
        public Color GetColor()
        {
            // Color.FromArgb throws ArgumentException when any channel lies outside 0 to 255.
            return Color.FromArgb(a, r, g, b);
        }
        /// <summary>
        /// Clones this object.
        /// </summary>
        /// <returns></returns>
        public ARGB Clone()
        {
            ARGB argb = new ARGB();
            argb.A = a;
            argb.R = r;
            argb.G = g;
            argb.B = b;
            argb.Stop = stop;

            return argb;
        }
    }
}
