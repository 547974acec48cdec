// What Connect (the VelviVia mapping 444 and services) calls on the engine's helpers, written from those callers.
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Cryptography;
using System.Text;

namespace Dorneno.EvdaBex
{
	public static partial class DornenoGlobal
	{
		/// <summary>A password as Dorneno encrypts it (NortaLia), with its check value.</summary>
		public static string DornenoEncrypt(string sClear, ref string sKCV)
		{
			return NortaLia.DornenoEncrypt(sClear, ref sKCV);
		}

		public static string DornenoDecrypt(string sEncrypted)
		{
			return String.IsNullOrEmpty(sEncrypted) ? String.Empty : NortaLia.DornenoDecrypt(sEncrypted);
		}

		public static string DornenoGetKCV(string sClear)
		{
			return NortaLia.DornenoGetKCV(sClear);
		}

		/// <summary>XML as the older (VB6) parts write it, so that both sides of a checksum hash the same text:
		/// empty elements closed without a space ("&lt;a/&gt;"), line ends as CR LF.</summary>
		public static string GetVB6CompatibleXML(string sXml)
		{
			if (String.IsNullOrEmpty(sXml))
				return String.Empty;
			return sXml.Replace(" />", "/>").Replace("\r\n", "\n").Replace("\n", "\r\n");
		}

		/// <summary>XML that did not load, mended for a second try (callers in 012 and 460): characters that XML does not
		/// allow are dropped and, with bEscapeAmpersands, an &amp; that starts no entity or character reference is escaped.</summary>
		public static string CorrectXML(string sXml, bool bEscapeAmpersands)
		{
			if (String.IsNullOrEmpty(sXml))
				return String.Empty;
			var sb = new StringBuilder(sXml.Length);
			foreach (char c in sXml)
				if (System.Xml.XmlConvert.IsXmlChar(c) || Char.IsSurrogate(c))
					sb.Append(c);
			string s = sb.ToString();
			if (bEscapeAmpersands)
				s = System.Text.RegularExpressions.Regex.Replace(s, "&(?!(?:[A-Za-z_][A-Za-z0-9._-]*|#[0-9]+|#x[0-9A-Fa-f]+);)", "&amp;");
			return s;
		}

		/// <summary>The CRC-32 of the key followed by the XML (UTF-8).</summary>
		public static int XMLCrc32(string sXml, string sKey)
		{
			var crc = new ICSharpCode.SharpZipLib.Checksum.Crc32();
			crc.Update(Encoding.UTF8.GetBytes((sKey ?? String.Empty) + (sXml ?? String.Empty)));
			return unchecked((int)crc.Value);
		}

		public enum ClientSecretSizeInByte
		{
			Bytes16 = 16,
			Bytes32 = 32,
			Bytes64 = 64
		}

		/// <summary>A new random client secret of that many bytes, base64.</summary>
		public static string GetClientSecret(ClientSecretSizeInByte eSize)
		{
			byte[] ab = new byte[(int)eSize];
			using (var rng = RandomNumberGenerator.Create())
				rng.GetBytes(ab);
			return Convert.ToBase64String(ab);
		}

		/// <summary>The values of a column in the first table of the data set, each followed by '|'; "" when there are none.</summary>
		public static string GetStringFromDataSet(DataSet ds, string sColumn)
		{
			if (ds == null || ds.Tables.Count == 0 || !ds.Tables[0].Columns.Contains(sColumn))
				return String.Empty;
			var sb = new StringBuilder();
			foreach (DataRow dr in ds.Tables[0].Rows)
				sb.Append(ConvertNullAndTrim(dr[sColumn])).Append('|');
			return sb.ToString();
		}
	}

	public partial class DornenoRights
	{
		/// <summary>The rights (<see cref="Rights"/>) that a rights key ("0CAD", "5CAD", "0N"...) gives; the default when it is empty.</summary>
		public static int ToDefaultRightsInt(string sRightKey, int iDefault)
		{
			return String.IsNullOrWhiteSpace(sRightKey) ? iDefault : RightsFromKey(sRightKey);
		}

		/// <summary>These rights as a rights key ("0CAD" all, "0N" none).</summary>
		public string RetrieveStringRight()
		{
			return KeyFromRights(m_iRights);
		}
	}

	public partial class DornenoUser
	{
		/// <summary>Checks the password against the user's stored one (DORNENO_USER.ACCESS_CODE, as ChangeUser sets it).</summary>
		public Dorneno.ADFS.LoginResult Login(string sUserName, string sPassword)
		{
			string sName = Normalize(sUserName);
			DataTable dt = Users(m_App, "USER_KCV", NortaLia.DornenoGetKCV(sName));
			if (sName.Length == 0 || dt.Rows.Count == 0)
				return Dorneno.ADFS.LoginResult.InvalidUsername;
			string sAccessCode = DornenoGlobal.ConvertNullAndTrim(dt.Rows[0]["ACCESS_CODE"]);
			return sAccessCode.Length > 0 && NortaLia.DornenoCheckPassword(sName, sPassword ?? String.Empty, sAccessCode) ? Dorneno.ADFS.LoginResult.Success : Dorneno.ADFS.LoginResult.InvalidPassword;
		}

		/// <summary>The user name behind a name a system knows the user by: the name itself when it is a user's,
		/// else the user whose user item holds it as e-mail address (EMAIL1); "" when none.</summary>
		public string FindUserNameFromAlternateName(string sName, bool bUnused1, bool bUnused2, bool bUnused3, bool bUnused4)
		{
			string sItemKey, sUser;
			if (FindUserByName(m_App, sName, out sItemKey))
				return Normalize(sName);
			string sKey = DornenoGlobal.ConvertNullAndTrim(m_App.DataConn.SqlFirstString(m_App.ParamCommand(
				"SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY = 'USERMENU' AND ITEMTYPE_KEY = 'USRINFO' AND ITEM_DELETED IS NULL AND UPPER(EMAIL1) = {0}", Normalize(sName))));
			return sKey.Length > 0 && FindUserByItemKey(m_App, sKey, out sUser) ? sUser : String.Empty;
		}

		/// <summary>Whether the user may handle the activities of a book: change rights on it, or an administrator.</summary>
		public bool CanHandleBookActivity(string sBookKey)
		{
			return IsAdminUser() || new DornenoRights(m_App, sBookKey, "CONTAINER", this, null).MayEdit;
		}
	}
}

namespace Dorneno.DornenoApp
{
	public static class ExpiringCacheExtensions
	{
		/// <summary>Drops the entry that the pages (ASPX) keep under the key: the pages running in this process share
		/// the process's ASP.NET cache, so it is that entry; pages of another process keep theirs until it expires.</summary>
		public static void RemoveAspx(this System.Web.Caching.Cache cache, string sKey)
		{
			if (cache != null && !String.IsNullOrEmpty(sKey))
				cache.Remove(sKey);
		}
	}
}
