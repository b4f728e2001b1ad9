/*
 * Names the selector modes: Rotate, MoveSize, or None when neither applies.
 */
namespace SelsaRo
{
	public enum ToolSelectorMode
	{
		Rotate,
		MoveSize,
		None
	}
}
