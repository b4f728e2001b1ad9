namespace DralaVo
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Channel a strip edits; its name is shown as the strip's label.
    /// </summary>
    public enum ColorRangeType
    {
        A,
        R,
        G,
        B
    }

    /// <summary>
    /// User control with a Black and White strip (base color is white)
    /// </summary>
    public class ColorStrip : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblStrip;
        private System.Windows.Forms.NumericUpDown spinAlpha;
        private ColorRange colorRange;
        private Image stripImage;
        private ColorRangeType type;
        private int stripHeight = 20;
        /// <summary>
        /// Size used when InitializeStrip builds the strip image.
        /// </summary>
        private int stripWidth = 100;

        /// <summary>
        /// Initializes a new ColorStrip user control
        /// </summary>
        public ColorStrip()
        {
            this.InitializeComponent();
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
        /// Gets or sets the color diplayed int eh color strip
        /// </summary>
        public Color BaseColor
        {
            get
            {
                return this.colorRange.BaseColor;
            }

            set
            {
                // No copy is stored here; colorRange holds the base colour.
                this.colorRange.BaseColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the type of the strip (Red, Green, Blue, Alpha)
        /// </summary>
        public ColorRangeType Type
        {
            get
            {
                return this.type;
            }

            set
            {
                this.type = value;
                this.colorRange.Type = this.type;
                // The label shows the enum name, so R shows "R".
                this.lblStrip.Text = this.type.ToString();
            }
        }

        /// <summary>
        /// Gets or sets the height of the color strip
        /// </summary>
        public int StripHeight
        {
            get
            {
                return this.stripHeight;
            }

            set
            {
                this.stripHeight = value;
            }
        }

        /// <summary>
        /// Gets ot sets the width of the color strip
        /// </summary>
        public int StripWidth
        {
            get
            {
                return this.stripWidth;
            }

            set
            {
                this.stripWidth = value;
            }
        }

        /// <summary>
        /// Gets or sets the color strip image
        /// </summary>
        public Image StripImage
        {
            get
            {
                return this.stripImage;
            }

            set
            {
                this.stripImage = value;
            }
        }

        /// <summary>
        /// Occurs when the color changes
        /// </summary>
        public event EventHandler ColorChanged = null;

        /// <summary>
        /// Raises the ColorChanged event
        /// </summary>
        private void OnColorChanged()
        {
            // The delegate is null while nobody has subscribed.
            if (ColorChanged != null)
            {
                ColorChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Creates a new image based on the current settings
        /// </summary>
        private void InitializeStrip()
        {
            this.stripImage = new Bitmap(this.stripWidth, this.stripHeight);
        }

        /// <summary>
        /// Gradient range color changed
        /// </summary>
        /// <param name="sender">Control that triggered the event</param>
        /// <param name="e">Event parameters</param>
        private void ColorRange_ColorChanged(object sender, EventArgs e)
        {
            // The values are compared before copying so the spin box and colorRange do not keep
            // setting each other; the second handler finds them equal and stops.
            if (this.spinAlpha.Value != this.colorRange.Value)
            {
                this.spinAlpha.Value = this.colorRange.Value;
            }

            this.OnColorChanged();
        }

        /// <summary>
        /// Alpha value changed
        /// </summary>
        /// <param name="sender">Control that triggered the event</param>
        /// <param name="e">Event parameters</param>
        private void SpinAlpha_ValueChanged(object sender, EventArgs e)
        {
            // Same guard in the other direction, from the spin box to colorRange.
            if (this.colorRange.Value != this.spinAlpha.Value)
            {
                this.colorRange.Value = (int)this.spinAlpha.Value;
            }

            this.OnColorChanged();
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblStrip = new System.Windows.Forms.Label();
            this.spinAlpha = new System.Windows.Forms.NumericUpDown();
            this.colorRange = new ColorRange();
            ((System.ComponentModel.ISupportInitialize)(this.spinAlpha)).BeginInit();
            this.SuspendLayout();
            //
            // lblStrip
            //
            this.lblStrip.AutoSize = true;
            this.lblStrip.Location = new System.Drawing.Point(-3, 4);
            this.lblStrip.Margin = new System.Windows.Forms.Padding(0);
            this.lblStrip.Name = "lblStrip";
            this.lblStrip.Size = new System.Drawing.Size(14, 13);
            this.lblStrip.TabIndex = 10;
            this.lblStrip.Text = "A";
            //
            // spinAlpha
            //
            this.spinAlpha.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.spinAlpha.Location = new System.Drawing.Point(113, 0);
            this.spinAlpha.Margin = new System.Windows.Forms.Padding(0);
            this.spinAlpha.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.spinAlpha.Name = "spinAlpha";
            this.spinAlpha.Size = new System.Drawing.Size(42, 20);
            this.spinAlpha.TabIndex = 9;
            this.spinAlpha.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.spinAlpha.ValueChanged += new System.EventHandler(this.SpinAlpha_ValueChanged);
            //
            // colorRange
            //
            this.colorRange.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.colorRange.BackColor = System.Drawing.Color.Black;
            this.colorRange.BaseColor = System.Drawing.Color.White;
            this.colorRange.Location = new System.Drawing.Point(11, 0);
            this.colorRange.Margin = new System.Windows.Forms.Padding(0);
            this.colorRange.Name = "colorRange";
            this.colorRange.Size = new System.Drawing.Size(96, 20);
            this.colorRange.TabIndex = 11;
            this.colorRange.Type = DralaVo.ColorRangeType.A;
            this.colorRange.Value = 255;
            this.colorRange.ColorChanged += new System.EventHandler(this.ColorRange_ColorChanged);
            //
            // ColorStrip
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.colorRange);
            this.Controls.Add(this.lblStrip);
            this.Controls.Add(this.spinAlpha);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(180, 20);
            this.MinimumSize = new System.Drawing.Size(100, 20);
            this.Name = "ColorStrip";
            this.Size = new System.Drawing.Size(155, 20);
            ((System.ComponentModel.ISupportInitialize)(this.spinAlpha)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
