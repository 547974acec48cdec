// What the management site's list providers and global helpers (357) ask of the engine beside the rest: the user
// type flags of a user item (NUM5), JavaScript string encoding, cookies and the caller's address of a web request,
// the count of what an admin container (a management folder, ADMINCONTREL) holds, and the settings they read.
using System;
using System.Web;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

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
		/// <summary>The ADFS address whose groups are the user roles.</summary>
		public string AdfsUrl { get { return S("ADFSURL"); } }
		public bool UseUserProfileUserTable { get { return B("USEUSERPROFILEUSERTABLE"); } }
		/// <summary>The item field that holds a workflow's extension.</summary>
		public string WorkflowExtensionField { get { return S("WORKFLOWEXTENSIONFIELD"); } }
		public bool UseSoap { get { return B("USESOAP"); } }
		public string DDCServerName { get { return S("DDCSERVERNAME"); } }
		/// <summary>The address of the background service (.NET remoting).</summary>
		public string BackgroundServiceUrl { get { return S("BACKGROUNDSERVICEURL"); } }
		public bool OverwriteUserRightsWhenLinkingUserProfile { get { return B("OVERWRITEUSERRIGHTSWHENLINKINGUSERPROFILE"); } }
		public bool HasPersonalDocumentBooks { get { return B("HASPERSONALDOCUMENTBOOKS"); } }
		public bool FunctionsEnabled { get { return B("FUNCTIONSENABLED"); } }
		/// <summary>The application's full title in texts (%1 of a resource string).</summary>
		public string AppTitleLong { get { return S("APPTITLELONG"); } }
		/// <summary>The audit log (ALM) is a licensed module: on only with a valid licence and its setting.</summary>
		public bool ALMIsLicensed { get { return License.CheckLicense() && B("ALMLICENSED"); } }
		/// <summary>How long audit rows are kept; the audit is licensed, so 0 without a valid licence.</summary>
		public int AuditRetentionMonths { get { return License.CheckLicense() ? S("AUDITRETENTIONMONTHS").ConvertNullToInt32() : 0; } }
	}

	public partial class ConfigLicense
	{
		/// <summary>Without a valid licence the licence counts as expired.</summary>
		public bool LicenseExpired { get { return !CheckLicense(); } }
	}
}

namespace Dorneno.EvdaBex
{
	public partial class DornenoUser
	{
		/// <summary>The module flags (DornenoGlobal.UserType) of the user's own user item (its NUM5).</summary>
		private int UserTypeFlags()
		{
			string sItemKey = UserItemKey;
			foreach (System.Data.DataRow dr in Users().Rows)
				if (string.Compare(DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]), sItemKey, true) == 0)
					return DornenoGlobal.ConvertNullToInt32(dr["NUM5"]);
			return 0;
		}

		public bool IsDDSPUser()
		{
			return (UserTypeFlags() & (int)DornenoGlobal.UserType.DocumentScanning) != 0;
		}

		public bool IsViewclient()
		{
			return (UserTypeFlags() & (int)DornenoGlobal.UserType.MideTecViewer) != 0;
		}

		public bool IsDDWEUser()
		{
			return (UserTypeFlags() & (int)DornenoGlobal.UserType.Dossierbuilder) != 0;
		}
	}
}
