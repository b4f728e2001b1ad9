/*
 * Wraps the Render dialog's controls in typed properties. A caller sets the frame range, image
 * size and output folder before showing the dialog, and reads them back after OK. Each property
 * reads or writes its control directly and holds no copy of its own. The Browse button replaces
 * the folder text only when the folder picker returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TELVELOR
{
    /// <summary>
    /// Represents the Render dialog: the frames, size and folder of the PNGs to write.
    /// </summary>
    public partial class FormRender : Form
    {
        public FormRender()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The spinner's range is 0 to 100000. A value outside it makes the setter throw
        /// ArgumentOutOfRangeException, as NumericUpDown does. The getter truncates the decimal to
        /// an int.
        /// </summary>
        public int StartFrame
        {
            get { return (int)spinStartFrame.Value; }
            set { spinStartFrame.Value = value; }
        }

        public int EndFrame
        {
            get { return (int)spinEndFrame.Value; }
            set { spinEndFrame.Value = value; }
        }

        /// <summary>
        /// Width and height each keep to 1 to 8000. A 0 by 0 Size throws on the width, before the
        /// height is written.
        /// </summary>
        public Size Resolution
        {
            get { return new Size((int)spinWidth.Value, (int)spinHeight.Value); }
            set
            {
                spinWidth.Value = value.Width;
                spinHeight.Value = value.Height;
            }
        }

        public string OutputDirectory
        {
            get { return txtOutput.Text; }
            set { txtOutput.Text = value; }
        }

        public bool KeepLayers
        {
            get { return chkKeepLayers.Checked; }
        }

        #region Handlers

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                // The picker opens at the current text, and on Cancel that text is left as it was.
                dialog.SelectedPath = OutputDirectory;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    OutputDirectory = dialog.SelectedPath;
                }
            }
        }

        #endregion
    }
}
