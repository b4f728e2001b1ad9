namespace DralaVo
{
    using System.Windows.Forms;

    /// <summary>
    /// Swatch that shows the current colour as its BackColor; translucent colours are allowed.
    /// </summary>
    public class ColorPreview : Panel
    {
        public ColorPreview()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
    }
}
