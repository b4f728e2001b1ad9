/*
 * Declares PaletteStub, a class with no members of its own.
 */
namespace ColorPickerLib
{
    public class PaletteStub
    {
    }
}
