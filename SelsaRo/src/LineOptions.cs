/*
 * Holds the line width, defaulting to 1, that shapes pass when creating pens for drawing and hit
 * testing.
 */
using System;
using System.Drawing.Drawing2D;

namespace SelsaRo
{
    [Serializable]
    public class LineOptions
    {
        #region Private Fields
        float width = 1;
        #endregion
        #region Public Properties
        public float Width
        {
            get{return width;}
            set{width = value;}
        }
        #endregion
    }
}
