/*
 * Root of a serialised palette: element PALETTE, each PalColor written as a direct, unwrapped
 * child element named Colors.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ColorPickerLib
{
    [XmlRoot("PALETTE")]
    public class Palette
    {
        List<PalColor> colors = new List<PalColor>();

       
        [XmlElement()]
        public List<PalColor> Colors
        {
            get { return colors; }
            set { colors = value; }
        }


        public Palette()
        {
        }

    }
}
