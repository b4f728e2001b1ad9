/*
 * Keeps two ColorBlend values, fill and line, and shows the one picked by the checked radio button
 * in the gradient strip. Callers set the properties to load the controls, and read them back after
 * ColorChanged. Only the strip's ColorChanged handler stores an edited blend into the chosen
 * field. The colour box and the palette write just the strip's selected stop. A shared loading
 * flag is set around each programmatic load, and the line width is shown one message later through
 * BeginInvoke.
 */
namespace DralaVo
{
    using System;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using SelsaRo;

    /// <summary>
    /// Modeless editor for a shape's fill and line. The gradient strip shows the stops of the
    /// chosen one (a single stop is a solid colour); the colour box and the palette set the
    /// selected stop, the angle preview the gradient angle. Every change raises ColorChanged.
    /// </summary>
    public class ColorPickerDialog : Form
    {
        /// <summary>
        /// Shown in the strip while rbFill is checked; the strip's ColorChanged handler replaces it
        /// with the strip's Gradient.
        /// </summary>
        private ColorBlend fillColor;
        private ColorBlend lineColor;
        /// <summary>
        /// Readonly, so LineSettings always returns this same object; the dialog writes only its
        /// Width, taken from numLineWidth.
        /// </summary>
        private readonly LineOptions lineSettings = new LineOptions();
        /// <summary>
        /// Set while the controls are loaded from the properties, so they raise no ColorChanged.
        /// </summary>
        private bool loading;

        private RadioButton rbFill;
        private RadioButton rbLine;
        private Label lblLineWidth;
        private NumericUpDown numLineWidth;
        private GradientStrip gradientStrip;
        private AnglePreview anglePreview;
        private ColorBox colorBox;
        private PaletteBox paletteBox;

        public ColorPickerDialog()
        {
            this.InitializeComponent();
        }

        public event EventHandler ColorChanged;

        public ColorBlend FillColor
        {
            get
            {
                return this.fillColor;
            }
            set
            {
                this.fillColor = value;
                this.ShowBlend();
            }
        }

        public ColorBlend LineColor
        {
            get
            {
                return this.lineColor;
            }
            set
            {
                this.lineColor = value;
                this.ShowBlend();
            }
        }

        public LineOptions LineSettings
        {
            get
            {
                return this.lineSettings;
            }
        }

        /// <summary>
        /// The gradient angle in degrees, clockwise.
        /// </summary>
        public float Angle
        {
            get
            {
                return this.anglePreview.Angle;
            }
        }

        /// <summary>
        /// Every notification in the dialog passes through here, so the loading flag silences all
        /// of them at once.
        /// </summary>
        private void OnColorChanged()
        {
            if (!this.loading && this.ColorChanged != null)
            {
                this.ColorChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Loads the strip, the colour box and the angle preview from the fill or the line.
        /// </summary>
        private void ShowBlend()
        {
            // The Gradient setter may raise the strip's events. With loading set,
            // GradientStrip_ColorChanged still copies the blend but OnColorChanged stays silent.
            this.loading = true;
            this.gradientStrip.Gradient = this.rbFill.Checked ? this.fillColor : this.lineColor;
            this.colorBox.CurrentColor = this.gradientStrip.SelectedColor;
            this.anglePreview.Gradient = this.gradientStrip.Gradient;
            this.loading = false;

            // Callers set LineSettings.Width after the colours, so the field is read once they
            // are done.
            if (this.IsHandleCreated)
            {
                // Before the handle exists nothing is queued, so numLineWidth keeps its current
                // value.
                this.BeginInvoke(new MethodInvoker(this.ShowLineWidth));
            }
        }

        private void ShowLineWidth()
        {
            this.loading = true;
            // Clamps into the spinner's range, 0 (the default Minimum) to 100: a width of 150
            // shows as 100. The loading flag keeps NumLineWidth_ValueChanged from writing the
            // clamped value back.
            this.numLineWidth.Value = Math.Max(this.numLineWidth.Minimum, Math.Min(this.numLineWidth.Maximum, (decimal)this.lineSettings.Width));
            this.loading = false;
        }

        private void Target_CheckedChanged(object sender, EventArgs e)
        {
            // A switch raises CheckedChanged on both buttons; only the newly checked one reloads,
            // so ShowBlend runs once per switch.
            if (((RadioButton)sender).Checked)
            {
                this.ShowBlend();
            }
        }

        private void GradientStrip_ColorChanged(object sender, EventArgs e)
        {
            ColorBlend blend = this.gradientStrip.Gradient;
            if (this.rbFill.Checked)
            {
                this.fillColor = blend;
            }
            else
            {
                this.lineColor = blend;
            }

            this.anglePreview.Gradient = blend;
            this.OnColorChanged();
        }

        private void GradientStrip_SelectionChanged(object sender, EventArgs e)
        {
            // Picking another stop only updates the colour box; no blend changes, so no
            // ColorChanged is raised.
            this.colorBox.CurrentColor = this.gradientStrip.SelectedColor;
        }

        private void ColorBox_ColorChanged(object sender, EventArgs e)
        {
            this.gradientStrip.SelectedColor = this.colorBox.CurrentColor;
        }

        private void PaletteBox_ColorChanged(object sender, EventArgs e)
        {
            this.colorBox.CurrentColor = this.paletteBox.SelectedColor;
            this.gradientStrip.SelectedColor = this.paletteBox.SelectedColor;
        }

        private void AnglePreview_MouseClick(object sender, MouseEventArgs e)
        {
            // The angle is not stored here; listeners read Angle from the preview after this
            // notification.
            this.OnColorChanged();
        }

        private void NumLineWidth_ValueChanged(object sender, EventArgs e)
        {
            if (!this.loading)
            {
                this.lineSettings.Width = (float)this.numLineWidth.Value;
                this.OnColorChanged();
            }
        }

        /// <summary>
        /// rbFill.Checked and numLineWidth.Value are set before their handlers are attached, so
        /// building the form runs neither ShowBlend nor a width write.
        /// </summary>
        private void InitializeComponent()
        {
            this.rbFill = new System.Windows.Forms.RadioButton();
            this.rbLine = new System.Windows.Forms.RadioButton();
            this.lblLineWidth = new System.Windows.Forms.Label();
            this.numLineWidth = new System.Windows.Forms.NumericUpDown();
            this.gradientStrip = new DralaVo.GradientStrip();
            this.anglePreview = new DralaVo.AnglePreview();
            this.colorBox = new DralaVo.ColorBox();
            this.paletteBox = new DralaVo.PaletteBox();
            ((System.ComponentModel.ISupportInitialize)(this.numLineWidth)).BeginInit();
            this.SuspendLayout();
            //
            // rbFill
            //
            this.rbFill.Checked = true;
            this.rbFill.Location = new System.Drawing.Point(12, 10);
            this.rbFill.Name = "rbFill";
            this.rbFill.Size = new System.Drawing.Size(50, 20);
            this.rbFill.TabIndex = 0;
            this.rbFill.Text = "Fill";
            this.rbFill.CheckedChanged += new System.EventHandler(this.Target_CheckedChanged);
            //
            // rbLine
            //
            this.rbLine.Location = new System.Drawing.Point(66, 10);
            this.rbLine.Name = "rbLine";
            this.rbLine.Size = new System.Drawing.Size(50, 20);
            this.rbLine.TabIndex = 1;
            this.rbLine.Text = "Line";
            this.rbLine.CheckedChanged += new System.EventHandler(this.Target_CheckedChanged);
            //
            // lblLineWidth
            //
            this.lblLineWidth.Location = new System.Drawing.Point(130, 13);
            this.lblLineWidth.Name = "lblLineWidth";
            this.lblLineWidth.Size = new System.Drawing.Size(64, 16);
            this.lblLineWidth.Text = "Line width";
            //
            // numLineWidth
            //
            this.numLineWidth.DecimalPlaces = 1;
            this.numLineWidth.Location = new System.Drawing.Point(200, 10);
            this.numLineWidth.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numLineWidth.Name = "numLineWidth";
            this.numLineWidth.Size = new System.Drawing.Size(56, 20);
            this.numLineWidth.TabIndex = 2;
            this.numLineWidth.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numLineWidth.ValueChanged += new System.EventHandler(this.NumLineWidth_ValueChanged);
            //
            // gradientStrip
            //
            this.gradientStrip.Location = new System.Drawing.Point(12, 36);
            this.gradientStrip.Name = "gradientStrip";
            this.gradientStrip.Size = new System.Drawing.Size(352, 33);
            this.gradientStrip.TabIndex = 3;
            this.gradientStrip.ColorChanged += new System.EventHandler(this.GradientStrip_ColorChanged);
            this.gradientStrip.SelectionChanged += new System.EventHandler(this.GradientStrip_SelectionChanged);
            //
            // anglePreview
            //
            this.anglePreview.Location = new System.Drawing.Point(376, 8);
            this.anglePreview.Name = "anglePreview";
            this.anglePreview.Size = new System.Drawing.Size(127, 61);
            this.anglePreview.TabIndex = 4;
            this.anglePreview.MouseClick += new System.Windows.Forms.MouseEventHandler(this.AnglePreview_MouseClick);
            //
            // colorBox
            //
            this.colorBox.Location = new System.Drawing.Point(12, 76);
            this.colorBox.Name = "colorBox";
            this.colorBox.TabIndex = 5;
            this.colorBox.ColorChanged += new System.EventHandler(this.ColorBox_ColorChanged);
            //
            // paletteBox
            //
            this.paletteBox.Location = new System.Drawing.Point(262, 76);
            this.paletteBox.Name = "paletteBox";
            this.paletteBox.TabIndex = 6;
            this.paletteBox.ColorChanged += new System.EventHandler(this.PaletteBox_ColorChanged);
            //
            // ColorPickerDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 240);
            this.Controls.Add(this.rbFill);
            this.Controls.Add(this.rbLine);
            this.Controls.Add(this.lblLineWidth);
            this.Controls.Add(this.numLineWidth);
            this.Controls.Add(this.gradientStrip);
            this.Controls.Add(this.anglePreview);
            this.Controls.Add(this.colorBox);
            this.Controls.Add(this.paletteBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ColorPickerDialog";
            this.ShowInTaskbar = false;
            this.Text = "Color";
            ((System.ComponentModel.ISupportInitialize)(this.numLineWidth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
