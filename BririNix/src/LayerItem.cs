/*
 * One row of a layer list: a name label with lock and display image toggles on its right. Toggling
 * either button re-raises the change as LockCheck or DisplayCheck, carrying the new checked state,
 * and clicking the row raises ItemSelected. Double-clicking the name swaps in a temporary text
 * box. Pressing Return in that box, or leaving it, copies its text back to the label and removes
 * the box through Deselect.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BririNix
{
    public class LayerItem : Control
    {
        public event EventHandler DisplayCheck;
        public event EventHandler LockCheck;

        public event EventHandler ItemSelected;

        public LayerItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// LayerItem Constructor
        /// </summary>
        /// <param name="layerText"></param>
        /// <param name="checkDisplay"></param>
        /// <param name="checkLock"></param>
        public LayerItem(string layerText, bool checkDisplay, bool checkLock)
        {
            this.InitializeComponent();

            // A null name keeps the label's designer-set text.
            if (layerText != null)
                this.lblText.Text = layerText;

            // Checked raises CheckedChanged only when the value actually changes, and that swaps
            // the button picture. No outside handler can be attached yet, so DisplayCheck and
            // LockCheck reach no subscriber from here.
            this.chkDisplayed.Checked = checkDisplay;
            this.chkLocked.Checked = checkLock;
        }

        private void OnDisplayCheck(bool isChecked)
        {
            // Only IsChecked is filled, so ItemIndex stays at 0 for receivers.
            LayerItemEventArgs e = new LayerItemEventArgs(isChecked);

            if (this.DisplayCheck != null)
                DisplayCheck(this, e);
        }

        private void OnLockCheck(bool isChecked)
        {
            LayerItemEventArgs e = new LayerItemEventArgs(isChecked);

            if (this.LockCheck != null)
                LockCheck(this, e);
        }

        private void OnItemSelected()
        {
            if (this.ItemSelected != null)
                ItemSelected(this, EventArgs.Empty);
        }

        #region Public Control Properties

        /// <summary>
        /// The control's own Text is routed to the label, so reading it gives the shown name,
        /// including names committed by an edit.
        /// </summary>
        public override string Text
        {
            get { return lblText.Text; }
            set { lblText.Text = value; }
        }

        public bool Displayed
        {
            get { return chkDisplayed.Checked; }
            set { chkDisplayed.Checked = value; }
        }

        public bool Locked
        {
            get { return chkLocked.Checked; }
            set { chkLocked.Checked = value; }
        }

        #endregion

        /// <summary>
        /// This also fires when Locked or Displayed is set in code, not only on a user click.
        /// </summary>
        private void chkLocked_CheckedChanged(object sender, EventArgs e)
        {
            this.OnLockCheck(chkLocked.Checked);
        }

        private void chkDisplayed_CheckedChanged(object sender, EventArgs e)
        {
            this.OnDisplayCheck(chkDisplayed.Checked);
        }

        #region Layer Item Name Edit Handling

        /// <summary>
        /// Get's called when lblText is double clicked. This hides
        /// the label and puts a textbox in it's place. The Textbox's
        /// text vaule is set and it receives focus. When keys are pressed in
        /// the box, or the focus is lost, the edit is handled accordingly.
        /// </summary>
        private void lblText_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Hiding the label also stops another double-click on it while an edit is open. The
            // text box is found again later only by the name "LabelEdit".
            lblText.Visible = false;

            // Tempororary TextBox
            TextBox labelEdit = new TextBox();
            labelEdit.Width = lblText.Width;
            labelEdit.Text = lblText.Text;
            labelEdit.Name = "LabelEdit";
            labelEdit.KeyPress += new KeyPressEventHandler(labelEdit_KeyPress);
            labelEdit.Leave += new EventHandler(labelEdit_Leave);

            Controls.Add(labelEdit);

            // Focus is needed so that moving focus elsewhere raises Leave, which commits the edit.
            labelEdit.Focus();
        }

        /// <summary>
        /// When the focus is lost from the textbox, label name is edited
        /// </summary>
        private void labelEdit_Leave(object sender, EventArgs e)
        {
            // Leaving the box commits the typed text rather than discarding it.
            this.Deselect();
        }

        /// <summary>
        /// The changes to the textbox are made when the enter key is pressed.
        /// </summary>
        private void labelEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') // Check for Return Key press
            {
                this.Deselect();

                e.Handled = false;
            }
        }

        /// <summary>
        /// Removes focus from the textbox that was used to edit the Layer's name.
        /// If the edit changed things, thoes changes are applied.
        /// </summary>
        public void Deselect()
        {
            // Deselect temporary textbox
            TextBox labelEdit = (TextBox)Controls["LabelEdit"];
            // With no edit open, the lookup returns null and the call does nothing. A later call
            // that finds the box already gone therefore simply returns.
            if (labelEdit != null)
            {
                lblText.Text = labelEdit.Text;

                Controls.Remove(labelEdit);
                // The box was created per edit and is owned here, so it is disposed once it is
                // taken out of Controls.
                labelEdit.Dispose();

                lblText.Visible = true;
            }
        }

        #endregion

        /// <summary>
        /// Wired to both the row and its label, so clicking either raises ItemSelected.
        /// </summary>
        private void LayerItem_MouseClick(object sender, MouseEventArgs e)
        {
            this.OnItemSelected();
        }

        #region Code pertaining to Control's design

        // Required designer variable.
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblText;
        private ImageCheckButton chkLocked;
        private ImageCheckButton chkDisplayed;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 214 by 20 row: the label stretches on the left, and two 20 by 20 flat buttons
        /// anchored right sit at x 165 and 191. Their pictures are loaded from the resource file by
        /// key.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LayerItem));
            this.lblText = new System.Windows.Forms.Label();
            this.chkLocked = new BririNix.ImageCheckButton();
            this.chkDisplayed = new BririNix.ImageCheckButton();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblText.AutoEllipsis = true;
            this.lblText.Location = new System.Drawing.Point(0, 0);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(159, 20);
            this.lblText.TabIndex = 3;
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblText.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lblText_MouseDoubleClick);
            this.lblText.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LayerItem_MouseClick);
            // 
            // chkLocked
            // 
            this.chkLocked.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkLocked.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkLocked.CheckedImage = ((System.Drawing.Image)(resources.GetObject("chkLocked.CheckedImage")));
            this.chkLocked.FlatAppearance.BorderSize = 0;
            this.chkLocked.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkLocked.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkLocked.Image = ((System.Drawing.Image)(resources.GetObject("chkLocked.Image")));
            this.chkLocked.Location = new System.Drawing.Point(165, 0);
            this.chkLocked.Name = "chkLocked";
            this.chkLocked.Size = new System.Drawing.Size(20, 20);
            this.chkLocked.TabIndex = 7;
            this.chkLocked.UncheckedImage = ((System.Drawing.Image)(resources.GetObject("chkLocked.UncheckedImage")));
            this.chkLocked.UseVisualStyleBackColor = true;
            this.chkLocked.CheckedChanged += new System.EventHandler(this.chkLocked_CheckedChanged);
            // 
            // chkDisplayed
            // 
            this.chkDisplayed.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkDisplayed.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkDisplayed.CheckedImage = ((System.Drawing.Image)(resources.GetObject("chkDisplayed.CheckedImage")));
            this.chkDisplayed.FlatAppearance.BorderSize = 0;
            this.chkDisplayed.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chkDisplayed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkDisplayed.Image = ((System.Drawing.Image)(resources.GetObject("chkDisplayed.Image")));
            this.chkDisplayed.Location = new System.Drawing.Point(191, 0);
            this.chkDisplayed.Name = "chkDisplayed";
            this.chkDisplayed.Size = new System.Drawing.Size(20, 20);
            this.chkDisplayed.TabIndex = 8;
            this.chkDisplayed.UncheckedImage = ((System.Drawing.Image)(resources.GetObject("chkDisplayed.UncheckedImage")));
            this.chkDisplayed.UseVisualStyleBackColor = true;
            this.chkDisplayed.CheckedChanged += new System.EventHandler(this.chkDisplayed_CheckedChanged);
            // 
            // LayerItem
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.chkDisplayed);
            this.Controls.Add(this.chkLocked);
            this.Controls.Add(this.lblText);
            this.Name = "LayerItem";
            this.Size = new System.Drawing.Size(214, 20);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LayerItem_MouseClick);
            this.ResumeLayout(false);

        }

        #endregion
    }

    /// <summary>
    /// Class used to pass information about <see cref="LayerItem"/> events
    /// </summary>
    public class LayerItemEventArgs : EventArgs
    {
        public LayerItemEventArgs()
        { }

        /// <summary>
        /// Used for both toggle events; the sender's event tells which button the flag belongs to.
        /// </summary>
        public LayerItemEventArgs(bool isChecked)
        {
            this.IsChecked = isChecked;
        }

        /// <summary>
        /// Indicates <see cref="LayerItem.Displayed"/> if the sender is the layer's
        /// Display button, and <see cref="LayerItem.Locked"/> if the sender is the
        /// Lock button.
        /// </summary>
        public bool IsChecked { get; set; }

        /// <summary>
        /// Index of the layer in the controls list
        /// </summary>
        public int ItemIndex { get; set; }
    }
}
