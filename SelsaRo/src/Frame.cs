/*
 * Describes one frame entry of an animation: the frame it starts at, how many frames it spans, and
 * the objects and motions it carries, all exposed as XML elements for serialization.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
namespace SelsaRo
{
    [System.Serializable]
    public class Frame
    {
        private int startFrame = 0;
        private List<XObject> xObjects = new List<XObject>();
        List<Motion> motions = new List<Motion>();
        /// <summary>
        /// A new frame covers one frame unless a span is given.
        /// </summary>
        int span = 1;

        public Frame()
        {
            
        }
        public Frame(int startFrame, int span)
        {
            this.startFrame = startFrame;
            this.span = span;
        }

        [XmlElement]
        public int StartFrame
        {
            get { return startFrame;
            }
            set { startFrame = value; }
        }
        [XmlElement]
        public int Span
        {
            get { return span;
            }
            set { span = value; }
        }
        /// <summary>
        /// Each list item is written as its own OBJECT element directly under the frame, with no
        /// wrapping element; MOTION below works the same way.
        /// </summary>
        [XmlElement("OBJECT")]
        public List<XObject> XObjects
        {
            get { return xObjects;
            }
            set { xObjects = value; }
        }
        [XmlElement("MOTION")]
        public List<Motion> Motions
        {
            get { return motions;
            }
            set
            {
                motions = value;
            }
        }
    }
}
