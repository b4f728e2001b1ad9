/*
 * Keeps a font as a serializable name, size and style, stored as XML attributes, and converts to
 * and from System.Drawing fonts.
 */
using System;
using System.Drawing;

namespace SelsaRo
{
    [Serializable]
    public class XFont
    {
        #region Private Variables
        string name = string.Empty;
        float size;
        FontStyle style;
        #endregion
        #region Constructors
        /// <summary>
        /// Parameterless constructor for XmlSerializer; the fields keep their defaults until the
        /// attributes are read.
        /// </summary>
        public XFont()
        { }
        public XFont(string name, float size, FontStyle style)
        {
            this.name = name;
            this.size = size;
            this.style = style;
        }
        public XFont(string name, float size)
        {
            this.name = name;
            this.size = size;
            this.style = FontStyle.Regular;
        }
        #endregion
        #region Public Properties
        [System.Xml.Serialization.XmlAttribute]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        [System.Xml.Serialization.XmlAttribute]
        public float Size
        {
            get{return size;}
            set{size = value;}
        }
        [System.Xml.Serialization.XmlAttribute]
        public FontStyle Style
        {
            get{return style;}
            set{style = value;}
        }
        #endregion
        #region Methods
        /// <summary>
        /// Builds a new Font on each call from the stored values; Font is disposable, so the caller
        /// owns the result.
        /// </summary>
        public Font GetFont()
        {
            return new Font(this.name, this.size, this.style);
        }
        public FontFamily GetFamily()
        {
            return this.GetFont().FontFamily;
        }
        /// <summary>
        /// Takes the style, size and family name from the given font; GetFont later rebuilds a font
        /// from these values.
        /// </summary>
        public void SetFont(Font f)
        {
            this.style = f.Style;
            this.size = f.Size;
            this.name = f.FontFamily.Name;
        }
        #endregion
    }
}
