/*
 * Shows a single FontEditor docked to fill a sizable tool window that is kept off the taskbar.
 */
namespace DralaVo
{
    using System.Windows.Forms;

    /// <summary>
    /// Modeless tool window that hosts a FontEditor.
    /// </summary>
    public class FontEditorDialog : Form
    {
        private FontEditor fontEditor;

        public FontEditorDialog()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.fontEditor = new DralaVo.FontEditor();
            this.SuspendLayout();
            //
            // fontEditor
            //
            this.fontEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fontEditor.Name = "fontEditor";
            this.fontEditor.TabIndex = 0;
            //
            // FontEditorDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(426, 233);
            this.Controls.Add(this.fontEditor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FontEditorDialog";
            this.ShowInTaskbar = false;
            this.Text = "Text Properties";
            this.ResumeLayout(false);
        }
    }
}
