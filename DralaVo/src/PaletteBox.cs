/*
 * Fixed-size swatch grid. A list of colors is rendered once into a cached bitmap, and Paint copies
 * that bitmap to the screen and then outlines the selected cell. A click maps the mouse point to a
 * list index and raises ColorChanged, and SelectedColor reads that index. Cells are 15 pixels
 * square on a 16-pixel pitch with a 1-pixel margin. CreatePalette, GetCellIndex and GetIndexRect
 * must all agree on this grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ColorPickerLib;

namespace DralaVo
{
    public class PaletteBox : UserControl
    {
        /// <summary>
        /// Drawn side of a cell; with the 16-pixel pitch this leaves a 1-pixel gap between cells.
        /// </summary>
        private const int palSize = 15;

        private List<PalColor> colors = new List<PalColor>();
        /// <summary>
        /// -1 means nothing is selected, so no outline is drawn and SelectedColor returns
        /// Transparent.
        /// </summary>
        private int selectedColor = -1;

        /// <summary>
        /// Rendered grid, rebuilt by CreatePalette at construction and on every resize.
        /// </summary>
        System.Drawing.Bitmap palBitmap;

        public PaletteBox()
        {

            InitializeComponent();
            LoadColors();
            // InitializeComponent sets the size before it attaches the Resize handler, so no
            // resize has built the bitmap yet. It is built here, after the colors are loaded.
            CreatePalette();
        }

        ///<summary> 
        /// 必要なデザイナ変数です。
        ///</summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(108, 26);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            // 
            // PaletteBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.DoubleBuffered = true;
            this.MaximumSize = new System.Drawing.Size(241, 129);
            this.MinimumSize = new System.Drawing.Size(241, 129);
            this.Name = "PaletteBox";
            this.Size = new System.Drawing.Size(241, 129);
            this.MouseLeave += new System.EventHandler(this.PaletteBox_MouseLeave);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PaletteBox_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PaletteBox_MouseMove);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PaletteBox_MouseClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PaletteBox_MouseDown);
            this.Resize += new System.EventHandler(this.PaletteBox_Resize);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PaletteBox_MouseUp);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public event EventHandler ColorChanged;

        protected virtual void OnColorChanged()
        {
            if (ColorChanged != null)
                ColorChanged(this, EventArgs.Empty);
        }

        public Color SelectedColor
        {
            get { if (selectedColor >= 0) { return colors[selectedColor].ToColor(); } else return Color.Transparent; }
        }

        private void LoadColors()
        {
            // Each pass appends the same ten colors, so the list ends with 17 × 10 = 170 entries
            // in a repeating pattern.
            for (int i = 0; i < 17; i++)

            {
                
                PalColor pc = new PalColor(Color.Black.A, Color.Black.R, Color.Black.G, Color.Black.B);
                colors.Add(pc);
                pc = new PalColor(Color.Blue.A, Color.Blue.R, Color.Blue.G, Color.Blue.B);
                colors.Add(pc);
                pc = new PalColor(Color.Red.A, Color.Red.R, Color.Red.G, Color.Red.B);
                colors.Add(pc);
                pc = new PalColor(Color.Green.A, Color.Green.R, Color.Green.G, Color.Green.B);
                colors.Add(pc);
                pc = new PalColor(Color.Yellow.A, Color.Yellow.R, Color.Yellow.G, Color.Yellow.B);
                colors.Add(pc);
                pc = new PalColor(Color.Orange.A, Color.Orange.R, Color.Orange.G, Color.Orange.B);
                colors.Add(pc);
                pc = new PalColor(Color.Purple.A, Color.Purple.R, Color.Purple.G, Color.Purple.B);
                colors.Add(pc);
                pc = new PalColor(Color.BlueViolet.A, Color.BlueViolet.R, Color.BlueViolet.G, Color.BlueViolet.B);
                colors.Add(pc);
                pc = new PalColor(Color.Aqua.A, Color.Aqua.R, Color.Aqua.G, Color.Aqua.B);
                colors.Add(pc);
                pc = new PalColor(Color.Firebrick.A, Color.Firebrick.R, Color.Firebrick.G, Color.Firebrick.B);
                colors.Add(pc);

            }

        }

        private void CreatePalette()
        {
            if (palBitmap != null)
                palBitmap.Dispose();
            // The bitmap matches the control's current size, and cells placed past its bottom edge
            // do not show. At 241 by 129 that leaves 8 visible rows of 15, or 120 cells.
            palBitmap = new Bitmap(this.Width, this.Height);
            Graphics g = Graphics.FromImage(palBitmap);

            int xOffset = 1;
            int yOffset = 1;


            for (int i = 0; i < colors.Count; i++)
            {

                Brush b = new SolidBrush(Color.FromArgb(colors[i].Alpha, colors[i].Red, colors[i].Green, colors[i].Blue));
                g.FillRectangle(b, xOffset, yOffset, palSize, palSize);
                b.Dispose();
                xOffset += 16;

                // The row wraps once the next cell would start at or past the right edge. At width
                // 241 the sixteenth cell would start at x 241, so each row holds 15 cells.
                if (xOffset >= palBitmap.Width)
                {
                    yOffset += 16;
                    xOffset = 1;
                }



            }
            g.Dispose();

        }

        private void PaletteBox_MouseClick(object sender, MouseEventArgs e)
        {
            palBitmap.GetPixel(e.X, e.Y);
            selectedColor = GetCellIndex(e.Location);
            OnColorChanged();
            Invalidate();
        }

        private int GetCellIndex(Point location)
        {
            // A click at (40, 20) gives xHit 3 and yHit 2, with xCells (241 − 1)/16 = 15, so the
            // index is 1 × 15 + 3 − 1 = 17.
            int xHit = (location.X / 16) + 1;
            int yHit = (location.Y / 16) + 1;
            int xCells = (ClientRectangle.Width - 1) / 16;

            return ((yHit-1) * xCells) + xHit - 1;

        }

        private Rectangle GetIndexRect(int index)
        {
            // This is the inverse of GetCellIndex. Index 17 falls in row 1, column 2, so the
            // rectangle starts at (33, 17), which is the cell holding a click at (40, 20).
            int xCells = (ClientRectangle.Width - 1) / 16;

            Rectangle r = new Rectangle();
            r.Width = palSize;
            r.Height = palSize;
            r.Y = (int)(Math.Floor((double)index / xCells) * 16) + 1;
            r.X = (index % xCells) * 16 + 1;


            return r;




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
            //Render the palette
            e.Graphics.DrawImage(palBitmap, 0, 0);

            // The outline is drawn over the cached bitmap on each paint, so a change of selection
            // needs only Invalidate and not a rebuild.
            if (selectedColor >= 0)
            {
                using (Pen outline = new Pen(Color.Blue, 2.0f))
                    e.Graphics.DrawRectangle(outline, GetIndexRect(selectedColor));
            }

        }

        private void PaletteBox_Resize(object sender, EventArgs e)
        {
            CreatePalette();
        }

        private void PaletteBox_MouseLeave(object sender, EventArgs e)
        {

        }
    }
}
