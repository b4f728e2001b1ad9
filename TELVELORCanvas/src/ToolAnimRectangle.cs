/*
 * Declares a Tool subclass that adds no members of its own, so it behaves exactly as the base
 * Tool.
 */
namespace TELVELORCanvas
{
    public class ToolAnimRectangle : Tool
    {
        public ToolAnimRectangle()
        {

        }
    }
}
