namespace TELVELOR
{
    partial class FormRender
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
            this.lblFrames = new System.Windows.Forms.Label();
            this.spinStartFrame = new System.Windows.Forms.NumericUpDown();
            this.spinEndFrame = new System.Windows.Forms.NumericUpDown();
            this.lblResolution = new System.Windows.Forms.Label();
            this.spinWidth = new System.Windows.Forms.NumericUpDown();
            this.spinHeight = new System.Windows.Forms.NumericUpDown();
            this.lblOutput = new System.Windows.Forms.Label();
            this.txtOutput = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.chkKeepLayers = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.spinStartFrame)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEndFrame)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFrames
            // 
            this.lblFrames.AutoSize = true;
            this.lblFrames.Location = new System.Drawing.Point(12, 16);
            this.lblFrames.Name = "lblFrames";
            this.lblFrames.Text = "Frames";
            // 
            // spinStartFrame
            // 
            this.spinStartFrame.Location = new System.Drawing.Point(90, 12);
            this.spinStartFrame.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.spinStartFrame.Name = "spinStartFrame";
            this.spinStartFrame.Size = new System.Drawing.Size(80, 20);
            this.spinStartFrame.TabIndex = 0;
            // 
            // spinEndFrame
            // 
            this.spinEndFrame.Location = new System.Drawing.Point(180, 12);
            this.spinEndFrame.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.spinEndFrame.Name = "spinEndFrame";
            this.spinEndFrame.Size = new System.Drawing.Size(80, 20);
            this.spinEndFrame.TabIndex = 1;
            // 
            // lblResolution
            // 
            this.lblResolution.AutoSize = true;
            this.lblResolution.Location = new System.Drawing.Point(12, 44);
            this.lblResolution.Name = "lblResolution";
            this.lblResolution.Text = "Resolution";
            // 
            // spinWidth
            // 
            this.spinWidth.Location = new System.Drawing.Point(90, 40);
            this.spinWidth.Maximum = new decimal(new int[] { 8000, 0, 0, 0 });
            this.spinWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.spinWidth.Name = "spinWidth";
            this.spinWidth.Size = new System.Drawing.Size(80, 20);
            this.spinWidth.TabIndex = 2;
            this.spinWidth.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // spinHeight
            // 
            this.spinHeight.Location = new System.Drawing.Point(180, 40);
            this.spinHeight.Maximum = new decimal(new int[] { 8000, 0, 0, 0 });
            this.spinHeight.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.spinHeight.Name = "spinHeight";
            this.spinHeight.Size = new System.Drawing.Size(80, 20);
            this.spinHeight.TabIndex = 3;
            this.spinHeight.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblOutput
            // 
            this.lblOutput.AutoSize = true;
            this.lblOutput.Location = new System.Drawing.Point(12, 72);
            this.lblOutput.Name = "lblOutput";
            this.lblOutput.Text = "Output folder";
            // 
            // txtOutput
            // 
            this.txtOutput.Location = new System.Drawing.Point(90, 68);
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.Size = new System.Drawing.Size(170, 20);
            this.txtOutput.TabIndex = 4;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(266, 67);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(30, 22);
            this.btnBrowse.TabIndex = 5;
            this.btnBrowse.Text = "...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // chkKeepLayers
            // 
            this.chkKeepLayers.AutoSize = true;
            this.chkKeepLayers.Location = new System.Drawing.Point(90, 96);
            this.chkKeepLayers.Name = "chkKeepLayers";
            this.chkKeepLayers.TabIndex = 6;
            this.chkKeepLayers.Text = "Keep layers";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(140, 126);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(221, 126);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            // 
            // FormRender
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(308, 161);
            this.Controls.Add(this.lblFrames);
            this.Controls.Add(this.spinStartFrame);
            this.Controls.Add(this.spinEndFrame);
            this.Controls.Add(this.lblResolution);
            this.Controls.Add(this.spinWidth);
            this.Controls.Add(this.spinHeight);
            this.Controls.Add(this.lblOutput);
            this.Controls.Add(this.txtOutput);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.chkKeepLayers);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRender";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Render";
            ((System.ComponentModel.ISupportInitialize)(this.spinStartFrame)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEndFrame)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinHeight)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblFrames;
        private System.Windows.Forms.NumericUpDown spinStartFrame;
        private System.Windows.Forms.NumericUpDown spinEndFrame;
        private System.Windows.Forms.Label lblResolution;
        private System.Windows.Forms.NumericUpDown spinWidth;
        private System.Windows.Forms.NumericUpDown spinHeight;
        private System.Windows.Forms.Label lblOutput;
        private System.Windows.Forms.TextBox txtOutput;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.CheckBox chkKeepLayers;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
