/*
 * Declares an Effects class in the SelsaRo namespace with no members.
 */
namespace SelsaRo

{
    public class Effects
    {

    }
}
