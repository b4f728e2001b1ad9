/*
 * Holds a layer's frames, serialized as repeated FRAME elements with no wrapper element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
namespace SelsaRo
{
    public class Layer
    {
        [XmlElement("FRAME")]
        public List<Frame> Frames
        {
            get { return frames; }
            set { frames = value; }
        }

        List<Frame> frames = new List<Frame>();
    }
}
