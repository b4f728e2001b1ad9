/*
 * A plain settable record of item height and normal and selected background colours, used as the
 * default format for timeline items.
 */
using System.Drawing;

namespace BririNix
{
    public class ItemFormat
    {
        public int ItemHeight
        {
            get { return this.itemHeight; }
            set { this.itemHeight = value; }
        }

        public Color ItemBackColor
        {
            get { return this.itemBackColor; }
            set { this.itemBackColor = value; }
        }

        public Color ItemSelectedBackColor
        {
            get { return this.itemSelectedBackColor; }
            set { this.itemSelectedBackColor = value; }
        }

        #region Private/Protected Variables

        /// <summary>
        /// Defaults are 20 pixels, white and light blue. No setter checks its value, so a zero or
        /// negative height is stored as given.
        /// </summary>
        private int itemHeight = 20;
        private Color itemBackColor = Color.White;
        private Color itemSelectedBackColor = Color.LightBlue;

        #endregion
    }
}
