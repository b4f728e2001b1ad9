/*
 * Side for a mirror copy; the mirror methods in Rotate test only Right and Bottom.
 */
using SelsaRo;

namespace TELVELORActions
{
    public enum MirrorDirection
    {
        Right,
        Left,
        Top,
        Bottom
    }
}
