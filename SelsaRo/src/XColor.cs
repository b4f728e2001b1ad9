using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
namespace SelsaRo
{
    /// <summary>
    /// A simple named class that represents a color.
    /// </summary>
    [System.Serializable]
    public class XColor
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="type">Initial color type</param>
        /// <param name="color">Initial color</param>
        public XColor(ColorType type, Color color)
        {
            _type = type;
            // The list starts empty, so this first entry becomes index 0, which the Solid brush
            // and pen read.
            _colors.Add(new ARGB(color));
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        public XColor()
        {
        }

        /// <summary>
        /// Creates new copy of this XColor.
        /// </summary>
        /// <returns></returns>
        public XColor Clone()
        {
            XColor xc = new XColor();
            xc.Type = _type;
            xc.Angle = _angle;
            // Each stop is cloned so that editing the copy never changes this object's colours.
            for (int i = 0; i < _colors.Count; i++)
            {
                xc.Colors.Add(_colors[i].Clone());
            }

            return xc;
        }

        /// <summary>
        /// The color type.
        /// </summary>
        [XmlAttribute("TYPE")]
        public ColorType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// List of ARGB colors. 1 or more.
        /// </summary>
        [XmlElement("COLOR")]
        public List<ARGB> Colors
        {
            get { return _colors; }
            set { _colors = value; }
        }

        /// <summary>
        /// The angle of the color used for gradients.
        /// </summary>
        [XmlAttribute("ANGLE")]
        public float Angle
        {
            get { return _angle; }
            set { _angle = value; }
        }

        /// <summary>
        /// Returns a ColorBlend.
        /// </summary>
        /// <returns></returns>
        public ColorBlend GetColors()
        {
            ColorBlend blend = new ColorBlend();
            // Positions and colours are filled in step, one entry per ARGB, so stop i always
            // matches colour i.
            float[] pos = new float[_colors.Count];
            Color[] colors = new Color[_colors.Count];
            for (int i = 0; i < _colors.Count; i++)
            {
                pos[i] = _colors[i].Stop;
                colors[i] = _colors[i].GetColor();
            }

            blend.Positions = pos;
            blend.Colors = colors;

            return blend;
        }

        /// <summary>
        /// Sets the colors with a ColorBlend.
        /// </summary>
        /// <param name="blend"></param>
        public void SetColors(ColorBlend blend)
        {
            if (blend == null) return;

            _colors.Clear();
            // Assumes Positions has at least as many entries as Colors; a shorter array throws
            // partway through, after the old list was already cleared.
            for (int i = 0; i < blend.Colors.Length; i++)
            {
                ARGB argb = new ARGB(blend.Colors[i]);
                argb.Stop = blend.Positions[i];

                _colors.Add(argb);
            }
        }

        /// <summary>
        /// Returns a color brush based on this class.
        /// </summary>
        /// <param name="bounds">The bounds of the brush.</param>
        /// <returns></returns>
        public Brush GetBrush(RectangleF bounds)
        {
            Brush b = null;

            switch (_type)
            {
                case ColorType.LinearGradient:
                {
                    ColorBlend cb = GetColors();
                    // You could get a Height or Width of zero
                    if (bounds.Height == 0 || bounds.Width == 0)
                    {
                        bounds.Height += 1;
                        bounds.Width += 1;
                    }
                    LinearGradientBrush gbrush = new LinearGradientBrush(bounds, Color.Transparent, Color.Transparent, _angle);
                    // The two transparent end colours are placeholders; the blend built from the
                    // stops replaces them.
                    gbrush.InterpolationColors = cb;
                    b = gbrush;
                    break;
                }
                case ColorType.PathGradient:
                {
                    GraphicsPath gp = new GraphicsPath();
                    gp.AddEllipse(bounds);
                    PathGradientBrush pgb = new PathGradientBrush(gp);
                    pgb.SurroundColors = new Color[] { Color.Black, Color.Blue, Color.Red };
                    pgb.CenterColor = Color.Red;
                    b = pgb;

                    break;
                }
                case ColorType.Solid:
                {
                    // Needs at least one colour; an empty list throws here.
                    b = new SolidBrush(_colors[0].GetColor());
                    break;
                }
                case ColorType.Unspecified:
                {
                    b = new SolidBrush(Color.Gray);
                    break;
                }
            }

            return b;
        }

        /// <summary>
        /// Returns a pen appropriate for this class.
        /// </summary>
        /// <param name="bounds">The bounds of the inside of the pen.</param>
        /// <param name="lineWidth">The width of the pen.</param>
        /// <returns></returns>
        public Pen GetPen(RectangleF bounds, float lineWidth)
        {
            // Acts as the default, and is what PathGradient returns, since that case changes
            // nothing.
            Pen p = new Pen(Color.Black);
            switch (_type)
            {
                case ColorType.LinearGradient:
                {
                    // The pen paints with the same gradient as the fill, laid over the given
                    // bounds.
                    p = new Pen(GetBrush(bounds), lineWidth);
                    break;
                }
                case ColorType.Solid:
                {
                    p = new Pen(_colors[0].GetColor(), lineWidth);
                    break;
                }
                case ColorType.Unspecified:
                {
                    p = new Pen(Color.Black, lineWidth);
                    break;
                }
                case ColorType.PathGradient:
                {
                    break;
                }
            }

            return p;
        }



        private float _angle;
        /// <summary>
        /// Unspecified draws as a gray fill and a black outline until a type is set.
        /// </summary>
        private ColorType _type = ColorType.Unspecified;
        private List<ARGB> _colors = new List<ARGB>();

        
    }
}
