/*
 * PDF versions whose values are the version digits, so 1.7 is 17.
 */
namespace Dorneno.DornenoApp
{
	public enum PdfVersion
	{
		v1_4 = 14,
		v1_5 = 15,
		v1_6 = 16,
		v1_7 = 17
	}
}
