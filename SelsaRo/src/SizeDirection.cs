/*
 * Eight compass directions numbered 0 to 7 row by row; None is -1.
 */
namespace SelsaRo
{
	public enum SizeDirection
	{
		NorthWest,
		North,
		NorthEast,
		West,
		East,
		SouthWest,
		South,
		SouthEast,
		None = -1
	}
}
