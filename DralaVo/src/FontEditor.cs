/*
 * Lets a user pick a font family, size and bold, italic and underline flags from a tool strip,
 * type sample text, and see that text drawn in the chosen font below. Each public setter and each
 * tool strip handler stores its value in the fields, then calls GeneratePreview, which redraws
 * into the preview bitmap, and then invalidates the panel that shows that bitmap as its background
 * image. The panel's Resize handler replaces the bitmap with one of the panel's size; until it
 * runs, GeneratePreview draws into a 1 by 1 bitmap.
 */
namespace DralaVo
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// User control for editing Fonts
    /// </summary>
    public class FontEditor : UserControl
    {
        /// <summary>
        /// A bit field of FontStyle flags. The button handlers set or clear one bit each, so any
        /// other bit, such as Strikeout, is kept as given.
        /// </summary>
        private FontStyle style;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnUnderline;
        private System.Windows.Forms.ToolStripComboBox cmboFamily;
        private System.Windows.Forms.ToolStripComboBox cmboSize;
        private System.Windows.Forms.ToolStripButton btnBold;
        private System.Windows.Forms.ToolStripButton btnItalic;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.RichTextBox rtextText;
        private System.Windows.Forms.Panel pnlPreview;
        private string fontName = "Arial";
        private float fontSize = 14F;

        /// <summary>
        /// Starts at 1 by 1 so that GeneratePreview has a target before the panel's first resize.
        /// </summary>
        private Bitmap preview = new Bitmap(1, 1);

        /// <summary>
        /// Initializes a new control using the specified font properties
        /// </summary>
        /// <param name="fontName">Font name</param>
        /// <param name="fontSize">Font size</param>
        /// <param name="style">Font style</param>
        /// <param name="text">Text to preview</param>
        public FontEditor(string fontName, float fontSize, FontStyle style, string text)
        {
            // The fields are set before InitializeComponent. Assigning the combo and text box
            // below raises their change handlers, which read these fields.
            this.fontName = fontName;
            this.fontSize = fontSize;
            this.style = style;
            this.InitializeComponent();
            // Must run before cmboFamily.Text is set, because the drop-down-list combo can only
            // show a name that is among its items.
            this.LoadFonts();
            this.rtextText.Text = text;
            this.cmboFamily.Text = fontName;
            // ToString and the double.TryParse in CmboSize_TextChanged both use the current
            // culture, so the size parses back to the same number.
            this.cmboSize.Text = fontSize.ToString();
            // Setting Checked here does not raise the buttons' Click handlers, so the style passed
            // in is not altered.
            this.CheckStyles();
            // Draws once more with every value in place, since the redraws raised by the
            // assignments above may have seen only part of the new state.
            this.GeneratePreview();
        }

        /// <summary>
        /// Initializes a new control with default values
        /// </summary>
        public FontEditor()
        {
            // Keeps the field defaults of Arial, 14 and no style flags, with empty text. The
            // family combo is left showing no name.
            this.InitializeComponent();
            this.LoadFonts();
            this.GeneratePreview();
        }

        /// <summary>
        /// Gets or sets the font name
        /// </summary>
        public string FontName
        {
            get
            {
                return this.fontName;
            }
            set
            {
                this.fontName = value;
                // This can raise SelectedIndexChanged, which stores the combo text back into
                // fontName. The calls below redraw even when no event fires.
                this.cmboFamily.Text = this.fontName;
                this.GeneratePreview();
                this.pnlPreview.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the font size
        /// </summary>
        public float FontSize
        {
            get
            {
                return this.fontSize;
            }
            set
            {
                this.fontSize = value;
                this.cmboSize.Text = this.fontSize.ToString();
                this.GeneratePreview();
                this.pnlPreview.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the font style
        /// </summary>
        public FontStyle Style
        {
            get
            {
                return this.style;
            }
            set
            {
                this.style = value;
                this.CheckStyles();
                this.GeneratePreview();
                this.pnlPreview.Invalidate();
            }
        }

        /// <summary>
        /// Get sor sets the text to preview
        /// </summary>
        public string FontText
        {
            get
            {
                return this.rtextText.Text;
            }
            set
            {
                this.rtextText.Text = value;
                this.GeneratePreview();
                this.pnlPreview.Invalidate();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Checks the current font style and marks the corresponding buttons
        /// </summary>
        private void CheckStyles()
        {
            // Each flag is tested on its own because FontStyle is a bit field; Bold | Underline
            // checks two buttons. A flag that is not set leaves its button unchecked.
            this.btnBold.Checked = this.btnItalic.Checked = this.btnUnderline.Checked = false;
            // For example, Bold | Underline is 5: 5 & 1 = 1 checks Bold, 5 & 2 = 0 leaves Italic
            // off, and 5 & 4 = 4 checks Underline.
            if ((this.style & FontStyle.Bold) == FontStyle.Bold)
            {
                this.btnBold.Checked = true;
            }

            if ((this.style & FontStyle.Italic) == FontStyle.Italic)
            {
                this.btnItalic.Checked = true;
            }

            if ((this.style & FontStyle.Underline) == FontStyle.Underline)
            {
                this.btnUnderline.Checked = true;
            }
        }

        /// <summary>
        /// Loads the available fonts in the computer in the font family combo box
        /// </summary>
        private void LoadFonts()
        {
            // Each installed family's Name is added in the order returned, and that same name is
            // passed to the Font constructor in GeneratePreview.
            FontFamily[] fonts = FontFamily.Families;
            for (int i = 0; i < fonts.Length; i++)
            {
                this.cmboFamily.Items.Add(fonts[i].Name);
            }
        }

        /// <summary>
        /// Selected font changed
        /// </summary>
        /// <param name="sender">Control that triggered the event</param>
        /// <param name="e">Event parameters</param>
        private void CmboFamily_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.fontName = this.cmboFamily.Text;
            this.GeneratePreview();
            this.pnlPreview.Invalidate();
        }

        /// <summary>
        /// Selected size changeds
        /// </summary>
        /// <param name="sender">Control that triggered the event</param>
        /// <param name="e">Event parameters</param>
        private void CmboSize_TextChanged(object sender, EventArgs e)
        {
            double size;
            // Empty, non-numeric, zero or negative text keeps the previous size. Typing "12" fires
            // first with "1" and then with "12", and both are drawn.
            if (!double.TryParse(this.cmboSize.Text, out size) || size <= 0)
            {
                return;
            }

            this.fontSize = (float)size;
            this.GeneratePreview();
            this.pnlPreview.Invalidate();
        }

        /// <summary>
        /// Button Bold clicked
        /// </summary>
        /// <param name="sender">Control that triggered the event</param>
        /// <param name="e">Event parameters</param>
        private void BtnBold_Click(object sender, EventArgs e)
        {
            // With CheckOnClick set, the button toggles Checked before Click is raised, so Checked
            // already holds the new state.
            if (this.btnBold.Checked)
            {
                this.style |= FontStyle.Bold;
            }
            else
            {
                // Clears only the Bold bit: for example, 5 (Bold | Underline) becomes 4
                // (Underline).
                this.style &= ~FontStyle.Bold;
            }

            this.GeneratePreview();
            this.pnlPreview.Invalidate();
        }

        /// <summary>
        /// Button italic clicked
        /// </summary>
        /// <param name="sender">Control that triggered the event</param>
        /// <param name="e">Event parameters</param>
        private void BtnItalic_Click(object sender, EventArgs e)
        {
            if (this.btnItalic.Checked)
            {
                this.style |= FontStyle.Italic;
            }
            else
            {
                this.style &= ~FontStyle.Italic;
            }

            this.GeneratePreview();
            this.pnlPreview.Invalidate();
        }

        /// <summary>
        /// Button underline clicked
        /// </summary>
        /// <param name="sender">Control that triggered the event</param>
        /// <param name="e">Event parameters</param>
        private void BtnUnderline_Click(object sender, EventArgs e)
        {
            if (this.btnUnderline.Checked)
            {
                this.style |= FontStyle.Underline;
            }
            else
            {
                this.style &= ~FontStyle.Underline;
            }

            this.GeneratePreview();
            this.pnlPreview.Invalidate();
        }

        /// <summary>
        /// Preview text changed
        /// </summary>
        /// <param name="sender">Control that triggered the event</param>
        /// <param name="e">Event parameters</param>
        private void RtextText_TextChanged(object sender, EventArgs e)
        {
            this.GeneratePreview();
            this.pnlPreview.Invalidate();
        }

        /// <summary>
        /// Generates the preview of the selected font
        /// </summary>
        private void GeneratePreview()
        {
            // Draws straight into the image the panel uses as its background, so the Invalidate
            // calls that follow are what make the change appear.
            Graphics g = Graphics.FromImage(this.preview);
            g.Clear(Color.White);

            // A family without the chosen style leaves the preview blank.
            Font font;
            try
            {
                // The FontSize setter and the constructor pass any size through. A size of zero or
                // below also makes the Font constructor throw ArgumentException and ends here.
                font = new Font(this.fontName, this.fontSize, this.style);
            }
            catch (ArgumentException)
            {
                g.Dispose();
                return;
            }

            SizeF s = g.MeasureString(this.rtextText.Text, font);

            // Centres on the panel's size, not the bitmap's. For example, a 420-wide panel and
            // 100-wide text give 210 - 50 = 160. Text wider than the panel gives a negative value,
            // which is clamped to 0 so that the start of the text stays visible.
            int x = System.Math.Max((this.pnlPreview.Width / 2) - ((int)s.Width / 2), 0);
            int y = System.Math.Max((this.pnlPreview.Height / 2) - ((int)s.Height / 2), 0);

            using (SolidBrush ink = new SolidBrush(Color.Black))
                g.DrawString(
                    this.rtextText.Text,
                    font,
                    ink,
                    new PointF(x, y));

            // A new Font and Graphics are made on each redraw, so both are released here.
            font.Dispose();
            g.Dispose();
        }

        /// <summary>
        /// Preview panel resized
        /// </summary>
        /// <param name="sender">Control that triggered the event</param>
        /// <param name="e">Event parameters</param>
        private void PnlPreview_Resize(object sender, EventArgs e)
        {
            // The panel's BackgroundImage is detached along with the disposal, so the panel does
            // not keep a reference to the disposed bitmap.
            if (this.preview != null)
            {
                this.preview.Dispose();
                this.pnlPreview.BackgroundImage = null;
                this.preview = null;
            }

            // Sized to the panel so the centring in GeneratePreview matches what is shown.
            // A panel shrunk to nothing, as in a minimised window, keeps a 1 by 1 bitmap.
            this.preview = new Bitmap(Math.Max(this.pnlPreview.Width, 1), Math.Max(this.pnlPreview.Height, 1));
            // The bitmap is drawn before it is assigned, so the panel first shows a finished
            // image.
            this.GeneratePreview();
            this.pnlPreview.BackgroundImage = this.preview;
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FontEditor));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.cmboFamily = new System.Windows.Forms.ToolStripComboBox();
            this.cmboSize = new System.Windows.Forms.ToolStripComboBox();
            this.btnBold = new System.Windows.Forms.ToolStripButton();
            this.btnItalic = new System.Windows.Forms.ToolStripButton();
            this.btnUnderline = new System.Windows.Forms.ToolStripButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.rtextText = new System.Windows.Forms.RichTextBox();
            this.pnlPreview = new System.Windows.Forms.Panel();
            this.toolStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            //
            // toolStrip1
            //
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmboFamily,
            this.cmboSize,
            this.btnBold,
            this.btnItalic,
            this.btnUnderline});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(426, 25);
            this.toolStrip1.TabIndex = 10;
            this.toolStrip1.Text = "toolStrip1";
            //
            // cmboFamily
            //
            this.cmboFamily.AutoSize = false;
            this.cmboFamily.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmboFamily.Name = "cmboFamily";
            this.cmboFamily.Size = new System.Drawing.Size(200, 21);
            this.cmboFamily.ToolTipText = "Font Name";
            this.cmboFamily.SelectedIndexChanged += new System.EventHandler(this.CmboFamily_SelectedIndexChanged);
            //
            // cmboSize
            //
            this.cmboSize.AutoSize = false;
            this.cmboSize.DropDownWidth = 75;
            this.cmboSize.Items.AddRange(new object[] {
            "4",
            "6",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "16",
            "18",
            "20",
            "22",
            "24",
            "28",
            "32",
            "36",
            "40",
            "48",
            "56",
            "64",
            "72",
            "144"});
            this.cmboSize.Name = "cmboSize";
            this.cmboSize.Size = new System.Drawing.Size(50, 21);
            this.cmboSize.ToolTipText = "Size";
            this.cmboSize.TextChanged += new System.EventHandler(this.CmboSize_TextChanged);
            //
            // btnBold
            //
            this.btnBold.CheckOnClick = true;
            this.btnBold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnBold.Image = ((System.Drawing.Image)(resources.GetObject("btnBold.Image")));
            this.btnBold.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBold.Name = "btnBold";
            this.btnBold.Size = new System.Drawing.Size(23, 22);
            this.btnBold.Text = "toolStripButton3";
            this.btnBold.ToolTipText = "Bold";
            this.btnBold.Click += new System.EventHandler(this.BtnBold_Click);
            //
            // btnItalic
            //
            this.btnItalic.CheckOnClick = true;
            this.btnItalic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnItalic.Image = ((System.Drawing.Image)(resources.GetObject("btnItalic.Image")));
            this.btnItalic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnItalic.Name = "btnItalic";
            this.btnItalic.Size = new System.Drawing.Size(23, 22);
            this.btnItalic.Text = "toolStripButton2";
            this.btnItalic.ToolTipText = "Italic";
            this.btnItalic.Click += new System.EventHandler(this.BtnItalic_Click);
            //
            // btnUnderline
            //
            this.btnUnderline.CheckOnClick = true;
            this.btnUnderline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnUnderline.Image = ((System.Drawing.Image)(resources.GetObject("btnUnderline.Image")));
            this.btnUnderline.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUnderline.Name = "btnUnderline";
            this.btnUnderline.Size = new System.Drawing.Size(23, 22);
            this.btnUnderline.Text = "toolStripButton1";
            this.btnUnderline.ToolTipText = "Underline";
            this.btnUnderline.Click += new System.EventHandler(this.BtnUnderline_Click);
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.rtextText, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlPreview, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 25);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(426, 208);
            this.tableLayoutPanel1.TabIndex = 11;
            //
            // rtextText
            //
            this.rtextText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtextText.Location = new System.Drawing.Point(3, 3);
            this.rtextText.Name = "rtextText";
            this.rtextText.Size = new System.Drawing.Size(420, 98);
            this.rtextText.TabIndex = 1;
            this.rtextText.Text = "";
            this.rtextText.TextChanged += new System.EventHandler(this.RtextText_TextChanged);
            //
            // pnlPreview
            //
            this.pnlPreview.BackColor = System.Drawing.Color.White;
            this.pnlPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPreview.Location = new System.Drawing.Point(3, 107);
            this.pnlPreview.Name = "pnlPreview";
            this.pnlPreview.Size = new System.Drawing.Size(420, 98);
            this.pnlPreview.TabIndex = 2;
            this.pnlPreview.Resize += new System.EventHandler(this.PnlPreview_Resize);
            //
            // FontEditor
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FontEditor";
            this.Size = new System.Drawing.Size(426, 233);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
