/*
 * Names PDF/A and PDF/UA conformance levels as small integers, with None at zero.
 */
namespace Dorneno.DornenoApp
{
	public enum PdfACompliance
	{
		None = 0x00,
		A_1b = 0x01,
		A_1a = 0x02,
		A_2b = 0x03,
		A_2a = 0x04,
		UA_1 = 0x05
	}
}
