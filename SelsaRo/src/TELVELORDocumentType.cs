/*
 * Names the document kinds, with Unknown as the value for anything else.
 */
namespace SelsaRo
{
	public enum TELVELORDocumentType
	{
		Animation,
		Character,
		SwapGroup,
		Document,
		Unknown
	}
}
