/*
 * Names the colour kinds a value can take, with Unspecified for none.
 */
namespace SelsaRo
{
	public enum ColorType
	{
		PathGradient,
		LinearGradient,
		Solid,
		Unspecified
	}
}
