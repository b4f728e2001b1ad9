/*
 * Supplies a ProfessionalColorTable built from one base colour. The toolbar gradient runs from the
 * lightest tint of that colour, through a light tint, to the colour itself. Menu strips are flat
 * in the base colour, and drop-downs use its lightest tint. Colours that are not overridden come
 * from the base table.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TELVELOR
{
    /// <summary>
    /// Colour table for the professional renderer: toolbar and menu backgrounds are tinted from
    /// the toolbar's back colour.
    /// </summary>
    public class TELVELORToolStripColorTable : ProfessionalColorTable
    {
        /// <summary>
        /// Set only by the constructor, so showing a different colour needs a new table.
        /// </summary>
        private Color baseColor;

        public TELVELORToolStripColorTable(Color baseColor)
        {
            this.baseColor = baseColor;
        }

        public override Color ToolStripGradientBegin
        {
            get { return ControlPaint.LightLight(baseColor); }
        }

        public override Color ToolStripGradientMiddle
        {
            get { return ControlPaint.Light(baseColor); }
        }

        public override Color ToolStripGradientEnd
        {
            get { return baseColor; }
        }

        public override Color MenuStripGradientBegin
        {
            get { return baseColor; }
        }

        public override Color MenuStripGradientEnd
        {
            get { return baseColor; }
        }

        public override Color ToolStripDropDownBackground
        {
            get { return ControlPaint.LightLight(baseColor); }
        }
    }
}
