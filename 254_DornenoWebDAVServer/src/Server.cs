/*
 * Binds WebDAV requests to a Dorneno App and to stored items, locks and properties. The App
 * property lazily runs InitApp, which checks the request URL with VerifyWebDAVUrl and picks the
 * shared app, a per-user app object or a cached generic one while setting the validation flag.
 * GetItemFromKey, DoLock, Unlock, CopyProperties and the filter builders then use the m_App field
 * directly, so App must be read first on each instance. Paths become item keys through the same
 * URL check, and keys become Container, Document, Blob or ExcelReport objects by stored type.
 * Static properties read AppSettings values, several cached for the whole process.
 */
using System;
using System.Diagnostics;
using System.Configuration;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.WebDAV.Server.Handler;

namespace Dorneno.WebDAV.Server {
	/// <summary>
	/// This class supports generic WebDAV server implementation and provides additional server functionality.
	/// </summary>
	public class Server : WebDAVHandler {

		/// <summary>
		/// Assigned only in InitApp, reached through the App getter.
		/// </summary>
		private App m_App;
		/// <summary>
		/// Written by both InitApp and GetItemKeyFromPath, so it reflects the latest URL check.
		/// </summary>
		private bool m_bValidationFailed;
		private string m_sValidationFailedUserName = string.Empty;

		public Server() { }

		/// <summary>
		/// If URL verification succeeds and the signed-in identity's join login name equals the
		/// URL's user name (ignoring case), the shared CommonShared.DornenoApp is reused; otherwise
		/// an app object is built for that user name. A failed check still gives m_App a cached
		/// generic app and records the user name for ValidationFaliedUserName.
		/// </summary>
		private void InitApp() {
			if(TorraDex.CommonShared.VerifyWebDAVUrl(Context, out string sItemKey, out string sUserName))
			{
				m_bValidationFailed = false;
				if(Context.User.Identity.IsAuthenticated && string.Compare(ADFS.UserIdentity.GetJoinLoginName(Context.User), sUserName, true) == 0) {
					m_App = TorraDex.CommonShared.DornenoApp;
				} else {
					m_App = DornenoGlobal.GetWebAppObject(Context, "WebDav", sUserName, 1, DornenoGlobal.WebAppCacheProperties.IncludePasswordChanges);
				}
			}
			else
			{
				m_App = DornenoGlobal.GetWebAppObject(Context, "WebDav", DornenoGlobal.WebAppCacheProperties.UseCache);
				m_bValidationFailed = true;
				m_sValidationFailedUserName = sUserName;
			}
		}
		/// <summary>
		/// A failed check still sets m_App, so InitApp runs again only while m_App stays null.
		/// </summary>
		public override App App {
			get {
				if (m_App == null) {
					InitApp();
				}
				return m_App;
			}
		}
		public bool ValidationFailed { get { return m_bValidationFailed; } }
		public string ValidationFaliedUserName { get { return m_sValidationFailedUserName; } }

		/// <summary>
		/// The version is stripped only for the type lookup; the item itself is built from the full
		/// key. An empty key, an unknown type or any exception, including a null m_App when App was
		/// never read, gives null.
		/// </summary>
		public override IWebDavItem GetItemFromKey(string sItemKey) {
			try {
				if (sItemKey.Length > 0) {
					string sVersion;
					string sItemLoadKey = Blob.ExtractDavVersion(sItemKey, out sVersion);
					string type = m_App.Item.GetItemType(sItemLoadKey);

					switch (type) {
						case "CONTAINER":
							return new Container(sItemKey, m_App, this);
						case "DOCUMENT":
							return new Document(sItemKey, m_App, this);
						case "BLOB":
							return new Blob(sItemKey, m_App, this);
						case "EXCELREPORT":
							return new ExcelReport(sItemKey, m_App, this);
					}
				}
			} catch (Exception ex) {
				Trace.WriteLine(ex);
			}
			return null;
		}

		public override IWebDavItem GetItemFromPath(string sPath) {
			string sItemKey = GetItemKeyFromPath(sPath);
			return GetItemFromKey(sItemKey);
		}

		/// <summary>
		/// Takes the key from VerifyWebDAVUrl on the current Context and refreshes the validation
		/// flag and failed user name on every call; a failed check returns string.Empty, which
		/// GetItemFromKey turns into null.
		/// </summary>
		private string GetItemKeyFromPath(string sPath) {
			if(TorraDex.CommonShared.VerifyWebDAVUrl(Context, out string sItemKey, out string sUserName))
			{
				m_bValidationFailed = false;
				return sItemKey;
			}
			m_bValidationFailed = true;
			m_sValidationFailedUserName = sUserName;
			return string.Empty;
		}

		/// <summary>
		/// Builds the comparison part of a SQL condition. Each invalid-char placeholder becomes the
		/// LIKE single-character wildcard "_" with a trailing "%"; text of at least half of
		/// MaxDocumentNameLength also becomes a prefix LIKE. With the default of 100, a
		/// 60-character name gives LIKE on the name plus "%", a 10-character one an equality.
		/// </summary>
		private string FilterCompare(string sText) {
			if(sText.IndexOf(Server.InvalidCharPlaceholder) >= 0) {
				sText = sText.Replace(Server.InvalidCharPlaceholder, "_");
				return " LIKE " + m_App.DataConn.SqlEncode(sText + "%");
			}
			if(sText.Length >= MaxDocumentNameLength / 2) {
				return " LIKE " + m_App.DataConn.SqlEncode(sText + "%");
			}
			return "=" + m_App.DataConn.SqlEncode(sText);
		}
		
		/// <summary>
		/// Builds a WHERE fragment from the parts returned by ParseName. With only a sequence, it
		/// matches items at that IT_SEQUENCE whose name column for their type is empty: TEXT1 for
		/// containers, SUBJECT1 for documents, SUBJECT2 for blobs.
		/// </summary>
		private string BuildFilter(string sSequence, string sSubject, string sFullName) {
			string filter = string.Empty;
			if(sSequence.Length > 0 && sSubject.Length == 0 && sFullName.Length == 0) {
				filter = "IT_SEQUENCE=" + sSequence + " AND ((ITEMTYPE_KEY='CONTAINER' AND (TEXT1 IS NULL OR TEXT1='')) OR (ITEMTYPE_KEY='DOCUMENT' AND (SUBJECT1 IS NULL OR SUBJECT1='')) OR (ITEMTYPE_KEY='BLOB' AND (SUBJECT2 IS NULL OR SUBJECT2='')))";
			} else {
				// Otherwise containers match on TEXT1 and blobs on an exact SUBJECT2 with BOL1
				// null or '0'; the outer parenthesis opened here closes at the end.
				filter = "((TEXT1" + FilterCompare(sFullName) + " AND ITEMTYPE_KEY='CONTAINER') OR (SUBJECT2=" + m_App.DataConn.SqlEncode(sFullName) + " AND ITEMTYPE_KEY='BLOB' AND (BOL1 IS NULL OR BOL1='0'))";
				// A document subject is tried with and without a trailing ".", and the sequence
				// restricts the match only when it converts to a number above 0.
				if(sSequence.Length > 0 && sSubject.Length > 0 && string.Compare(sSubject,"Scan") != 0) {
					if (DornenoGlobal.ConvertStrToNum(sSequence) > 0)
						filter = filter + " OR (IT_SEQUENCE=" + sSequence + " AND (SUBJECT1" + FilterCompare(sSubject) + " OR SUBJECT1" + FilterCompare(sSubject + ".") + ")";
					else
						filter = filter + " OR ((SUBJECT1" + FilterCompare(sSubject) + " OR SUBJECT1" + FilterCompare(sSubject + ".") + ")";
					filter += " AND ITEMTYPE_KEY='DOCUMENT')";
				} else if (sSequence.Length > 0 && sSubject.Length > 0 && string.Compare(sSubject,"Scan") == 0) {
					filter = filter + " OR (IT_SEQUENCE=" + DornenoGlobal.ConvertStrToNum(sSequence).ToString() + " AND ITEMTYPE_KEY='BLOB' AND (BOL1= '1'))";
				}
				filter += ")";
			}
			return filter;
		}

		/// <summary>
		/// When the app has a user name that differs (ignoring case) from sUserName, "|user" is
		/// added to the scope, and "|version" too if lVersion is above 0 and the scope ends with
		/// that entry; the app user then owns the lock. Scope "exclusive", requester userB, app
		/// user userA and version 3 give "exclusive|userB|3" owned by userA. The row count from
		/// Commit is not checked, so null comes back only on an exception.
		/// </summary>
		public Lock DoLock(string sItemKey, string sUserName, string sLockType, string sLockScope, string sDepth, long lTimeOut, long lVersion ) {
			Lock oLock = null;
			try {
				if(m_App.User.UserName != null && m_App.User.UserName.Length > 0 && string.Compare(sUserName, m_App.User.UserName, true) != 0) {
					if(!sLockScope.Contains("|" + sUserName))
						sLockScope = sLockScope + "|" + sUserName;
					if(lVersion > 0 && sLockScope.EndsWith("|" + sUserName)) {
						sLockScope = sLockScope + "|" + lVersion.ToString();
					}
					sUserName = m_App.User.UserName;
				}
				oLock = new Lock(sUserName, sItemKey, sLockType, sLockScope, sDepth, lTimeOut);
				oLock.Commit(m_App);
			} catch (Exception ex) {
				Trace.WriteLine(ex);
			}
			return oLock;
		}

		/// <summary>
		/// True only when the token exists and its row was deleted; an unknown token or any error
		/// gives false.
		/// </summary>
		public bool Unlock(string sToken) {
			try {
				Lock oLock = Lock.CheckToken(sToken, m_App);
				if (oLock != null && oLock.Delete(sToken, m_App) > 0)		//succeeded
					return true;
			} catch (Exception ex) {
				Trace.WriteLine(ex);
			}
			return false;
		}

		/// <summary>
		/// Updates the value when a row with this name and namespace exists and inserts one
		/// otherwise; any exception is swallowed and reported as false.
		/// </summary>
		public bool AddProperty(string sItemKey, string sPrefix, string sName, string sValue, string sNameSpace, App app) {
			try {
				Property oProp = new Property();
				string sPropKey = oProp.PropertyKey(sItemKey, sName, sNameSpace, app);
				if (sPropKey.Length == 0) {
					oProp = new Property(sItemKey, sPrefix, sName, sValue, sNameSpace);
					if (oProp.Commit(app) > 0) {
						return true;
					}
				} else if (oProp.Update(sPropKey, sValue, app) > 0) {
					return true;
				}
			} catch { }
			return false;
		}

		/// <summary>
		/// True only when a row was deleted; a missing property or an error gives false.
		/// </summary>
		public bool RemoveProperty(string sItemKey, string sName, string sNameSpace, App app) {
			try {
				Property oProp = new Property();
				string sPropKey = oProp.PropertyKey(sItemKey, sName, sNameSpace, app);
				if( oProp.Delete(sPropKey, app) > 0) {
					return true;
				}
			} catch {}
			return false;
		}

		/// <summary>
		/// Each property gets a new key under sItemKey; an exception stops the loop and leaves rows
		/// already copied, while a Commit returning 0 does not stop it.
		/// </summary>
		public void CopyProperties(string sItemKey,IWebDavItem item) {
			try {
				foreach(Property oProp in item.Properties) {
					Property newProp = new Property(sItemKey,oProp.Prefix, oProp.Name,oProp.Value,oProp.NameSpace);
					newProp.Commit(m_App);
				}
			} catch { }
		}

		/// <summary>
		/// Parses an item name into its sequence, subject and full name.
		/// </summary>
		/// <param name="sPath">Path of the item</param>
		/// <param name="sName">Document name</param>
		/// <param name="sSequence">sequence</param>
		/// <param name="sSubject">subject</param>
		/// <param name="sFullName">full name</param>
		public static void ParseName(string sPath, string sName, out string sSequence, out string sSubject, out string sFullName) {
			// By default there is no sequence or subject and the full name is sName; an exception
			// below keeps whatever was assigned before it.
			sSequence = string.Empty;
			sSubject = string.Empty;
			sFullName = sName;
			try {
				// "|12|" gives the sequence "12" and an empty full name.
				if (sName.StartsWith("|") && sName.EndsWith("|")) {
					sSequence = DornenoGlobal.ConvertStrToNum(sName.Substring(1,sName.Length - 2)).ToString();
					sFullName = string.Empty;
				} else  if(sName.StartsWith("Scan") && sName.EndsWith(".pdf")) {
					sSequence = sName.Substring( 5, sName.Length - 9); // Grab the text in between Scan and .pdf
					sSubject = "Scan";
				} else {
					int selectedIdx = sName.IndexOf(Server.ItemNameSeparator);
					if (selectedIdx > 0) {
						sSequence = sName.Substring(0,selectedIdx);
						// The prefix must be numeric and equal its Int32 form: with the default
						// separator, "12 - Report" gives the sequence "12" and the subject
						// "Report", while "012 - Report" fails and is cleared.
						if (!DornenoGlobal.IsNumeric(sSequence) || string.Compare(sSequence, Convert.ToInt32(DornenoGlobal.ConvertStrToNum(sSequence)).ToString()) != 0) {
							sSequence = string.Empty;
						} else {
							sSubject = sName.Substring(selectedIdx + Server.ItemNameSeparator.Length);
						}
					} 
					// A name with no usable sequence that ends the path gets the sequence "0" and
					// the whole name as its subject.
					if (sSequence.Length == 0) {
						if (sPath.EndsWith(sName)) {
							sSequence = "0";
							sSubject = sName;
						}
					}
				}
			} catch {}
		}
		/// <summary>
		/// Retrieves the item name separator from the application settings.
		/// </summary>
		private static string m_sSeparator = string.Empty;
		/// <summary>
		/// A missing setting makes Get return null, so ToString throws and " - " is used; an empty
		/// setting is not cached and is read again on every access.
		/// </summary>
		public static string ItemNameSeparator {
			get {
				if (m_sSeparator.Length == 0) {
					try {
						m_sSeparator = ConfigurationSettings.AppSettings.Get("separator").ToString();
					} catch {
						m_sSeparator = " - "; // we will take the default value
					}
				}
				return m_sSeparator;
			}
		}
		private static string m_sUserDomain = string.Empty;
		/// <summary>
		/// Cached in a static field shared by all instances; a missing or empty setting leaves it
		/// empty, so it is read again next time.
		/// </summary>
		public static string UserDomain {
			get {
				if (m_sUserDomain.Length == 0) {
					try {
						m_sUserDomain = ConfigurationSettings.AppSettings.Get("UserDomain").ToString();
					} catch (Exception ex) {
						Trace.WriteLine(ex);
						m_sUserDomain = string.Empty;
					}
				}
				return m_sUserDomain;
			}
		}

		private static string m_sUserIPMask = string.Empty;
		/// <summary>
		/// Cached the same way as UserDomain, staying empty and re-read when the setting is
		/// missing.
		/// </summary>
		public static string UserIPMask {
			get {
				if (m_sUserIPMask.Length == 0) {
					try {
						m_sUserIPMask = ConfigurationSettings.AppSettings.Get("UserIPMask").ToString();
					} catch {
						m_sUserIPMask = string.Empty;
					}
				}
				return m_sUserIPMask;
			}
		}

		/// <summary>
		/// Read on every access and split on '|'; null when the setting is missing or empty.
		/// </summary>
		public static string[] ServerIPs {
			get {
				try {
					string sServerIPs = ConfigurationSettings.AppSettings.Get("ServerIPs").ToString();
					if(sServerIPs.Length > 0) {
						return sServerIPs.Split('|');
					}
				} catch {}
				return null;
			}
		}

		/// <summary>
		/// Read on every access and split on '|'; null when the setting is missing or empty.
		/// </summary>
		public static string[] ServerUsers {
			get {
				try {
					string sServerUsers = ConfigurationSettings.AppSettings.Get("ServerDornenoUsers").ToString();
					if (sServerUsers.Length > 0) {
						return sServerUsers.Split('|');
					}
				} catch {}
				return null;
			}
		}

		/// <summary>
		/// False only when the setting is exactly "1"; a missing, empty or other value gives true.
		/// </summary>
		public static bool UseDefaultArchivedMode {
			get {
				try {
					string sUseDefaultArchivedMode = ConfigurationSettings.AppSettings.Get("UseDefaultArchivedMode").ToString();
					if(sUseDefaultArchivedMode.Length > 0 && string.Compare(sUseDefaultArchivedMode, "1") == 0) {
						return false;
					}
				} catch (Exception ex) {
					Trace.WriteLine(ex);
				}
				return true;
			}
		}

		private static int m_iMaxDocumentNameLength = -1;
		/// <summary>
		/// -1 marks the value as not yet read, and a missing setting falls back to 100;
		/// FilterCompare uses half of this as its LIKE threshold.
		/// </summary>
		public static int MaxDocumentNameLength {
			get {
				if(m_iMaxDocumentNameLength == -1) {
					try {
						m_iMaxDocumentNameLength = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt32(ConfigurationSettings.AppSettings.Get("MaxDocumentNameLength").ToString());
					} catch {
						m_iMaxDocumentNameLength = 100;
					}
				}
				return m_iMaxDocumentNameLength;
			}
		}

		/// <summary>
		/// WebDAV clients may do unicode to ascii conversion loosing valid characters.
		/// In EvdaBex (configured) characters can be replaced by a placeholder, in WebDAV the reverse is done.
		/// We reuse the mapping analogon in WebDAV.
		/// </summary>
		public static string InvalidCharPlaceholder {
			get {
				// Currently we only support the non breaking space (NBSP) as the InvalidCharPlaceholder.
				return "\u00a0";
			}
		}
		private static char[] m_acExtraDisallowedCharsForWebDAV = new char[4] { '&', '%', '?', '*' };
		/// <summary>
		/// Returns the same array instance each time, so a caller that changes an element changes
		/// it for every caller.
		/// </summary>
		public static char[] ExtraDisallowedCharsForWebDAV {
			get {
				return m_acExtraDisallowedCharsForWebDAV;
			}
		}
	}
}
