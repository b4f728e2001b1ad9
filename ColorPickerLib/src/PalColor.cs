/*
 * Holds one colour as four separate integer channels plus a description, written by XmlSerializer
 * as attributes A, R, G, B and Description, and rebuilt as a drawing colour through ToColor.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

namespace ColorPickerLib
{
    public class PalColor
    {
        public PalColor()
        {
        }

        /// <summary>
        /// Stores the channels as given; nothing here limits them to the range 0 to 255.
        /// </summary>
        public PalColor(int a, int r, int g, int b)
        {
            this.a = a;
            this.r = r;
            this.g = g;
            this.b = b;
            
        }

        string description = String.Empty;

        [XmlAttribute()]
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        int a;
        [XmlAttribute("A")]
        public int Alpha
        {
            get { return a; }
            set { a = value; }
        }

        int r;
        [XmlAttribute("R")]
        public int Red
        {
            get { return r; }
            set { r = value; }
        }

        int g;
        [XmlAttribute("G")]
        public int Green
        {
            get { return g; }
            set { g = value; }
        }

        int b;
        [XmlAttribute("B")]
        public int Blue
        {
            get { return b; }
            set { b = value; }
        }

        /// <summary>
        /// The colour of the four channels.
        /// </summary>
        public Color ToColor()
        {
            // Color.FromArgb throws ArgumentException if any channel is outside 0 to 255, so bad
            // values surface here rather than when set.
            return Color.FromArgb(a, r, g, b);
        }
    }
}
