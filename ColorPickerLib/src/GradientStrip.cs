using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace ColorPickerLib
{
    /// <summary>
    /// The gradient band is on top with a 20 px marker strip below it; markers[0] and the last
    /// marker are the fixed ends.
    /// </summary>
    public class GradientStrip : UserControl
    {

        #region Data Members

        //Default Marker width and height
        private static int markerStripSize = 20;
        /// <summary>
        /// Must match GradientMarker's own size of 10, because layout offsets by half of it to
        /// centre markers under the band's ends.
        /// </summary>
        private static int markerSize = 10;

        //Actual size of drawable gradient
        private Rectangle gradientPreview = new Rectangle();

        //Used to hold and manage markers
        private List<GradientMarker> markers = new List<GradientMarker>();

        //Default gradient color design
        private Color defaultColor = Color.Black;

        //Determine which marker is selected at any time
        private int selectedMarker = -1;

        //Used to determine if a marker is moving
        private bool isMoving = false;

        #endregion

        #region Constructor

        /// <summary>
        /// Initialize all member variables
        /// required for operation of the gradient design tool.
        /// </summary>
        public GradientStrip()
        {
            // Layout happens in Load, so it uses the size the hosting form gives rather than the
            // designer default.
            InitializeComponent();


        }

        private void GradientStrip_Load(object sender, EventArgs e)
        {

            //Create initial area for gradient design
            gradientPreview.Location = new Point(markerSize/2, 0);
            // Example: a 352 x 33 control gives a band from x = 5 to 347 (width 342) and 13 px
            // high.
            gradientPreview.Height = this.Height - markerStripSize;
            gradientPreview.Width = this.Width - markerSize;

            //Add default start and end markers to control which colors are displayed
            //in the gradient.
            GradientMarker marker;
            // Marker X is its left edge, so subtracting half the width centres it on the band edge
            // (0..10, centred on 5); +3 leaves a gap under the band.
            marker = new GradientMarker(gradientPreview.Left - (markerSize/2), gradientPreview.Bottom + 3);
            marker.FillColor = Color.White;
            markers.Add(marker);
            marker = new GradientMarker(gradientPreview.Right - (markerSize/2), gradientPreview.Bottom + 3);
            marker.FillColor = Color.Black;
            markers.Add(marker);
        
        }
    

        #endregion

        #region Drawing Methods

        /// <summary>
        /// The entry point for drawing the gradient tool and all it's
        /// elements.
        /// </summary>
        /// <param name="e">Graphics Object</param>
        private void GradientStrip_Paint(object sender, PaintEventArgs e)
        {

            // The gradient is drawn first so the markers paint over it.
            DrawGradientPreview(e.Graphics);
            DrawGradientMarkers(e.Graphics);

 
        }

        /// <summary>
        /// Creates the preview area for our gradient design tool.
        /// </summary>
        /// <param name="g">Graphics Object</param>
        private void DrawGradientPreview(Graphics g)
        {

            //The 2 points in the gradient are the left edge
            //and the right edge of gradientPreview
            Point[] linePoints = 
            {
                new Point(gradientPreview.Left, Math.Abs(gradientPreview.Bottom/2)),
                new Point(gradientPreview.Right, Math.Abs(gradientPreview.Bottom/2))
            };

            //Create a gradient brush using two points from above.
            LinearGradientBrush brush = new LinearGradientBrush(linePoints[0],
                linePoints[1], Color.Transparent, Color.Transparent);

            //Color blend is a series of colors that we will use for our gradient
            //brush. Position array tells where to generate the color for the approprate
            //location along the gradient.
            brush.InterpolationColors = GetMarkerColorBlend();


            //Fill the draw area with the gradient created in the brush.
            g.FillRectangle(brush, gradientPreview);
            brush.Dispose();

        }

        /// <summary>
        /// Create color blend from the colors and positions of the markers.
        /// </summary>
        /// <returns>ColorBlend</returns>
        private ColorBlend GetMarkerColorBlend()
        {

            //Create an array of colors to represent the color blend
            //based on the current number of markers.
            Color[] colors = new Color[markers.Count];
            // Colours and positions pair by index, so list order, not X order, is the blend order;
            // both arrays must have the same length.
            float[] positions = new float[markers.Count];

            for (int c = 0; c < markers.Count; c++)
            {
                colors[c] = markers[c].FillColor;
            }

            for (int p = 0; p < markers.Count; p++)
            {
                // Uses the marker's centre, since Location.X is its left edge, as a fraction of the band.
                positions[p] = ((markers[p].Location.Left + markers[p].Location.Right) / 2 - gradientPreview.Left) / (float)gradientPreview.Width;
            }

            // The initializer replaces the arrays the constructor allocated.
            return new ColorBlend(markers.Count) {Colors = colors, Positions = positions};
        }

        /// <summary>
        /// Draw all of the markers in our gradient strip
        /// </summary>
        /// <param name="g"></param>
        private void DrawGradientMarkers(Graphics g)
        {

            //Cycle through the markers getting their location and color
            //from the marker list.
            for (int m = 0; m < markers.Count; m++)
            {
                // Fill first, then outline, so the outline stays visible.
                using (SolidBrush fill = new SolidBrush(markers[m].FillColor))
                    g.FillRectangle(fill, markers[m].Location);


                //If the curent marker is 'selected' by the user
                //change the outline to blue to indicate as such.
                if (m == selectedMarker)
                {
                    // The selected marker gets a thicker 2 px blue outline.
                    Pen blue = new Pen(Color.Blue, 2);
                    g.DrawRectangle(blue, markers[m].Location);
                    blue.Dispose();
                }
                else
                {
                    Pen black = new Pen(Color.Black, 1);
                    g.DrawRectangle(black, markers[m].Location);
                    black.Dispose();
                }


            }

        }

        /// <summary>
        /// Double click inside of the marker strip to add a marker.
        /// Currently adds the marker right after the first marker in the list only.
        /// This may have to change if we need to add markers anywhere
        /// along the strip.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GradientStrip_MouseDoubleClick(object sender, MouseEventArgs e)
        {

            // The click X becomes the left edge, unlike the centred end markers; the fill defaults
            // to black.
            GradientMarker marker = new GradientMarker(e.X, (gradientPreview.Bottom + 3));
            // Index 1 keeps the start marker at 0 and the end marker last, which MouseDown relies
            // on to treat both ends as fixed.
            markers.Insert(1, marker);
            // The new marker is selected but isMoving stays false, so it does not follow the mouse
            // until pressed again.
            selectedMarker = 1;
            Invalidate();

        }

        #endregion

        #region Mouse Events

        /// <summary>
        /// Determine if the mouse click is within the bounds of any of the
        /// marker locations.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns>integer value corresponding to marker at X Y location</returns>
        private int HitTestMarkers(int x, int y)
        {

            for (int c = 0; c < markers.Count; c++)
            {
                // The first match wins, so where markers overlap the lower index is picked.
                if (markers[c].Location.Contains(x, y))
                {
                    return c;
                }
            }

            // -1 means no marker, the same value selectedMarker uses for none.
            return -1;
        }


        /// <summary>
        /// Check to see if any of our markers are being interacted
        /// with and handle the activity.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GradientStrip_MouseDown(object sender, MouseEventArgs e)
        {

            int marker = HitTestMarkers(e.X, e.Y);
            if (marker >= 0)
            {
                selectedMarker = marker;
                // End markers can be selected but never dragged, so the gradient's ends stay
                // fixed.
                if ((selectedMarker != 0) && (selectedMarker != markers.Count - 1))
                {
                    isMoving = true;
                }
            }
            else
            {
                // Clicking empty space clears the selection.
                selectedMarker = -1;
            }

            Invalidate();

        }

        /// <summary>
        /// Handle all operations when moving a marker.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GradientStrip_MouseMove(object sender, MouseEventArgs e)
        {

            if ((selectedMarker >= 0) && (isMoving))
            {
                // Only X changes; Y keeps the marker on the strip.
                markers[selectedMarker].X = e.X;
                Invalidate();
            }

        }

        private void GradientStrip_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing ends any drag but keeps the selection.
            isMoving = false;
            Invalidate();
        }



        #endregion




        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "GradientStrip";
            this.Size = new System.Drawing.Size(352, 33);
            this.Load += new System.EventHandler(this.GradientStrip_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.GradientStrip_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GradientStrip_MouseMove);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GradientStrip_MouseDoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GradientStrip_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GradientStrip_MouseUp);
   
            this.ResumeLayout(false);
        }

        #endregion

    }

}
