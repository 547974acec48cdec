// Items visible to some users only, which the object model (304) filters on and the first commit declares nowhere:
// ITEM_APPLIES_TO holds the user names an item applies to as "|NAME|NAME|"; empty, it applies to everyone.
using System;
using System.Linq;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>The condition, appended to a WHERE clause, for items of the type that apply to the application's
		/// user (every item for an administrator or when no user is set).</summary>
		public string ItemAppliesToCond(string sItemType, string sTableAlias = "")
		{
			DornenoUser user = m_App.User;
			if (user == null || String.IsNullOrEmpty(user.UserName) || user.IsAdminUser())
				return String.Empty;
			string sColumn = Prefix(sTableAlias) + "ITEM_APPLIES_TO";
			return " AND (" + sColumn + " IS NULL OR " + sColumn + " = '' OR " + sColumn + " LIKE "
				+ m_App.DataConn.SqlEncode("%|" + user.UserName + "|%") + ")";
		}
	}
}

namespace Dorneno.EvdaBex
{
	public partial class DornenoUser
	{
		/// <summary>User names as entered (separated by |, ; or ,) in the form ITEM_APPLIES_TO keeps: "|A|B|"; "" for none.</summary>
		public string NormalizeItemAppliesToValue(string sValue)
		{
			string[] asNames = (sValue ?? String.Empty).Split('|', ';', ',').Select(s => s.Trim()).Where(s => s.Length > 0).Distinct(StringComparer.OrdinalIgnoreCase).ToArray();
			return asNames.Length == 0 ? String.Empty : "|" + String.Join("|", asNames) + "|";
		}
	}
}
