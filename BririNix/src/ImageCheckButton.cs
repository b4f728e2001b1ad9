/*
 * A check box drawn as a button that swaps its Image between two caller-supplied pictures each
 * time its checked state changes. Until the first change, whatever Image was set directly is
 * shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BririNix
{
    class ImageCheckButton : CheckBox
    {
        public ImageCheckButton()
        {
            this.Appearance = Appearance.Button;
        }

        private Image checkImage;
        public Image CheckedImage
        {
            get { return this.checkImage; }
            set { this.checkImage = value; }
        }

        private Image uncheckImage;
        public Image UncheckedImage
        {
            get { return this.uncheckImage; }
            set { this.uncheckImage = value; }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);

            // An Indeterminate state, or Checked with no CheckedImage, falls to the second branch
            // and shows the unchecked picture if there is one. With neither picture set, Image is
            // left as it was.
            if (this.CheckState == CheckState.Checked && this.CheckedImage != null)
                Image = checkImage;
            else if (uncheckImage != null)
                Image = uncheckImage;
        }
    }
}
