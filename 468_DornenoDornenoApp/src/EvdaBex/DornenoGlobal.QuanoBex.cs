// What the management site's list providers and global helpers (357) ask of the engine beside the rest: the user
// type flags of a user item (NUM5), JavaScript string encoding, cookies and the caller's address of a web request,
// the count of what an admin container (a management folder, ADMINCONTREL) holds, and the settings they read.
using System;
using System.Web;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public static partial class DornenoGlobal
	{
		/// <summary>The module flags of a user item (its NUM5), as the users list shows them (BF:1, 2, 4, 32); the
		/// document scanning flag sits between them at 8.</summary>
		[Flags]
		public enum UserType
		{
			Dossierbuilder = 1,
			MideTecViewer = 2,
			DornenoDirect = 4,
			DocumentScanning = 8,
			MideTecBulkScanner = 32
		}

		/// <summary>The flags of a user item's BOL6: set, the user is disabled (the users list shows it inverted).</summary>
		[Flags]
		public enum ItemBol6
		{
			Enabled = 1
		}

		/// <summary>The index hints of plain ITEM and ITEMREL queries: none, the database chooses.</summary>
		public const Dorneno.DornenoApp.Db.Index ITEM_DB_INDEX = Dorneno.DornenoApp.Db.Index.NONE;
		public const Dorneno.DornenoApp.Db.Index ITEMREL_DB_INDEX = Dorneno.DornenoApp.Db.Index.NONE;

		/// <summary>The text made safe inside a single- or double-quoted JavaScript string.</summary>
		public static string JSEncode(string s)
		{
			if (string.IsNullOrEmpty(s))
				return string.Empty;
			return HttpUtility.JavaScriptStringEncode(s);
		}

		/// <summary>Sets a cookie of the current response; a null value removes it (expired); a session cookie has no
		/// expiry.</summary>
		public static void SetCookie(string sName, string sValue, bool bSessionCookie)
		{
			SetCookie(sName, sValue, bSessionCookie ? (DateTime?)null : DateTime.Now.AddYears(1));
		}

		public static void SetCookie(string sName, string sValue, DateTime dtExpires)
		{
			SetCookie(sName, sValue, (DateTime?)dtExpires);
		}

		private static void SetCookie(string sName, string sValue, DateTime? dtExpires)
		{
			HttpContext context = HttpContext.Current;
			if (context == null)
				return;
			HttpCookie cookie = new HttpCookie(sName, sValue ?? string.Empty);
			if (sValue == null)
				cookie.Expires = DateTime.Now.AddDays(-1);
			else if (dtExpires.HasValue)
				cookie.Expires = dtExpires.Value;
			context.Response.Cookies.Set(cookie);
		}

		/// <summary>The address the request came from.</summary>
		public static string GetRemoteIP(HttpContext context)
		{
			if (context == null || context.Request == null)
				return string.Empty;
			return context.Request.UserHostAddress ?? string.Empty;
		}
	}
}

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>What the admin container holds (its ADMINCONTREL rows; live items where the row is an item), with
		/// bDescendants also what its sub-containers hold.</summary>
		public int CountChildrenOfAdminContainer(string sAdminContainerKey, bool bDescendants)
		{
			return CountChildrenOfAdminContainer(null, sAdminContainerKey, bDescendants);
		}

		/// <summary>As above, of one table (REL_TABLE) or, for items, of one item type only.</summary>
		public int CountChildrenOfAdminContainer(string sTableOrItemType, string sAdminContainerKey, bool bDescendants)
		{
			string sSql = "SELECT COUNT(*) FROM ADMINCONTREL A LEFT OUTER JOIN ITEM I ON A.REL_TABLE = 'ITEM' AND I.ITEM_KEY = A.REL_KEY"
				+ " WHERE A.ADMINCONT_KEY = {0} AND (A.REL_TABLE <> 'ITEM' OR I.ITEM_DELETED IS NULL)";
			if (!string.IsNullOrEmpty(sTableOrItemType))
				sSql += " AND (A.REL_TABLE = {1} OR I.ITEMTYPE_KEY = {1})";
			int iCount = m_App.DataConn.SqlFirstNum(Command(sSql, sAdminContainerKey, sTableOrItemType ?? string.Empty));
			if (bDescendants)
			{
				System.Data.DataSet ds = new System.Data.DataSet();
				m_App.DataConn.SqlQuery(Command("SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY = {0} AND ITEMTYPE_KEY = 'ADMINCONTAINER' AND ITEM_DELETED IS NULL", sAdminContainerKey), ds, "ITEM");
				foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
					iCount += CountChildrenOfAdminContainer(sTableOrItemType, Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]), true);
			}
			return iCount;
		}
	}

	public partial class App
	{
		/// <summary>The index hints of the management lists of elements and catchwords: none, the database chooses.</summary>
		public const Db.Index idxElementType = Db.Index.NONE;
		public const Db.Index idxCatchword = Db.Index.NONE;
	}

	public partial class Config
	{
		/// <summary>User profiles and roles come from the ADFS claims (the lists of them are then read only).</summary>
		public bool AdfsUserProfiles { get { return B("ADFSUSERPROFILES"); } }
		public bool UseSaml { get { return B("USESAML"); } }
		public bool SamlRemoveSessionInsteadOfLogout { get { return B("SAMLREMOVESESSIONINSTEADOFLOGOUT"); } }
		/// <summary>The folder of the full-text index.</summary>
		public string IndexRoot { get { return S("INDEXROOT"); } }
	}
}
