namespace TELVELOR
{
    partial class FormMotions
    {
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lstMotions = new System.Windows.Forms.ListBox();
            this.lblStartFrame = new System.Windows.Forms.Label();
            this.spinStartFrame = new System.Windows.Forms.NumericUpDown();
            this.lblDuration = new System.Windows.Forms.Label();
            this.spinDuration = new System.Windows.Forms.NumericUpDown();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.spinStartFrame)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinDuration)).BeginInit();
            this.SuspendLayout();
            // 
            // lstMotions
            // 
            this.lstMotions.Location = new System.Drawing.Point(12, 12);
            this.lstMotions.Name = "lstMotions";
            this.lstMotions.Size = new System.Drawing.Size(160, 134);
            this.lstMotions.TabIndex = 0;
            this.lstMotions.SelectedIndexChanged += new System.EventHandler(this.lstMotions_SelectedIndexChanged);
            // 
            // lblStartFrame
            // 
            this.lblStartFrame.AutoSize = true;
            this.lblStartFrame.Location = new System.Drawing.Point(184, 14);
            this.lblStartFrame.Name = "lblStartFrame";
            this.lblStartFrame.Text = "Start frame";
            // 
            // spinStartFrame
            // 
            this.spinStartFrame.Location = new System.Drawing.Point(184, 32);
            this.spinStartFrame.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.spinStartFrame.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.spinStartFrame.Name = "spinStartFrame";
            this.spinStartFrame.Size = new System.Drawing.Size(90, 20);
            this.spinStartFrame.TabIndex = 1;
            this.spinStartFrame.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.spinStartFrame.ValueChanged += new System.EventHandler(this.spinStartFrame_ValueChanged);
            // 
            // lblDuration
            // 
            this.lblDuration.AutoSize = true;
            this.lblDuration.Location = new System.Drawing.Point(184, 62);
            this.lblDuration.Name = "lblDuration";
            this.lblDuration.Text = "Duration (frames)";
            // 
            // spinDuration
            // 
            this.spinDuration.Location = new System.Drawing.Point(184, 80);
            this.spinDuration.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.spinDuration.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.spinDuration.Name = "spinDuration";
            this.spinDuration.Size = new System.Drawing.Size(90, 20);
            this.spinDuration.TabIndex = 2;
            this.spinDuration.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.spinDuration.ValueChanged += new System.EventHandler(this.spinDuration_ValueChanged);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(199, 123);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FormMotions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(286, 158);
            this.Controls.Add(this.lstMotions);
            this.Controls.Add(this.lblStartFrame);
            this.Controls.Add(this.spinStartFrame);
            this.Controls.Add(this.lblDuration);
            this.Controls.Add(this.spinDuration);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormMotions";
            this.ShowInTaskbar = false;
            this.Text = "Motion Settings";
            ((System.ComponentModel.ISupportInitialize)(this.spinStartFrame)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinDuration)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ListBox lstMotions;
        private System.Windows.Forms.Label lblStartFrame;
        private System.Windows.Forms.NumericUpDown spinStartFrame;
        private System.Windows.Forms.Label lblDuration;
        private System.Windows.Forms.NumericUpDown spinDuration;
        private System.Windows.Forms.Button btnClose;
    }
}
