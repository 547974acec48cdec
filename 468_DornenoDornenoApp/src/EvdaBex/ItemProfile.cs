// The profiles of an item type, as the TorraDex site's profile choice (012) lists them and no file declares,
// written from that call on the ITEMPROFILE table (ITEMPROFILE_KEY, PROFILE_NAME, ITEMTYPE_KEY).
using System.Data;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public class ItemProfile
	{
		private readonly App m_App;

		public ItemProfile(App app)
		{
			m_App = app;
		}

		/// <summary>The profiles of the item type (ITEMPROFILE rows), by name when bSortByName, else by key.</summary>
		public DataTable GetProfiles(string sItemType, bool bSortByName)
		{
			return m_App.ParamQuery("ITEMPROFILE", "SELECT ITEMPROFILE_KEY, PROFILE_NAME, ITEMTYPE_KEY, STRING_KEY FROM ITEMPROFILE WHERE ITEMTYPE_KEY = {0} ORDER BY "
				+ (bSortByName ? "PROFILE_NAME" : "ITEMPROFILE_KEY"), (sItemType ?? string.Empty).Trim().ToUpperInvariant());
		}
	}
}
