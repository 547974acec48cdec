// The siblings of a node of the management site's administration-level tree (357's QuanoBexFunctionsLibrary, which
// denies the siblings that have no right yet), which the first commit declares nowhere; written from that caller.
using System.Data;
using Dorneno.GaltaNia;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>The other user profiles (USERPROFILE_KEY) for a user profile node; else the other live items under the
		/// item's parent (ITEM_KEY).</summary>
		public DataTable GetSiblingItemKeys(string sItemKey, GaltaNiaAdminLevel.AdminNodeType nodeType)
		{
			sItemKey = (sItemKey ?? string.Empty).Trim();
			if (nodeType == GaltaNiaAdminLevel.AdminNodeType.UserProfiles)
				return m_App.ParamQuery("USERPROFILE", "SELECT USERPROFILE_KEY FROM USERPROFILE WHERE USERPROFILE_KEY <> {0}", sItemKey);
			return m_App.ParamQuery("ITEM", "SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY = {0} AND ITEM_KEY <> {1} AND ITEM_DELETED IS NULL", GetItemParent(sItemKey), sItemKey);
		}
	}
}

namespace Dorneno.EvdaBex
{
	public partial class DornenoProfile
	{
		/// <summary>The other item profiles (ITEMPROFILE_KEY) of the profile's item type (else of the type given as the
		/// parent node).</summary>
		public static DataTable GetSiblingItemProfileKeys(string sProfileKey, string sParentNodeKey, Dorneno.DornenoApp.App app)
		{
			string sItemType = GetItemProfileType(sProfileKey, app);
			if (sItemType.Length == 0)
				sItemType = (sParentNodeKey ?? string.Empty).Trim();
			return app.ParamQuery("ITEMPROFILE", "SELECT ITEMPROFILE_KEY FROM ITEMPROFILE WHERE ITEMTYPE_KEY = {0} AND ITEMPROFILE_KEY <> {1}", sItemType, (sProfileKey ?? string.Empty).Trim());
		}
	}
}
