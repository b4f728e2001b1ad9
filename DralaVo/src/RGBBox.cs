/*
 * An empty user control 183 by 160 pixels. Its constructor runs only the designer setup, and it
 * adds no drawing, input handling or properties of its own.
 */
namespace DralaVo
{
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing.Imaging;

    public class RGBBox : UserControl
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes the designer container only when disposing is true and a container exists, then
        /// lets the base control release its resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // RGBBox
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "RGBBox";
            this.Size = new System.Drawing.Size(183, 160);
            this.ResumeLayout(false);
        } 
        #endregion

        public RGBBox()
        {
            InitializeComponent();
        }
    }
}
