/*
 * Shows a grid of colour swatches. The constructor first fills a list with preset colours, then
 * paints them once into an off-screen bitmap, so LoadColors must run before CreatePalette. The
 * Paint handler only copies that bitmap to the control, and PaletteBox_MouseClick reads the pixel
 * under the cursor from it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ColorPickerLib
{
    /// <summary>
    /// Palette numbers to hold our colors
    /// </summary>
    public partial class PaletteBox : UserControl
    {
        List<PalColor> colors = new List<PalColor>();
        /// <summary>
        /// Side of each swatch in pixels; swatches are placed every 16 pixels, leaving a one-pixel
        /// gap.
        /// </summary>
        const int palSize = 15;
        Bitmap palBitmap;


        public PaletteBox()
        {
            InitializeComponent();
            LoadColors();
            CreatePalette();
        }


        private void LoadColors()
        {
            // Each of the 14 passes appends the same ten colours, so the list ends with 140
            // entries in a repeating order.
            for(int c=0;c<14;c++)
            {
                PalColor pal;
                
                pal = new PalColor(Color.Black.A, Color.Black.R, Color.Black.G,Color.Black.B);
                colors.Add(pal); 
                pal = new PalColor(Color.Blue.A, Color.Blue.R, Color.Blue.G, Color.Blue.B); colors.Add(pal);
                pal = new PalColor(Color.Red.A, Color.Red.R, Color.Red.G, Color.Red.B); colors.Add(pal);
                pal = new PalColor(Color.Green.A, Color.Green.R, Color.Green.G, Color.Green.B); colors.Add(pal);
                pal = new PalColor(Color.Yellow.A, Color.Yellow.R, Color.Yellow.G, Color.Yellow.B); colors.Add(pal);
                pal = new PalColor(Color.Orange.A, Color.Orange.R, Color.Orange.G, Color.Orange.B); colors.Add(pal);
                pal = new PalColor(Color.Purple.A, Color.Purple.R, Color.Purple.G, Color.Purple.B); colors.Add(pal);
                pal = new PalColor(Color.BlueViolet.A, Color.BlueViolet.R, Color.BlueViolet.G, Color.BlueViolet.B); colors.Add(pal);
                pal = new PalColor(Color.Aqua.A, Color.Aqua.R, Color.Aqua.G, Color.Aqua.B); colors.Add(pal);
                pal = new PalColor(Color.Firebrick.A, Color.Firebrick.R, Color.Firebrick.G, Color.Firebrick.B); colors.Add(pal);
            }
        }

        private void CreatePalette()
        {
            // Sized to the control when the constructor runs, 248 by 160 as set in
            // InitializeComponent.
            palBitmap = new Bitmap(this.Width, this.Height);
            Graphics g = Graphics.FromImage(palBitmap);

            int x = 0;
            int y = 0;

            for(int c=0;c<colors.Count;c++)
            {
                Brush brush = new SolidBrush(Color.FromArgb(colors[c].Alpha, colors[c].Red, colors[c].Green, colors[c].Blue));
                g.FillRectangle(brush, x, y, palSize, palSize);
                brush.Dispose();
                // With width 248 a row holds swatches at x = 0 to 240, sixteen in all, before
                // wrapping; 140 colours give eight full rows and twelve in a ninth at y = 128.
                x += 16;

                if(x >= palBitmap.Width)
                {
                    y += 16;
                    x = 0;
                }
            }
            g.Dispose();
        }

        private void PaletteBox_Click(object sender, EventArgs e)
        {

        }

        private void PaletteBox_MouseClick(object sender, MouseEventArgs e)
        {
            // GetPixel throws if the point lies outside the bitmap; gaps between swatches read as
            // transparent, since a new bitmap starts empty.
            Color colorAtXY = palBitmap.GetPixel(e.X, e.Y);
        }

        private void PaletteBox_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void PaletteBox_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void PaletteBox_MouseUp(object sender, MouseEventArgs e)
        {

        }

      

        private void PaletteBox_Paint(object sender, PaintEventArgs e)
        {
            // Copies the cached bitmap at the origin instead of redrawing each swatch.
            e.Graphics.DrawImage(palBitmap, 0, 0);
        }
    }
}
