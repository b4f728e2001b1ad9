/*
 * Holds a list of PalColor entries that XmlSerializer maps under a PALETTE root element.
 */
namespace DralaVo
{
    using System.Collections.Generic;
    using ColorPickerLib;
    using Xml = System.Xml.Serialization;

    [Xml.XmlRoot("PALETTE")]
    public class Palette
    {
        private List<PalColor> colors = new List<PalColor>();

        public Palette()
        {
        }

        /// <summary>
        /// Each entry becomes its own Colors element directly under PALETTE, with no wrapping
        /// element.
        /// </summary>
        [Xml.XmlElement]
        public List<PalColor> Colors
        {
            get
            {
                return colors;
            }
            set
            {
                colors = value;
            }
        }
    }
}
