namespace BririNix
{
    partial class FrameItem
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrameItem
            // 
            this.BackColor = System.Drawing.Color.White;
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "FrameViewItem";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrameItem_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrameItem_MouseMove);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.FrameItem_MouseDoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrameItem_MouseDown);
            this.Resize += new System.EventHandler(this.FrameItem_Resize);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FrameItem_MouseUp);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
