/*
 * Lets the user pick a preset document from the list or type a frame size and rate, and exposes
 * the result through properties the caller reads once the dialog closes with OK. Selecting a list
 * item runs SetOptions, which writes that preset's width, height and frame rate into the spin
 * boxes and sets the document type. Editing width or height by hand works the other way:
 * SelectByValue maps the pair back to a preset item, or to Custom, and selects it. The
 * changeBySelection flag keeps values written by SetOptions from starting that reverse lookup.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TELVELOR.Properties;
using SelsaRo;

namespace TELVELOR
{
    /// <summary>
    /// Represents the New dialog form.
    /// </summary>
    public partial class FormNew : Form
    {
        /// <summary>
        /// True only while SetOptions writes the spin boxes. Without it, setting width before
        /// height would look up a half-updated pair, such as 4096 with the old height, select
        /// Custom and re-enter SetOptions.
        /// </summary>
        private bool changeBySelection;

        public FormNew()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the frame rate.
        /// </summary>
        /// <value>
        /// The frame rate.
        /// </value>
        public decimal FPS
        {
            get { return spinFPS.Value; }
            // NumericUpDown throws ArgumentOutOfRangeException for values outside its range, which
            // here is 1 to the control's default maximum of 100.
            set { spinFPS.Value = value; }
        }

        /// <summary>
        /// Gets or sets the resolution height.
        /// </summary>
        /// <value>
        /// The height of the resolution.
        /// </value>
        public decimal ResolutionHeight
        {
            get { return spinHeight.Value; }
            // Height accepts 10 to 8000; setting it runs spinHeight_ValueChanged, which can select
            // a preset.
            set { spinHeight.Value = value; }
        }

        /// <summary>
        /// Gets or sets the resolution width.
        /// </summary>
        /// <value>
        /// The width of the resolution.
        /// </value>
        public decimal ResolutionWidth
        {
            get { return spinWidth.Value; }
            // Width accepts 10 to 8000. Setting it can reselect a preset through
            // spinWidth_ValueChanged, and SetOptions then overwrites FPS and DocumentType, so FPS
            // is best assigned last.
            set { spinWidth.Value = value; }
        }

        /// <summary>
        /// Gets or sets the background color.
        /// </summary>
        /// <value>
        /// The color of the back.
        /// </value>
        public Color BackColor
        {
            // Reads and writes the colour swatch button's background, not the form's own
            // background.
            get { return btnBackColor.BackColor; }
            set { btnBackColor.BackColor = value; }
        }

        /// <summary>
        /// Stays Unknown if the dialog is confirmed before any list item has been selected.
        /// </summary>
        private TELVELORDocumentType docType = TELVELORDocumentType.Unknown;
        /// <summary>
        /// Gets or sets the type of the document.
        /// </summary>
        /// <value>
        /// The type of the document.
        /// </value>
        public TELVELORDocumentType DocumentType
        {
            get { return docType; }
            set { docType = value; }
        }

        #region Handlers

        private void btnCreate_Click(object sender, EventArgs e)
        {
            // Only sets the result; the caller reads the chosen values from the properties after
            // the dialog closes.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        private void lstDocuments_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ListView raises this event when the old item is deselected too, so the selection can
            // be empty here.
            if (this.lstDocuments.SelectedItems.Count > 0)
            {
                ListViewItem item = this.lstDocuments.SelectedItems[0];
                // The Tag strings set in the designer are the keys SetOptions switches on.
                SetOptions((string)item.Tag);
            }
        }


        #endregion

        #region Functions

        /// <summary>
        /// Sets the frame size, frame rate and document type based on the selected item.
        /// </summary>
        /// <param name="selectedItem">The selected item.</param>
        private void SetOptions(string selectedItem)
        {
            changeBySelection = true;

            // Each preset except Custom sets width, height and 24 fps, for example "4K_16:9" gives
            // 4096 by 2304. An unknown tag leaves the values and docType unchanged.
            switch (selectedItem)
            {
                case "4K_4:3":
                    spinWidth.Value = 4096;
                    spinHeight.Value = 3072;
                    spinFPS.Value = 24;
                    docType = TELVELORDocumentType.Animation;
                    break;

                case "4K_16:9":
                    spinWidth.Value = 4096;
                    spinHeight.Value = 2304;
                    spinFPS.Value = 24;
                    docType = TELVELORDocumentType.Animation;
                    break;

                case "4K_1.85:1":
                    spinWidth.Value = 4096;
                    spinHeight.Value = 2160;
                    spinFPS.Value = 24;
                    docType = TELVELORDocumentType.Animation;
                    break;

                case "4K_2.39:1":
                    spinWidth.Value = 4096;
                    spinHeight.Value = 1716;
                    spinFPS.Value = 24;
                    docType = TELVELORDocumentType.Animation;
                    break;

                case "SDDVD_4:3":
                    spinWidth.Value = 720;
                    spinHeight.Value = 480;
                    spinFPS.Value = 24;
                    docType = TELVELORDocumentType.Animation;
                    break;

                case "SDDVD_16:9":
                    spinWidth.Value = 640;
                    spinHeight.Value = 480;
                    spinFPS.Value = 24;
                    docType = TELVELORDocumentType.Animation;
                    break;

                case "HDDVD_4:3":
                    spinWidth.Value = 1920;
                    spinHeight.Value = 1080;
                    spinFPS.Value = 24;
                    docType = TELVELORDocumentType.Animation;
                    break;

                case "HDDVD_16:9":
                    spinWidth.Value = 1280;
                    spinHeight.Value = 720;
                    spinFPS.Value = 24;
                    docType = TELVELORDocumentType.Animation;
                    break;

                // Keeps whatever width, height and rate are already in the spin boxes.
                case "Custom":
                    docType = TELVELORDocumentType.Animation;
                    break;

                case "Character":
                    spinWidth.Value = 1000;
                    spinHeight.Value = 750;
                    spinFPS.Value = 24;
                    docType = TELVELORDocumentType.Character;
                    break;

                case "SwapGroup":
                    spinWidth.Value = 100;
                    spinHeight.Value = 100;
                    spinFPS.Value = 24;
                    docType = TELVELORDocumentType.SwapGroup;
                    break;

                case "Document":
                    spinWidth.Value = 745;
                    spinHeight.Value = 1052;
                    spinFPS.Value = 24; 
                    docType = TELVELORDocumentType.Document;
                    break;
            }

            // Cleared only after all three values are written, so later manual edits run the
            // reverse lookup again.
            changeBySelection = false;
        }


        /// <summary>
        /// Selects the by value.
        /// </summary>
        /// <param name="height">The height.</param>
        /// <param name="width">The width.</param>
        /// <param name="tag">The tag.</param>
        private ListViewItem SelectByValue(int height, int width, string tag)
        {
            // While Custom or a non-animation type is selected, manual edits return null and the
            // selection stays. An empty tag, meaning nothing is selected, goes on to the size
            // lookup.
            switch (tag)
            {
                case "Custom":
                    return null;

                case "Document":
                    return null;

                case "Character":
                    return null;

                case "SwapGroup":
                    return null;
            }

            // Width is matched first, then height. For example, 4096 by 2160 finds 4K Cinema
            // (1.85:1), 4096 by 2000 finds Custom, and width 1000 matches no case and also finds
            // Custom.
            switch (width)
            {
                case 4096:
                    switch (height)
                    {
                        case 3072:
                            return this.lstDocuments.FindItemWithText("4K Cinema (4:3)");
                        case 2304:
                            return this.lstDocuments.FindItemWithText("4K Cinema (16:9)");
                        case 2160:
                            return this.lstDocuments.FindItemWithText("4K Cinema (1.85:1)");
                        case 1716:
                            return this.lstDocuments.FindItemWithText("4K Cinema (2.39:1)");
                        default:
                            return this.lstDocuments.FindItemWithText("Custom");
                    }

                case 720:
                    if (height == 480)
                        return this.lstDocuments.FindItemWithText("Standard Definition DVD (4:3)");
                    else
                        return this.lstDocuments.FindItemWithText("Custom");

                case 640:
                    if (height == 480)
                        return this.lstDocuments.FindItemWithText("Standard Definition DVD (16:9)");
                    else
                        return this.lstDocuments.FindItemWithText("Custom");

                case 1920:
                    if (height == 1080)
                        return this.lstDocuments.FindItemWithText("High Definition DVD (4:3)");
                    else
                        return this.lstDocuments.FindItemWithText("Custom");

                case 1280:
                    if (height == 720)
                        return this.lstDocuments.FindItemWithText("High Definition DVD (16:9)");
                    else
                        return this.lstDocuments.FindItemWithText("Custom");
            }

            // Reached for any width with no case above, so sizes outside the presets select
            // Custom.
            return this.lstDocuments.FindItemWithText("Custom");
        }

        #endregion

        private void spinFPS_ValueChanged(object sender, EventArgs e)
        {
        }

        private void spinWidth_ValueChanged(object sender, EventArgs e)
        {
            if (!changeBySelection)
            {
                string tag = string.Empty;
                if (this.lstDocuments.SelectedItems.Count > 0)
                    tag = (string)this.lstDocuments.SelectedItems[0].Tag;

                // The spin boxes hold whole numbers, so the int casts lose nothing. Selecting the
                // found item raises SelectedIndexChanged and so runs SetOptions; for a preset this
                // rewrites the same size and resets FPS to 24. For example, typing height 1080
                // while width is 1920 selects High Definition DVD (4:3).
                ListViewItem item = SelectByValue((int)spinHeight.Value, (int)spinWidth.Value, tag);
                if (item != null)
                    item.Selected = true;
            }
        }

        private void spinHeight_ValueChanged(object sender, EventArgs e)
        {
            if (!changeBySelection)
            {
                string tag = string.Empty;
                if (this.lstDocuments.SelectedItems.Count > 0)
                    tag = (string)this.lstDocuments.SelectedItems[0].Tag;

                // Same lookup as for width, so whichever spin box is edited last decides the
                // match.
                ListViewItem item = SelectByValue((int)spinHeight.Value, (int)spinWidth.Value, tag);
                if (item != null)
                    item.Selected = true;
            }
        }

        private void lstDocuments_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Finds the item under the pointer; a double-click on empty space returns null and
            // does nothing.
            ListViewItem item = this.lstDocuments.GetItemAt(e.Location.X, e.Location.Y);
            if (item != null)
            {
                // Applies the preset and confirms in one step, matching btnCreate_Click.
                SetOptions((string)item.Tag);
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
