/*
 * A blank white control that docks to fill its parent as soon as it is constructed.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BririNix
{
    public class ItemPanel : Control
    {
        public ItemPanel()
        {
            this.InitializeControl();
        }

        private void InitializeControl()
        {
            this.BackColor = Color.White;
            this.Dock = DockStyle.Fill;
        }
    }
}
