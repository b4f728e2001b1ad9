/*
 * Names the motion kinds; of these, Renderer moves objects only for MotionPath.
 */
namespace SelsaRo
{
	public enum MotionType
	{
		LineFill,
		Size,
		Rotation,
		Order,
		SwapGroup,
		Morph,
		MorphPath,
		FX,
		MotionPath,
		CameraMotionPath,
		PointMotionPath,
		GroupMotionPath,
		None
	}
}
