/*
 * Declares a Tool subclass with no members of its own; all its behaviour is the base Tool's.
 */
using System.Windows.Forms;

using SelsaRo;

namespace TELVELORCanvas
{
    public class ToolZoom : Tool
    {
        public ToolZoom()
        {
        }
    }
}
