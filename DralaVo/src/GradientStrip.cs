/*
 * Gradient editor control that draws a horizontal preview bar with square stop markers beneath it.
 * Each marker carries a color and a fractional Position. Resize recomputes the preview rectangle
 * and moves each marker from its Position. Paint draws a checkerboard, then the blend built by
 * GetColorBlend, then the markers. A double-click inserts a stop, which FindInsertionPoint keeps
 * in X order, and dragging moves interior stops. Gradient and SolidColor replace the whole list.
 * Painting, the mouse handlers and SelectedColor all share selectedMarker, where -1 means no
 * selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace DralaVo
{
    public class GradientStrip : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// True only while an interior marker is held after MouseDown; MouseUp clears it.
        /// </summary>
        private bool isMoving;
        /// <summary>
        /// Pixel margin used to lay out the preview bar and to offset markers from it.
        /// </summary>
        private static int markerSize = 10;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Rectangle the gradient is painted into; it stays empty until the first Resize sets it
        /// from the client area.
        /// </summary>
        private Rectangle preview = new Rectangle();
        /// <summary>
        /// Stops ordered by X from left to right, which matches the order their blend positions
        /// must follow.
        /// </summary>
        private List<GradientMarker> markers = new List<GradientMarker>();
        private Color defaultColor = Color.Black;
        private int selectedMarker = -1;

        public event EventHandler ColorChanged;
        public event EventHandler SelectionChanged;

        public GradientStrip()
        {
            InitializeComponent();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color SelectedColor
        {
            // With nothing selected, the getter returns Transparent and the setter does nothing
            // and raises no event.
            get { if (selectedMarker >= 0) { return markers[selectedMarker].FillColor; } else return Color.Transparent; }
            set
            {
                if (selectedMarker >= 0)
                {
                    markers[selectedMarker].FillColor = value;
                    Invalidate();
                    OnColorChanged();
                }

            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ColorBlend Gradient
        {
            get
            {
                return GetColorBlend();
            }
            set
            {
                SetColorBlend(value);
                // An index left past the end of the new list is reset to the first marker.
                if (markers.Count - 1 < selectedMarker)
                    selectedMarker = 0;
                this.Invalidate();
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color SolidColor
        {
            get
            {
                if (markers.Count > 0)
                {
                    return markers[0].FillColor;
                }

                return Color.White;
            }
            set
            {
                if (markers != null)
                    markers.Clear();

                // The single marker starts at (0,0) with Position 0, and it is placed under the
                // preview only when the next Resize calls PositionMarkers.
                GradientMarker gm = new GradientMarker(0, 0);
                gm.FillColor = value;

                markers.Add(gm);


                if (markers.Count - 1 < selectedMarker)
                    selectedMarker = 0;
                Invalidate();

            }
        }

        /// <summary>
        /// Gives an empty strip a white start stop. Markers set before Load are kept as they are.
        /// </summary>
        private void GradientStrip_Load(object sender, EventArgs e)
        {
            GradientMarker gm = new GradientMarker(preview.Left - GradientStrip.markerSize / 2, preview.Bottom + 2);
            gm.FillColor = System.Drawing.Color.White;
            gm.Position = 0.0f;
            if (markers.Count == 0)
                markers.Add(gm);
            // The first marker is selected whether or not one was just added.
            selectedMarker = 0;

        }

        private void OnColorChanged()
        {
            if (ColorChanged != null)
                ColorChanged(this, EventArgs.Empty);
        }

        private void OnSelectionChanged()
        {
            if (SelectionChanged != null)
                SelectionChanged(this, EventArgs.Empty);
        }

        private void GradientStrip_Paint(object sender, PaintEventArgs e)
        {
            DrawGradientPreview(e.Graphics);
            DrawGradientMarkers(e.Graphics);
        }

        private void DrawGradientPreview(Graphics g)
        {
            // Both points share one y, so the brush varies only along x, from the preview's left
            // edge to its right edge.
            Point[] points = new Point[] { new Point(preview.Left, Math.Abs(preview.Bottom/2)), new Point(preview.Right, Math.Abs(preview.Bottom/2)) };

             // The checkerboard underneath shows through wherever stop colors are translucent.
             using (HatchBrush checker = new HatchBrush(HatchStyle.LargeCheckerBoard, Color.LightGray, Color.DarkGray))
                 g.FillRectangle(checker, preview);
            // A blend needs at least two stops; a single marker fills the bar solid, and an empty
            // list leaves only the checkerboard.
            if (markers.Count > 1)
            {
                // These start and end colors are placeholders, because InterpolationColors
                // supplies the real stops.
                LinearGradientBrush gb = new LinearGradientBrush(points[0], points[1], Color.Transparent, Color.Transparent);
                gb.InterpolationColors = GetColorBlend();
                g.FillRectangle(gb, preview);
                gb.Dispose();
            }
            else if (markers.Count > 0)
            {
                SolidBrush sb = new SolidBrush(markers[0].FillColor);
                g.FillRectangle(sb, preview);
                sb.Dispose();
            }
        }

        private ColorBlend GetColorBlend()
        {
            Color[] colors = new Color[markers.Count]; float[] positions = new float[markers.Count];

            for (int i = 0; i < markers.Count; i++)
                colors[i] = markers[i].FillColor;

            for (int i = 0; i < markers.Count; i++)
            {


                // Each position is the marker's center divided by preview.Right, with the center
                // halved in integers first. For a 352-wide control, preview.Right is 347, so a
                // marker spanning 100 to 108 gives 104/347 ≈ 0.30. The first and last stops are
                // then forced to 0 and 1, because GDI+ requires an interpolation blend to begin at
                // 0.0 and end at 1.0.
                positions[i] = (float)((markers[i].Location.Left + markers[i].Location.Right) / 2) / (float)(preview.Right);
                if (i == 0)
                    positions[i] = 0.0f;

                if (i == markers.Count - 1)
                    positions[i] = 1.0f;
            }

            ColorBlend cb = new ColorBlend(markers.Count);
            cb.Colors = colors; cb.Positions = positions;

            return cb;

        }

        private void SetColorBlend(ColorBlend colors)
        {
            if (markers != null)
                markers.Clear();

            // A null blend becomes one white stop at position 0.
            if (colors == null)
            {
                colors = new ColorBlend();
                colors.Colors = new Color[] { Color.White };
                colors.Positions = new float[] { 0.0f };
            }

            for (int i = 0; i < colors.Colors.Length; i++)
            {
                GradientMarker gm = new GradientMarker();
                gm.FillColor = colors.Colors[i];

                // A color with no matching position keeps the default marker, at location (0,0)
                // with Position 0.
                if (colors.Positions.Length > i)
                {
                    // This uses the same placement formula as PositionMarkers. Position 0.5 in a
                    // preview at X 5 that is 342 wide gives 171 + 5 − 5 = 171.
                    gm.X = (int)((preview.Width) * colors.Positions[i]) + (preview.X - markerSize / 2);
                    gm.Y = preview.Bottom + 2;
                    gm.Position = colors.Positions[i];
                }

                markers.Add(gm);
            }
        }

        private void DrawGradientMarkers(Graphics g)
        {

            for (int i = 0; i < markers.Count; i++)
            {
                using (SolidBrush fill = new SolidBrush(markers[i].FillColor))
                    g.FillRectangle(fill, markers[i].Location);
                // The selected marker gets a thicker blue outline and the others a thin black one.
                if (i == selectedMarker)
                {
                    Pen p = new Pen(Color.Blue, 2.0f);
                    g.DrawRectangle(p, markers[i].Location);
                    p.Dispose();
                }
                else
                {
                    Pen p = new Pen(Color.Black, 1.0f);
                    g.DrawRectangle(p, markers[i].Location);
                    p.Dispose();
                }


            }



        }

        private void GradientStrip_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            GradientMarker gm = new GradientMarker(e.X, preview.Bottom + 2);

            // With fewer than two markers, the new stop goes to the right end of the preview
            // rather than the click point, so the strip gets a distinct end stop.
            if (markers.Count < 2)
            {
                // With preview X 5 and width 342, this X is 347 − 5 = 342, and the Position below
                // works out to (342 − 5 + 5)/342 = 1.0.
                gm.X = preview.Right - markerSize / 2;
                gm.Y = preview.Bottom + 2;
            }
            // The inverse of PositionMarkers, so a resize keeps the marker where it was put.
            gm.Position = (float)(gm.X - preview.X + markerSize / 2) / preview.Width;

            // The new stop goes before the first marker lying to its right, or at the end when
            // none does (-1), which keeps the list in X order.
            int i = FindInsertionPoint(gm.X);

            if (i < 0)
            {
                markers.Add(gm);
                selectedMarker = markers.Count-1;

            }
            else
            {
                markers.Insert(i, gm);
                selectedMarker = i;
            }

            // Both events fire, because the new stop becomes the selection and also changes the
            // gradient.
            OnSelectionChanged();
            OnColorChanged();

            Invalidate();
        }

        private int FindInsertionPoint(int x)
        {
            // The comparison is strict, so a marker already at the same X stays before the new
            // one.
            for (int i = 0; i < markers.Count; i++)
                if (markers[i].X > x)
                    return i;

            return -1;
        }

        private int HitTestMarkers(int x, int y)
        {
            // When markers overlap, the first one in the list whose rectangle contains the point
            // wins.
            for (int i = 0; i < markers.Count; i++)
                if (markers[i].Location.Contains(x, y))
                    return i;

            return -1;
        }

        private void GradientStrip_MouseDown(object sender, MouseEventArgs e)
        {
            int hit = HitTestMarkers(e.X, e.Y);

            // A click that hits no marker selects the first marker instead of clearing the
            // selection.
            if (hit >= 0)
            {
                selectedMarker = hit;

                // The first and last stops can be selected but are not dragged, so the blend keeps
                // its 0 and 1 ends.
                if (selectedMarker > 0 && selectedMarker < markers.Count-1)
                    isMoving = true;


            }
            else
                selectedMarker = 0;

            Invalidate();

            OnSelectionChanged();
        }

        private void GradientStrip_MouseMove(object sender, MouseEventArgs e)
        {
            if (selectedMarker >= 0 && isMoving)
            {
                // The marker's left edge follows the cursor, and Position is recomputed with the
                // inverse of PositionMarkers so that a later resize keeps the marker in the same
                // place.
                markers[selectedMarker].X = e.X;
                markers[selectedMarker].Position = (float)(e.X - preview.X + markerSize / 2) / preview.Width;
                Invalidate();
            }
        }

        private void GradientStrip_MouseUp(object sender, MouseEventArgs e)
        {
            isMoving = false;
            Invalidate();
        }

        private void GradientStrip_Resize(object sender, EventArgs e)
        {
            // The preview is the client area shrunk by half a marker on each side and by half a
            // marker plus 2 at top and bottom, then moved to y 0. For 352 by 33 that gives (5, 0,
            // 342, 19), which puts markers at y 21.
            preview = ClientRectangle;
            preview.Inflate(-markerSize / 2, -(markerSize / 2) - 2);

            preview.Location = new Point(preview.Location.X, 0);

            PositionMarkers();
            Invalidate();
        }

        private void PositionMarkers()
        {
            for (int i = 0; i < markers.Count; i++)
            {
                // Each fractional Position is converted back to pixels, so markers follow the
                // preview's new width.
                markers[i].X = (int)((preview.Width) * markers[i].Position) + (preview.X - markerSize / 2);
                markers[i].Y = preview.Bottom + 2;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GradientStrip
            // 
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
            this.Resize += new System.EventHandler(this.GradientStrip_Resize);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GradientStrip_MouseUp);
            this.ResumeLayout(false);

        }
    }

    /// <summary>
    /// One gradient stop: an 8-pixel square used for both drawing and hit testing, plus the stop's
    /// color and its fractional position along the preview.
    /// </summary>
    public class GradientMarker
    {
        private Rectangle location = new Rectangle(0, 0, markerSize, markerSize);
        private Color fillColor = Color.Black;
        /// <summary>
        /// Static initializers run before instance ones, so the location field above already
        /// receives the 8-pixel size.
        /// </summary>
        private static int markerSize = 8;
        /// <summary>
        /// Fraction of the preview width, where 0 is the left edge and 1 the right; GradientStrip
        /// keeps it in step with X.
        /// </summary>
        private float position;

        public GradientMarker() { }

        public GradientMarker(int x, int y)
        {
            location.X = x;
            location.Y = y;
            location.Height = markerSize;
            location.Width = markerSize;
            fillColor = Color.Black;
        }

        public GradientMarker(int x, int y, Color color)
        {
            location.X = x;
            location.Y = y;
            location.Height = markerSize;
            location.Width = markerSize;
            fillColor = color;
        }

        public Rectangle Location
        {
            get { return location; }
            set { location = value; }
        }
        /// <summary>
        /// Rectangle is a struct, so X and Y write the stored field directly; setting Location.X
        /// through the getter would change only a copy.
        /// </summary>
        public int X
        {
            get { return location.X; }
            set { location.X = value; }
        }
        public int Y
        {
            get { return location.Y; }
            set { location.Y = value; }
        }
        public Color FillColor
        {
            get { return fillColor; }
            set { fillColor = value; }
        }
        public float Position
        {
            get { return position; }
            set { position = value; }
        }
    }
}
