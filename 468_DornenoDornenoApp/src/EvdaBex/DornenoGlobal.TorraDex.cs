// The helpers of DornenoGlobal that the TorraDex site (319, 349, 211, 012) calls and no file declared: written from those callers.
using System;
using System.IO;
using System.Text;
using System.Web;

namespace Dorneno.EvdaBex
{
	public static partial class DornenoGlobal
	{
		/// <summary>A password as Dorneno encrypts it (NortaLia), without its check value.</summary>
		public static string DornenoEncrypt(string sClear)
		{
			return NortaLia.DornenoEncrypt(sClear ?? string.Empty);
		}

		/// <summary>How far a client's clock (its local time, read now) is behind the server's time zone, in minutes.</summary>
		public static int GetTimeZoneOffSet(DateTime dtClientTime)
		{
			return DornenoDate.GetTimeZoneOffSet(DateTime.Now) - DornenoDate.GetTimeZoneOffSet(dtClientTime);
		}

		/// <summary>The text without the characters an XML name (NCName) may not hold, so that it can serve as an id.</summary>
		public static string StripInvalidXmlNCNameChars(string s)
		{
			if (string.IsNullOrEmpty(s))
				return string.Empty;
			StringBuilder sb = new StringBuilder(s.Length);
			foreach (char c in s)
				if (sb.Length == 0 ? System.Xml.XmlConvert.IsStartNCNameChar(c) : System.Xml.XmlConvert.IsNCNameChar(c))
					sb.Append(c);
			return sb.ToString();
		}

		/// <summary>Writes a setting to an appSettings file (&lt;appSettings&gt;&lt;add key= value=/&gt;), adding it when missing.</summary>
		public static void UpdateAppSetting(string sFile, string sKey, string sValue)
		{
			System.Xml.XmlDocument xd = new System.Xml.XmlDocument();
			xd.Load(sFile);
			System.Xml.XmlElement root = xd.DocumentElement;
			System.Xml.XmlElement add = null;
			foreach (System.Xml.XmlNode n in root.SelectNodes("add"))
				if (n is System.Xml.XmlElement && string.Compare(((System.Xml.XmlElement)n).GetAttribute("key"), sKey, true) == 0)
					add = (System.Xml.XmlElement)n;
			if (add == null)
			{
				add = xd.CreateElement("add");
				add.SetAttribute("key", sKey);
				root.AppendChild(add);
			}
			add.SetAttribute("value", sValue ?? string.Empty);
			xd.Save(sFile);
		}

		/// <summary>A cookie of the current request (empty when it has none); bUrlDecode for values set URL-encoded.</summary>
		public static string GetCookie(string sName, bool bUrlDecode = false)
		{
			HttpContext context = HttpContext.Current;
			HttpCookie cookie = context == null ? null : context.Request.Cookies[sName];
			if (cookie == null || cookie.Value == null)
				return string.Empty;
			return bUrlDecode ? HttpUtility.UrlDecode(cookie.Value) : cookie.Value;
		}

		/// <summary>The browser of the current request as it names itself (its user agent).</summary>
		public static string GetBrowser()
		{
			HttpContext context = HttpContext.Current;
			string s = context == null ? null : context.Request.UserAgent;
			return string.IsNullOrEmpty(s) ? "Unknown" : s;
		}

		/// <summary>Writes what is left of the stream to the file (replacing it); false when it could not be written.</summary>
		public static bool WriteStreamToFile(Stream stream, string sFile)
		{
			try
			{
				using (FileStream fs = new FileStream(sFile, FileMode.Create, FileAccess.Write))
					stream.CopyTo(fs);
				return true;
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
				return false;
			}
		}

		/// <summary>The text of the stream (UTF-8, or as its byte order mark says).</summary>
		public static StringBuilder CopyStreamToStringBuilder(Stream stream)
		{
			using (StreamReader reader = new StreamReader(stream, Encoding.UTF8, true, 4096, true))
				return new StringBuilder(reader.ReadToEnd());
		}

		/// <summary>The text with its non-breaking spaces as plain spaces.</summary>
		public static string NbspToSpaces(string s)
		{
			return s == null ? string.Empty : s.Replace('\u00A0', ' ');
		}

		/// <summary>The address without its scheme and server ("http://host/site/a.png" gives "/site/a.png").</summary>
		public static string StripServerFromUrl(string sUrl)
		{
			if (string.IsNullOrEmpty(sUrl))
				return string.Empty;
			Uri uri;
			if (Uri.TryCreate(sUrl, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
				return uri.PathAndQuery + uri.Fragment;
			return sUrl;
		}
	}
}
