namespace BririNix
{
    /// <summary>
    /// Pairs a layer row with a frame and the display format used for them.
    /// </summary>
    public class TimelineItem
    {
        #region Constructors

        /// <summary>
        /// Constructs a timeline item with the given format, or the default one if none is given
        /// </summary>
        public TimelineItem(LayerItem layer, FrameItem frame, ItemFormat format)
        {
            this.layer = layer;
            this.frame = frame;

            // A null format keeps the default ItemFormat created at the field, so Format is never
            // null after construction.
            if (format != null)
                this.format = format;
        }

        /// <summary>
        /// Constructs a timeline item with the default format
        /// </summary>
        public TimelineItem(LayerItem layer, FrameItem frame)
        {
            this.layer = layer;
            this.frame = frame;
        }

        #endregion

        #region Properties

        public LayerItem Layer
        {
            get { return layer; }
            set { layer = value; }
        }

        public FrameItem Frame
        {
            get { return frame; }
            set { frame = value; }
        }

        public ItemFormat Format
        {
            get { return format; }
            set { format = value; }
        }

        #endregion

        #region Private Variables

        private LayerItem layer;
        private FrameItem frame;

        private ItemFormat format = new ItemFormat();

        #endregion
    }



}
