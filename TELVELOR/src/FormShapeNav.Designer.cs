namespace TELVELOR
{
    partial class FormShapeNav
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
            this.treeObjects = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // treeObjects
            // 
            this.treeObjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeObjects.Location = new System.Drawing.Point(0, 0);
            this.treeObjects.Name = "treeObjects";
            this.treeObjects.Size = new System.Drawing.Size(358, 417);
            this.treeObjects.TabIndex = 0;
            this.treeObjects.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeObjects_AfterLabelEdit);
            this.treeObjects.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeObjects_AfterSelect);
            // 
            // FormShapeNav
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(358, 417);
            this.Controls.Add(this.treeObjects);
            this.Name = "FormShapeNav";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Shape Navigator";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TreeView treeObjects;
    }
}
