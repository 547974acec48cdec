// The item members that the TorraDex site's lists, forms and edit-form controls (012, 458) call and no file declares,
// written from those calls: catchword fields (the CATCHWORD table's CTW_ columns), the count of a folder's documents
// under the folder tab the user chose (documents are linked to their tab by BTABS), an item timestamp as a file key,
// a custom function's minimal rights (a rights key, as ITEMPROFILE_USER holds them) checked on the main item, the
// items linked to an item for its folder tab history, an item type's default relation type (the setting
// DEFAULTRELTYPE_<type>), and shorter forms of two calls.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>A field of the catchword table (CTW_DESC, CTW_PATH, CTW_LEVEL...).</summary>
		public bool IsCatchwordField(string sFieldName)
		{
			return DornenoGlobal.TranslateItemField(sFieldName).StartsWith("CTW_", StringComparison.Ordinal);
		}

		/// <summary>The number of documents of the folder under the folder tab the user chose last (the user's app status
		/// SELECTEDFOLDERTAB, JN appended in the desktop client): all of them for ALL or no tab. In the drop-down the
		/// tab NONE counts the documents under no tab.</summary>
		public int GetSelectedFolderTabDocCount(string sFolderKey, bool bDropDown)
		{
			string sTab = m_App.User.GetAppStatus(sFolderKey, (int)SessionData.Locality.Local, "SELECTEDFOLDERTAB" + (Config.IsJoinNow ? "JN" : "")).ConvertNullAndTrim();
			string sDocs = "SELECT R.CHILD_KEY FROM ITEMREL R JOIN ITEM I ON I.ITEM_KEY = R.CHILD_KEY WHERE R.PARENT_KEY = {0} AND R.CHILD_TYPE = 'DOCUMENT'"
				+ " AND R.ITEMREL_DELETED IS NULL AND I.ITEM_DELETED IS NULL";
			string sInTab = "SELECT T.CHILD_KEY FROM ITEMREL T WHERE T.RELTYPE_KEY = 'BTABS' AND T.ITEMREL_DELETED IS NULL AND T.PARENT_KEY {1}"
				+ " UNION SELECT T.PARENT_KEY FROM ITEMREL T WHERE T.RELTYPE_KEY = 'BTABS' AND T.ITEMREL_DELETED IS NULL AND T.CHILD_KEY {1}";
			string sSql;
			if (sTab.Length == 0 || string.Compare(sTab, "ALL", true) == 0)
				sSql = "SELECT COUNT(*) FROM (" + sDocs + ") D";
			else if (bDropDown && string.Compare(sTab, "NONE", true) == 0)
				sSql = "SELECT COUNT(*) FROM (" + sDocs + ") D WHERE D.CHILD_KEY NOT IN (" + sInTab.Replace("{1}", "IN (SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY = {0})") + ")";
			else
				sSql = "SELECT COUNT(*) FROM (" + sDocs + ") D WHERE D.CHILD_KEY IN (" + sInTab.Replace("{1}", "= {1}") + ")";
			return (int)m_App.DataConn.SqlFirstNum(m_App.ParamCommand(sSql, sFolderKey, sTab));
		}

		/// <summary>The item timestamp's first fourteen digits (yyyyMMddHHmmss), as a file key part.</summary>
		public string FormatTimeStamp(string sItemTimeStamp)
		{
			string s = new string((sItemTimeStamp ?? string.Empty).Where(char.IsDigit).ToArray());
			return s.Length > 14 ? s.Substring(0, 14) : s;
		}

		/// <summary>Whether the user has the custom function's minimal rights (a rights key: "0" view, C change, A add,
		/// D delete; none asked for an empty key) on the main item.</summary>
		public bool VerifyUserRightOnCustomFunction(string sMinimalRights, IGaltaNia diMainItem)
		{
			int iNeeded = DornenoRights.RightsFromKey(sMinimalRights);
			if (iNeeded == (int)DornenoRights.Rights.NoView)
				return true;
			if (diMainItem == null)
				return false;
			int iRights = new DornenoRights(m_App, diMainItem, m_App.User).Value;
			return (iRights & iNeeded) == iNeeded;
		}

		/// <summary>The items linked below the item (its folder tab's documents), newest link first: the item key and the
		/// relation type.</summary>
		public Dictionary<string, string> GetRelatedItemKeysForTab(string sItemKey)
		{
			Dictionary<string, string> dic = new Dictionary<string, string>();
			foreach (DataRow dr in m_App.ParamQuery("ITEMREL", "SELECT CHILD_KEY, RELTYPE_KEY FROM ITEMREL WHERE PARENT_KEY = {0} AND ITEMREL_DELETED IS NULL ORDER BY SEQUENCE DESC", sItemKey).Rows)
			{
				string sChild = DornenoGlobal.ConvertNullAndTrim(dr["CHILD_KEY"]);
				if (sChild.Length > 0 && !dic.ContainsKey(sChild))
					dic[sChild] = DornenoGlobal.ConvertNullAndTrim(dr["RELTYPE_KEY"]);
			}
			return dic;
		}

		/// <summary>The relation type whose tab an item of the type opens on (the setting DEFAULTRELTYPE_&lt;type&gt;); empty
		/// when none is set.</summary>
		public string GetDefaultRelType(string sItemType)
		{
			return m_App.Config.S("DEFAULTRELTYPE_" + (sItemType ?? string.Empty).Trim().ToUpperInvariant()).ConvertNullAndTrim();
		}

		/// <summary>The first parent of that type meeting the condition on its ITEM columns, by any relation type.</summary>
		public string FindParentItem(string sChildKey, string sParentType, string sCondition)
		{
			return FindParentItem(sChildKey, sParentType, String.Empty, sCondition);
		}

		/// <summary>As GetBooksAsXML with the sub-book left out (the whole tree below the root).</summary>
		public void GetBooksAsXML(string sRootKey, string sUserName, string sNeededRights, ref StringBuilder sb, BooksXmlStyle eStyle, bool bUnused,
			string sUnused, bool bUnused2)
		{
			GetBooksAsXML(sRootKey, sUserName, sNeededRights, ref sb, eStyle, bUnused, sUnused, bUnused2, null);
		}
	}
}
