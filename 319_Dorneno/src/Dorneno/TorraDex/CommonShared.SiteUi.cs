// What the TorraDex site's pending-item title (012's DornenoSubTitle) calls on CommonShared, written from its caller.
namespace Dorneno.TorraDex
{
	public partial class CommonShared
	{
		/// <summary>The script that opens the address in the site's popup, placed by the script (as the site's other
		/// popups are), without a postback.</summary>
		public static string OpenPopupClientScript(string sUrl, string sTarget, string sWidth, string sHeight, bool bScrollbars)
		{
			return OpenPopupClientScript(sUrl, sTarget, sWidth, sHeight, bScrollbars, true, false);
		}
	}
}
