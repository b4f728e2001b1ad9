using System.Drawing;

namespace ColorPickerLib
{
    /// <summary>
    /// A fixed-size square; Location is its bounding box and X its left edge.
    /// </summary>
    public class GradientMarker
    {
        //Contains X,Y location for marker and also our height and width
        private Rectangle location = new Rectangle(0, 0, markerSize, markerSize);

        //Holds the color for each marker before it is blended in the gradient
        private Color fillColor = new Color();

        //Defaults the size of the marker
        private static int markerSize = 10;

        /// <summary>
        /// Constructor for use where
        /// we don't want the fill color passed.
        /// </summary>
        /// <param name="x">mouse X location</param>
        /// <param name="y">mouse Y location</param>
        public GradientMarker(int x, int y)
        {

            location.X = x;
            location.Y = y;
            location.Height = markerSize;
            location.Width = markerSize;
            // With no colour passed, the marker is black.
            fillColor = Color.Black;

        }

        /// <summary>
        /// Constructor for use where we need to pass a color
        /// for the gradient FillColor.
        /// </summary>
        /// <param name="x">mouse X location</param>
        /// <param name="y">mouse Y location</param>
        /// <param name="color">color for FillColor of marker</param>
        public GradientMarker(int x, int y, Color color)
        {

            location.X = x;
            location.Y = y;
            location.Height = markerSize;
            location.Width = markerSize;
            fillColor = color;

        }

        /// <summary>
        /// Get and set the location rectangle. This contains
        /// the Height, Width, and X, Y Coordinates of the Marker
        /// </summary>
        public Rectangle Location
        {
            // Rectangle is a struct, so this returns a copy; change a position through X or by
            // assigning a whole Location.
            get { return location; }
            set { location = value; }
        }

        /// <summary>
        /// Get and set the X coordinate for the marker's location rectangle.
        /// </summary>
        public int X
        {
            get { return location.X; }
            // Edits the stored field directly; dragging in GradientStrip moves markers this way.
            set { location.X = value; }
        }

        /// <summary>
        /// Get and set the current marker color. See Constructor for
        /// how color is determined or set.
        /// </summary>
        public Color FillColor
        {
            get { return fillColor; }
            set { fillColor = value; }
        }

       

    }
};
