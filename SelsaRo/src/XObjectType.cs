/*
 * Tells groups from shapes; Renderer applies LineFill motions only to Shape.
 */
namespace SelsaRo
{
	public enum XObjectType
	{
		Group,
		Shape
	}
}
