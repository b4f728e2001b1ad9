/*
 * Holds an animation document for XML serialization as an ANIMATION root with LAYER elements,
 * resolution, frame rate and document type, and computes its length in frames. GetTotalFrames
 * reads the last frame of each layer to find where the animation ends.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;

namespace SelsaRo
{
    [XmlRoot("ANIMATION")]
    public class Animation
    {
        #region Private Properties
        List<Layer> layers = new List<Layer>();
        Size resolution = new Size();
        int fps = 25;
        TELVELORDocumentType docType = TELVELORDocumentType.Unknown;
        #endregion
        #region Public Properties
        [XmlElement("LAYER")]
        public List<Layer> Layers
        {
            get{return layers;}
            set{layers = value;}
        }
        [XmlElement]
        public Size Resolution
        {
            get{return resolution;}
            set{resolution = value;}
        }
        [XmlElement]
        public int FPS
        {
            get{return fps;}
            set{fps = value;}
        }
        [XmlElement]
        public TELVELORDocumentType DocumentType
        {
            get{return docType;}
            set{docType = value;}
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Returns the highest end frame over all layers, taking each layer's last frame as
        /// StartFrame plus Span; for example, last frames ending at 10+5 and 20+3 give 23. No
        /// layers gives 0, and every layer needs at least one frame.
        /// </summary>
        public int GetTotalFrames()
        {
            int maxFrame = 0;
            for (int i = 0; i < layers.Count; i++)
            {
                int maxLayerFrame = layers[i].Frames[layers[i].Frames.Count-1].StartFrame + 
                    layers[i].Frames[layers[i].Frames.Count-1].Span;
                if (maxLayerFrame > maxFrame)
                {
                    maxFrame = maxLayerFrame;
                }
            }
            return maxFrame;
        }
        #endregion
    }
}
