// More helpers the sites (011, 395) call on DornenoGlobal and no file declared, written from their callers.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Xml;

namespace Dorneno.EvdaBex
{
	public static partial class DornenoGlobal
	{
		/// <summary>A text made and read on this server (the tablet service's token): as Encryption's machine-keyed token.</summary>
		public static string EncryptText(string sClear)
		{
			return Encryption.RijnDaelEncrypt(sClear);
		}

		public static string DecryptText(string sEncrypted)
		{
			return Encryption.RijndaelDecrypt(sEncrypted);
		}

		/// <summary>The bytes of a text read from a mail file, one byte a character (ISO-8859-1), as the MIME reader takes them.</summary>
		public static byte[] ConvertStrToByteArray(string s)
		{
			return Encoding.GetEncoding("ISO-8859-1").GetBytes(s ?? String.Empty);
		}

		/// <summary>The time cut down to a whole multiple of the seconds given (and to the second at least).</summary>
		public static DateTime TruncateToSeconds(DateTime dt, int iSeconds)
		{
			long lStep = TimeSpan.TicksPerSecond * Math.Max(1, iSeconds);
			return new DateTime(dt.Ticks - dt.Ticks % lStep, dt.Kind);
		}

		/// <summary>The product version of an engine version: its first three parts ("5.12.3.456" gives "5.12.3").</summary>
		public static string GetVersionofJoin(string sDllVersion)
		{
			string[] as_ = (sDllVersion ?? String.Empty).Split('.');
			return String.Join(".", as_, 0, Math.Min(3, as_.Length));
		}

		/// <summary>The class id (registry HKCR\&lt;ProgId&gt;\CLSID) and file version of an ActiveX control the site serves from its
		/// folder; empty when either is missing.</summary>
		public static void GetClassObjectData(string sProgId, string sFileName, ref string sClassID, out string sVersionNumber)
		{
			sVersionNumber = String.Empty;
			try
			{
				using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(sProgId + "\\CLSID"))
					if (key != null)
						sClassID = Convert.ToString(key.GetValue(String.Empty)) ?? String.Empty;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message, "GetClassObjectData");
			}
			string sRoot = System.Web.Hosting.HostingEnvironment.ApplicationPhysicalPath ?? AppDomain.CurrentDomain.BaseDirectory;
			foreach (string sPath in new[] { Path.Combine(sRoot, sFileName), Path.Combine(Path.Combine(sRoot, "bin"), sFileName) })
			{
				if (File.Exists(sPath))
				{
					FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(sPath);
					sVersionNumber = String.Format("{0},{1},{2},{3}", fvi.FileMajorPart, fvi.FileMinorPart, fvi.FileBuildPart, fvi.FilePrivatePart);
					break;
				}
			}
		}

		/// <summary>The XML with each id defined once: later elements that define an id again lose it.</summary>
		public static string RemoveRedefinedIdInXmlString(string sXml)
		{
			if (String.IsNullOrEmpty(sXml))
				return sXml;
			XmlDocument doc = new XmlDocument { XmlResolver = null, PreserveWhitespace = true };
			try
			{
				doc.LoadXml(sXml);
			}
			catch (XmlException)
			{
				return sXml;
			}
			HashSet<string> ids = new HashSet<string>();
			bool bChanged = false;
			foreach (XmlElement el in doc.SelectNodes("//*[@id]"))
			{
				if (!ids.Add(el.GetAttribute("id")))
				{
					el.RemoveAttribute("id");
					bChanged = true;
				}
			}
			return bChanged ? doc.OuterXml : sXml;
		}

		/// <summary>For the JoinNow add-in (whose Office host drops session cookies) the sign-in and session cookies of the answer
		/// last as long as the sign-in does.</summary>
		public static void SetJoinNowPersistentAuthCookies(HttpRequest request, HttpResponse response)
		{
			if (request == null || response == null || !Dorneno.DornenoApp.Config.IsJoinNow)
				return;
			DateTime dtExpires = DateTime.Now.Add(FormsAuthentication.Timeout);
			foreach (string sName in response.Cookies.AllKeys)
			{
				if (sName == FormsAuthentication.FormsCookieName || sName == "ASP.NET_SessionId")
				{
					HttpCookie cookie = response.Cookies[sName];
					if (!String.IsNullOrEmpty(cookie.Value) && cookie.Expires == DateTime.MinValue)
						cookie.Expires = dtExpires;
				}
			}
		}

		/// <summary>Plain text as memo HTML: encoded, line breaks kept, in the font and size (points) given.</summary>
		public static string FormatPlainTextAsMemoHtml(string sText, string sFont, int iPointSize)
		{
			string sHtml = HttpUtility.HtmlEncode(sText ?? String.Empty).Replace("\r\n", "\n").Replace("\n", "<br/>").Replace("  ", "&nbsp; ");
			return AddDefaultFontToMemoHtml(sHtml, sFont, iPointSize);
		}

		/// <summary>A function URL as a formula's text value: in double quotes, added where missing.</summary>
		public static string CheckAddMissingQuotes(Dorneno.DornenoApp.App app, string sValue)
		{
			string s = (sValue ?? String.Empty).Trim();
			if (!s.StartsWith("\""))
				s = "\"" + s;
			if (s.Length == 1 || !s.EndsWith("\""))
				s += "\"";
			return s;
		}

		/// <summary>The path (a tablet's file or folder) exists; a password given must be the one kept in the .password file
		/// of the client's folder under it.</summary>
		public static bool DornenoCheckPassword(string sPath, string sPassword, string sClientID)
		{
			if (!File.Exists(sPath) && !Directory.Exists(sPath))
				return false;
			if (String.IsNullOrEmpty(sPassword))
				return true;
			string sFile = Path.Combine(sPath, sClientID, ".password");
			return File.Exists(sFile) && File.ReadAllText(sFile).Trim() == sPassword;
		}
	}
}
