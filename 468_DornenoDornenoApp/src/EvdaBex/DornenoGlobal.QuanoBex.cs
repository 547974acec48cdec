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
		public const Dorneno.DornenoApp.Db.Index DATASET_DB_INDEX = Dorneno.DornenoApp.Db.Index.NONE;

		/// <summary>The word that joins the next condition to a query: WHERE for its first (bNoWhere, then cleared),
		/// else AND.</summary>
		public static string ClauseConcat(ref bool bNoWhere)
		{
			if (bNoWhere)
			{
				bNoWhere = false;
				return " WHERE ";
			}
			return " AND ";
		}

		/// <summary>The text made safe inside a single- or double-quoted JavaScript string.</summary>
		public static string JSEncode(string s)
		{
			if (string.IsNullOrEmpty(s))
				return string.Empty;
			return HttpUtility.JavaScriptStringEncode(s);
		}

		/// <summary>The text as a single-quoted JavaScript string literal.</summary>
		public static string JSEncodeQuoted(this string s)
		{
			return "'" + JSEncode(s) + "'";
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

		/// <summary>The key of this process's tokens and cookie values, drawn once at random.</summary>
		private static readonly byte[] s_abTokenKey = NewTokenKey();

		private static byte[] NewTokenKey()
		{
			byte[] ab = new byte[32];
			using (var rng = System.Security.Cryptography.RandomNumberGenerator.Create())
				rng.GetBytes(ab);
			return ab;
		}

		/// <summary>The keyed hash (hex) of the values joined by '|'.</summary>
		private static string TokenOf(byte[] abKey, params string[] asValues)
		{
			using (var hmac = new System.Security.Cryptography.HMACSHA256(abKey))
			{
				byte[] ab = hmac.ComputeHash(System.Text.Encoding.UTF8.GetBytes(string.Join("|", asValues)));
				return BitConverter.ToString(ab).Replace("-", string.Empty);
			}
		}

		/// <summary>The token of a signed-in user at an address, which the site hands its pages and checks on
		/// their calls.</summary>
		public static string GetTokenFromIP(string sIPAddress, string sUserName)
		{
			return TokenOf(s_abTokenKey, "TOKEN", (sUserName ?? string.Empty).ToUpperInvariant(), sIPAddress ?? string.Empty);
		}

		/// <summary>The value of the management session cookie of a user at an address.</summary>
		public static string GetSessionCookieValue(string sUserName, string sIPAddress)
		{
			return TokenOf(s_abTokenKey, "SESSION", (sUserName ?? string.Empty).ToUpperInvariant(), sIPAddress ?? string.Empty);
		}

		/// <summary>The access cookie of a user at an address: the secret that access tokens are made with.</summary>
		public static string GetAccessCookie(string sUserName, string sIPAddress)
		{
			return TokenOf(s_abTokenKey, "ACCESS", (sUserName ?? string.Empty).ToUpperInvariant(), sIPAddress ?? string.Empty);
		}

		/// <summary>The access token of one record (its primary key) made with the access cookie.</summary>
		public static string GetAccessToken(string sPrimaryKey, string sAccessCookie)
		{
			return TokenOf(System.Text.Encoding.UTF8.GetBytes(sAccessCookie ?? string.Empty), sPrimaryKey ?? string.Empty);
		}

		/// <summary>True when the client's token is the access token of the record made with the access cookie.</summary>
		public static bool IsAccessTokenValid(string sTokenFromClient, string sPrimaryKey, string sAccessCookie)
		{
			if (string.IsNullOrEmpty(sTokenFromClient) || string.IsNullOrEmpty(sAccessCookie))
				return false;
			return string.Compare(sTokenFromClient, GetAccessToken(sPrimaryKey, sAccessCookie), true) == 0;
		}

		/// <summary>The table as XML: an element of the table's name holding its columns (cols, a col per column with its
		/// name and type) and its rows (rows, a row per row, each holding an element per column).</summary>
		public static string DataTableToXml(System.Data.DataTable dt)
		{
			var sw = new System.IO.StringWriter();
			using (var xw = System.Xml.XmlWriter.Create(sw, new System.Xml.XmlWriterSettings { OmitXmlDeclaration = true }))
			{
				xw.WriteStartElement(string.IsNullOrEmpty(dt.TableName) ? "TABLE" : System.Xml.XmlConvert.EncodeName(dt.TableName));
				xw.WriteStartElement("cols");
				foreach (System.Data.DataColumn dc in dt.Columns)
				{
					xw.WriteStartElement("col");
					xw.WriteAttributeString("name", dc.ColumnName);
					xw.WriteAttributeString("type", dc.DataType.Name);
					xw.WriteEndElement();
				}
				xw.WriteEndElement();
				xw.WriteStartElement("rows");
				foreach (System.Data.DataRow dr in dt.Rows)
				{
					xw.WriteStartElement("row");
					foreach (System.Data.DataColumn dc in dt.Columns)
						DataColumnToXml(dr, dc, xw);
					xw.WriteEndElement();
				}
				xw.WriteEndElement();
				xw.WriteEndElement();
			}
			return sw.ToString();
		}

		/// <summary>Writes the row's value of the column as an element of the column's name; false (the element marked
		/// isnull="1") when the row has no value there.</summary>
		public static bool DataColumnToXml(System.Data.DataRow drow, System.Data.DataColumn dc, System.Xml.XmlWriter xw)
		{
			object o = drow[dc];
			xw.WriteStartElement(System.Xml.XmlConvert.EncodeName(dc.ColumnName));
			if (o == null || o == DBNull.Value)
			{
				xw.WriteAttributeString("isnull", "1");
				xw.WriteEndElement();
				return false;
			}
			if (o is DateTime)
				xw.WriteString(System.Xml.XmlConvert.ToString((DateTime)o, System.Xml.XmlDateTimeSerializationMode.Unspecified));
			else
				xw.WriteString(Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture));
			xw.WriteEndElement();
			return true;
		}

		/// <summary>The address the request came from.</summary>
		public static string GetRemoteIP(HttpContext context)
		{
			if (context == null || context.Request == null)
				return string.Empty;
			return context.Request.UserHostAddress ?? string.Empty;
		}

		/// <summary>The IPv4 form of an address (an IPv4 address, or one mapped into IPv6); null when it has none.</summary>
		public static string GetIPv4Address(string sAddress)
		{
			System.Net.IPAddress ip;
			if (!System.Net.IPAddress.TryParse(sAddress ?? string.Empty, out ip))
				return null;
			if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
				return ip.ToString();
			return ip.IsIPv4MappedToIPv6 ? ip.MapToIPv4().ToString() : null;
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

		/// <summary>The administration levels (a |-list of ADMINLEVEL keys) linked to the item (a user item) by
		/// USERADMINLEVEL, in either direction; empty when there are none.</summary>
		public string GetAdminLevelsForItem(string sItemKey)
		{
			System.Data.DataSet ds = new System.Data.DataSet();
			m_App.DataConn.SqlQuery(Command("SELECT CASE WHEN PARENT_KEY = {0} THEN CHILD_KEY ELSE PARENT_KEY END AS LEVEL_KEY FROM ITEMREL"
				+ " WHERE RELTYPE_KEY = 'USERADMINLEVEL' AND ITEMREL_DELETED IS NULL AND ((PARENT_KEY = {0} AND CHILD_TYPE = 'ADMINLEVEL') OR (CHILD_KEY = {0} AND PARENT_TYPE = 'ADMINLEVEL'))",
				sItemKey ?? string.Empty), ds, "ITEMREL");
			var keys = new System.Collections.Generic.List<string>();
			foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
				keys.Add(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["LEVEL_KEY"]));
			return string.Join("|", keys);
		}
	}

	public partial class App
	{
		/// <summary>The index hints of the management lists of elements and catchwords: none, the database chooses.</summary>
		public const Db.Index idxElementType = Db.Index.NONE;
		public const Db.Index idxCatchword = Db.Index.NONE;
		public const Db.Index idxItemByParentChildAndReltype = Db.Index.NONE;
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

namespace Dorneno.EvdaBex
{
	public partial class DornenoUserProfileProvider
	{
		/// <summary>The profile keys the user of that user item holds (DORNENO_USER.USERPROFILE_KEY); bUseCache is
		/// not used: the list is read each time.</summary>
		public System.Collections.Generic.List<string> GetLinkedUserProfileKeys(string sUserItemKey, bool bUseCache)
		{
			var lst = new System.Collections.Generic.List<string>();
			string sUserName;
			if (DornenoUser.FindUserByItemKey(m_App, sUserItemKey, out sUserName))
				foreach (string s in new DornenoUser(m_App, sUserName).UserProfileKey.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
					if (s.Trim().Length > 0)
						lst.Add(s.Trim());
			return lst;
		}

		/// <summary>Gives the user of that user item the profile; true when it was not linked yet and now is.</summary>
		public bool LinkUserWithUserProfile(string sUserItemKey, string sProfileKey)
		{
			var lst = GetLinkedUserProfileKeys(sUserItemKey, false);
			sProfileKey = (sProfileKey ?? string.Empty).Trim();
			if (sProfileKey.Length == 0 || lst.Exists(s => string.Compare(s, sProfileKey, true) == 0))
				return false;
			lst.Add(sProfileKey);
			return new DornenoUser(m_App).SaveUserProfileKeys(sUserItemKey, "|" + string.Join("|", lst) + "|");
		}

		/// <summary>Takes the profile from the user of that user item; true when it was linked.</summary>
		public bool UnlinkUserFromUserProfile(string sUserItemKey, string sProfileKey)
		{
			var lst = GetLinkedUserProfileKeys(sUserItemKey, false);
			int iRemoved = lst.RemoveAll(s => string.Compare(s, (sProfileKey ?? string.Empty).Trim(), true) == 0);
			if (iRemoved == 0)
				return false;
			return new DornenoUser(m_App).SaveUserProfileKeys(sUserItemKey, lst.Count == 0 ? string.Empty : "|" + string.Join("|", lst) + "|");
		}
	}
}
