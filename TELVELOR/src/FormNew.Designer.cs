namespace TELVELOR
{
    partial class FormNew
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("Animation", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("Other", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("4K Cinema (4:3)", "Aspect_4_3.png");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("4K Cinema (16:9)", "Aspect_16_9.png");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("4K Cinema (1.85:1)", "Aspect_1_85.png");
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("4K Cinema (2.39:1)", "Aspect_2_39.png");
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("Character", "Character.png");
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem("Swap Group", "Swap_Group.png");
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem("Document", "Document.png");
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem("Standard Definition DVD (4:3)");
            System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem("Standard Definition DVD (16:9)");
            System.Windows.Forms.ListViewItem listViewItem10 = new System.Windows.Forms.ListViewItem("High Definition DVD (4:3)");
            System.Windows.Forms.ListViewItem listViewItem11 = new System.Windows.Forms.ListViewItem("High Definition DVD (16:9)");
            System.Windows.Forms.ListViewItem listViewItem12 = new System.Windows.Forms.ListViewItem("Custom");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNew));
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.spinWidth = new System.Windows.Forms.NumericUpDown();
            this.spinHeight = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.spinFPS = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.btnBackColor = new System.Windows.Forms.Button();
            this.lstDocuments = new System.Windows.Forms.ListView();
            this.imgListDocTypes = new System.Windows.Forms.ImageList(this.components);
            this.textBox1 = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.spinWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinFPS)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new System.Drawing.Point(492, 368);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(75, 23);
            this.btnCreate.TabIndex = 0;
            this.btnCreate.Text = "Create";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(573, 368);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(113, 324);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Width";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(237, 325);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Height";
            // 
            // spinWidth
            // 
            this.spinWidth.Location = new System.Drawing.Point(154, 323);
            this.spinWidth.Maximum = new decimal(new int[] { 8000, 0, 0, 0 });
            this.spinWidth.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.spinWidth.Name = "spinWidth";
            this.spinWidth.Size = new System.Drawing.Size(71, 20);
            this.spinWidth.TabIndex = 2;
            this.spinWidth.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.spinWidth.ValueChanged += new System.EventHandler(this.spinWidth_ValueChanged);
            // 
            // spinHeight
            // 
            this.spinHeight.Location = new System.Drawing.Point(281, 323);
            this.spinHeight.Maximum = new decimal(new int[] { 8000, 0, 0, 0 });
            this.spinHeight.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.spinHeight.Name = "spinHeight";
            this.spinHeight.Size = new System.Drawing.Size(71, 20);
            this.spinHeight.TabIndex = 3;
            this.spinHeight.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.spinHeight.ValueChanged += new System.EventHandler(this.spinHeight_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(397, 324);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(89, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "Frames / Second";
            // 
            // spinFPS
            // 
            this.spinFPS.Location = new System.Drawing.Point(492, 322);
            this.spinFPS.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.spinFPS.Name = "spinFPS";
            this.spinFPS.Size = new System.Drawing.Size(71, 20);
            this.spinFPS.TabIndex = 15;
            this.spinFPS.Value = new decimal(new int[] { 12, 0, 0, 0 });
            this.spinFPS.ValueChanged += new System.EventHandler(this.spinFPS_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(83, 359);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Background";
            // 
            // btnBackColor
            // 
            this.btnBackColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBackColor.Location = new System.Drawing.Point(154, 354);
            this.btnBackColor.Name = "btnBackColor";
            this.btnBackColor.Size = new System.Drawing.Size(26, 23);
            this.btnBackColor.TabIndex = 9;
            this.btnBackColor.Text = "button3";
            this.btnBackColor.UseVisualStyleBackColor = true;
            // 
            // lstDocuments
            // 
            this.lstDocuments.Activation = System.Windows.Forms.ItemActivation.OneClick;
            listViewGroup1.Header = "Animation";
            listViewGroup1.Name = "groupAnimation";
            listViewGroup2.Header = "Other";
            listViewGroup2.Name = "groupOther";
            this.lstDocuments.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2});
            this.lstDocuments.HideSelection = false;
            listViewItem1.Group = listViewGroup1;
            listViewItem1.Tag = "4K_4:3";
            listViewItem2.Group = listViewGroup1;
            listViewItem2.Tag = "4K_16:9";
            listViewItem3.Group = listViewGroup1;
            listViewItem3.Tag = "4K_1.85:1";
            listViewItem4.Group = listViewGroup1;
            listViewItem4.Tag = "4K_2.39:1";
            listViewItem5.Group = listViewGroup2;
            listViewItem5.Tag = "Character";
            listViewItem6.Group = listViewGroup2;
            listViewItem6.Tag = "SwapGroup";
            listViewItem7.Group = listViewGroup2;
            listViewItem7.Tag = "Document";
            listViewItem8.Group = listViewGroup1;
            listViewItem8.Tag = "SDDVD_4:3";
            listViewItem9.Group = listViewGroup1;
            listViewItem9.Tag = "SDDVD_16:9";
            listViewItem10.Group = listViewGroup1;
            listViewItem10.Tag = "HDDVD_4:3";
            listViewItem11.Group = listViewGroup1;
            listViewItem11.Tag = "HDDVD_16:9";
            listViewItem12.Group = listViewGroup1;
            listViewItem12.Tag = "Custom";
            this.lstDocuments.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8,
            listViewItem9,
            listViewItem10,
            listViewItem11,
            listViewItem12});
            this.lstDocuments.LargeImageList = this.imgListDocTypes;
            this.lstDocuments.Location = new System.Drawing.Point(12, 12);
            this.lstDocuments.MultiSelect = false;
            this.lstDocuments.Name = "lstDocuments";
            this.lstDocuments.Size = new System.Drawing.Size(636, 279);
            this.lstDocuments.TabIndex = 16;
            this.lstDocuments.UseCompatibleStateImageBehavior = false;
            this.lstDocuments.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstDocuments_MouseDoubleClick);
            this.lstDocuments.SelectedIndexChanged += new System.EventHandler(this.lstDocuments_SelectedIndexChanged);
            // 
            // imgListDocTypes
            // 
            this.imgListDocTypes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListDocTypes.ImageStream")));
            this.imgListDocTypes.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListDocTypes.Images.SetKeyName(0, "Aspect_2_39.png");
            this.imgListDocTypes.Images.SetKeyName(1, "Aspect_1_85.png");
            this.imgListDocTypes.Images.SetKeyName(2, "Aspect_4_3.png");
            this.imgListDocTypes.Images.SetKeyName(3, "Aspect_16_9.png");
            this.imgListDocTypes.Images.SetKeyName(4, "Character.png");
            this.imgListDocTypes.Images.SetKeyName(5, "Swap_Group.png");
            this.imgListDocTypes.Images.SetKeyName(6, "Document.png");
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(12, 297);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(636, 20);
            this.textBox1.TabIndex = 17;
            // 
            // FormNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(660, 403);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.lstDocuments);
            this.Controls.Add(this.spinFPS);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btnBackColor);
            this.Controls.Add(this.spinHeight);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.spinWidth);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnCreate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNew";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New";
            ((System.ComponentModel.ISupportInitialize)(this.spinWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinFPS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown spinWidth;
        private System.Windows.Forms.NumericUpDown spinHeight;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown spinFPS;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnBackColor;
        private System.Windows.Forms.ListView lstDocuments;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.ImageList imgListDocTypes;
    }
}
