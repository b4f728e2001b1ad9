/*
 * Composite color picker that keeps a wheel, a preview swatch, four channel strips and a hex field
 * all showing one color. Each child's ColorChanged handler passes the new color to SetColor, which
 * pushes it into every child, and then raises this control's own ColorChanged. Setting
 * CurrentColor also goes through SetColor but raises no event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DralaVo
{
    public class ColorBox : UserControl
    {
        ///<summary> 
        /// 必要なデザイナ変数です。
        ///</summary>
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private ColorWheel colorWheel;
        private ColorStrip colorStripB;
        private ColorStrip colorStripG;
        private ColorStrip colorStripR;
        private ColorStrip colorStripA;
        private HexEdit hexEdit;
        private ColorPreview colorPreview;

        public ColorBox()
        {
            InitializeComponent();
        }

        public event EventHandler ColorChanged;

        private void OnColorChanged()
        {
            if (ColorChanged != null)
                ColorChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// SetColor gives all four strips the same BaseColor, so the alpha strip serves as the
        /// single stored value.
        /// </summary>
        public Color CurrentColor
        {
            get { return colorStripA.BaseColor; }
            set { SetColor(value); }
        }

        private void colorWheel_ColorChanged(object sender, EventArgs e)
        {
            SetColor(colorWheel.HsvColor.ToColor());

            OnColorChanged();
        }

        private void colorStrip_ColorChanged(object sender, EventArgs e)
        {
            // One handler serves all four strips, and the sender tells which strip changed.
            ColorStrip cs = (ColorStrip)sender;

            SetColor(cs.BaseColor);

            OnColorChanged();
        }

        private void hexEdit_ColorChanged(object sender, EventArgs e)
        {
            SetColor(hexEdit.Color);

            OnColorChanged();

        }

        private void SetColor(Color c)
        {
            // The wheel works in HSV, so the color is converted before it is handed over.
            colorWheel.HsvColor = HsvColor.FromColor(c);

            colorPreview.BackColor = c;

            colorStripA.BaseColor = c;
            colorStripR.BaseColor = c;
            colorStripG.BaseColor = c;
            colorStripB.BaseColor = c;

            // A focused hex field is left alone so that text the user is typing is not rewritten
            // mid-edit.
            if (!hexEdit.Focused)
                hexEdit.Color = c;

        }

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

        #region コンポーネント デザイナ generated 

        ///<summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        ///</summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.hexEdit = new DralaVo.HexEdit();
            this.colorStripB = new DralaVo.ColorStrip();
            this.colorStripG = new DralaVo.ColorStrip();
            this.colorStripR = new DralaVo.ColorStrip();
            this.colorWheel = new DralaVo.ColorWheel();
            this.colorStripA = new DralaVo.ColorStrip();
            this.colorPreview = new DralaVo.ColorPreview();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(91, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 13);
            this.label1.TabIndex = 39;
            this.label1.Text = "Hex";
            // 
            // hexEdit
            // 
            this.hexEdit.Color = System.Drawing.Color.White;
            this.hexEdit.Location = new System.Drawing.Point(123, 5);
            this.hexEdit.MaxLength = 6;
            this.hexEdit.Name = "hexEdit";
            this.hexEdit.Size = new System.Drawing.Size(71, 20);
            this.hexEdit.TabIndex = 47;
            this.hexEdit.Text = "000000";
            this.hexEdit.ColorChanged += new System.EventHandler(this.hexEdit_ColorChanged);
            // 
            // colorStripB
            // 
            this.colorStripB.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colorStripB.Location = new System.Drawing.Point(111, 129);
            this.colorStripB.Margin = new System.Windows.Forms.Padding(0);
            this.colorStripB.MaximumSize = new System.Drawing.Size(180, 20);
            this.colorStripB.MinimumSize = new System.Drawing.Size(0, 20);
            this.colorStripB.Name = "colorStripB";
            this.colorStripB.Size = new System.Drawing.Size(131, 20);
            this.colorStripB.StripHeight = 20;
            this.colorStripB.StripImage = null;
            this.colorStripB.StripWidth = 100;
            this.colorStripB.TabIndex = 46;
            this.colorStripB.Type = DralaVo.ColorRangeType.B;
            this.colorStripB.ColorChanged += new System.EventHandler(this.colorStrip_ColorChanged);
            // 
            // colorStripG
            // 
            this.colorStripG.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colorStripG.Location = new System.Drawing.Point(111, 100);
            this.colorStripG.Margin = new System.Windows.Forms.Padding(0);
            this.colorStripG.MaximumSize = new System.Drawing.Size(180, 20);
            this.colorStripG.MinimumSize = new System.Drawing.Size(0, 20);
            this.colorStripG.Name = "colorStripG";
            this.colorStripG.Size = new System.Drawing.Size(131, 20);
            this.colorStripG.StripHeight = 20;
            this.colorStripG.StripImage = null;
            this.colorStripG.StripWidth = 100;
            this.colorStripG.TabIndex = 45;
            this.colorStripG.Type = DralaVo.ColorRangeType.G;
            this.colorStripG.ColorChanged += new System.EventHandler(this.colorStrip_ColorChanged);
            // 
            // colorStripR
            // 
            this.colorStripR.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colorStripR.Location = new System.Drawing.Point(111, 73);
            this.colorStripR.Margin = new System.Windows.Forms.Padding(0);
            this.colorStripR.MaximumSize = new System.Drawing.Size(180, 20);
            this.colorStripR.MinimumSize = new System.Drawing.Size(0, 20);
            this.colorStripR.Name = "colorStripR";
            this.colorStripR.Size = new System.Drawing.Size(131, 20);
            this.colorStripR.StripHeight = 20;
            this.colorStripR.StripImage = null;
            this.colorStripR.StripWidth = 100;
            this.colorStripR.TabIndex = 44;
            this.colorStripR.Type = DralaVo.ColorRangeType.R;
            this.colorStripR.ColorChanged += new System.EventHandler(this.colorStrip_ColorChanged);
            // 
            // colorWheel
            // 
            this.colorWheel.Location = new System.Drawing.Point(1, 48);
            this.colorWheel.Name = "colorWheel";
            this.colorWheel.Size = new System.Drawing.Size(103, 104);
            this.colorWheel.TabIndex = 42;
            this.colorWheel.ColorChanged += new System.EventHandler(this.colorWheel_ColorChanged);
            // 
            // colorStripA
            // 
            this.colorStripA.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colorStripA.Location = new System.Drawing.Point(111, 46);
            this.colorStripA.Margin = new System.Windows.Forms.Padding(0);
            this.colorStripA.MaximumSize = new System.Drawing.Size(180, 20);
            this.colorStripA.MinimumSize = new System.Drawing.Size(0, 20);
            this.colorStripA.Name = "colorStripA";
            this.colorStripA.Size = new System.Drawing.Size(131, 20);
            this.colorStripA.StripHeight = 20;
            this.colorStripA.StripImage = null;
            this.colorStripA.StripWidth = 100;
            this.colorStripA.TabIndex = 43;
            this.colorStripA.Type = DralaVo.ColorRangeType.A;
            this.colorStripA.ColorChanged += new System.EventHandler(this.colorStrip_ColorChanged);
            // 
            // colorPreview
            // 
            this.colorPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorPreview.Location = new System.Drawing.Point(1, 1);
            this.colorPreview.Name = "colorPreview";
            this.colorPreview.Size = new System.Drawing.Size(48, 46);
            this.colorPreview.TabIndex = 48;
            // 
            // ColorBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.colorPreview);
            this.Controls.Add(this.hexEdit);
            this.Controls.Add(this.colorStripB);
            this.Controls.Add(this.colorStripG);
            this.Controls.Add(this.colorStripR);
            this.Controls.Add(this.colorWheel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.colorStripA);
            this.MaximumSize = new System.Drawing.Size(244, 155);
            this.MinimumSize = new System.Drawing.Size(244, 155);
            this.Name = "ColorBox";
            this.Size = new System.Drawing.Size(244, 155);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
