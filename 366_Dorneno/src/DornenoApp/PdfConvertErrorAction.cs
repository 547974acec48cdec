/*
 * Error actions where Delete is zero, so an unset value means Delete.
 */
namespace Dorneno.DornenoApp
{
	public enum PdfConvertErrorAction
	{
		None = 0x01,
		Delete = 0x00
	}
}
