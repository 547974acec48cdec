/*
 * Builds panel52.aspx URLs carrying a panel id, a URL-encoded contents URL and a background
 * colour. The two-argument overload takes the colour from a three-entry table by one-based panel
 * id.
 */
namespace Dorneno.TorraDex
{
	public class CommonLayout
	{
		/// <summary>
		/// Default 'pane' (panel) background colors.
		/// </summary>
        static private readonly string[] m_asPanelBgColors = new string[] { "#d8e5ec", "#c7d4da", "#98baca" };
		public CommonLayout()
		{
		}
		public static string GetPanelUrl(int iPanelID, string sContentsUrl)
		{
			string sBgColor = null;
			// Panel id 2 picks the second colour; id 0 or 4 leaves the colour null.
			if (iPanelID > 0 && iPanelID <= m_asPanelBgColors.Length)
				sBgColor = m_asPanelBgColors[iPanelID - 1];
			return GetPanelUrl(iPanelID, sContentsUrl, sBgColor);
		}
		public static string GetPanelUrl(int iPanelID, string sContentsUrl, string sBgColor)
		{
			return "panel52.aspx"
				+ "?pid="
				+ iPanelID.ToString()
				+ "&pcu="
				+ System.Web.HttpUtility.UrlEncode(sContentsUrl)
				+ "&pbc="
				+ System.Web.HttpUtility.UrlEncode(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(sBgColor));
		}
	}
}
