// Engine helpers that the object model (304) and other parts call and the first commit declares nowhere;
// written from how their callers use them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace Dorneno.EvdaBex
{
	/// <summary>Separators of the engine's key and value lists.</summary>
	public static class SpecialChar
	{
		public const string PIP = "|";
		public const char PIP_CHAR = '|';
		public const char PIPE_CHAR = '|';
		public const string PIPE_DELIM = "|";
		public const string COMMA = ",";
		public const char CR_CHAR = '\r';
	}

	/// <summary>A timestamp (yyyyMMddHHmmss...) as a date.</summary>
	public partial class DornenoDate
	{
		/// <summary>The timestamp older than every item's: the start of the engine's time.</summary>
		public const string DEFAULT_TIMESTAMP = "19000101000000000";

		public DornenoDate(string sTimestamp)
		{
			Value = DornenoGlobal.TimestampToDate(sTimestamp);
		}

		public DateTime Value { get; set; }

		/// <summary>The date in the language's short date format, with the time when asked.</summary>
		public static string DateFormat(DateTime dt, bool bUseTime)
		{
			return DateFormat(dt, bUseTime, false, null, false);
		}

		public static string DateFormat(DateTime dt, bool bUseTime, bool bUseSeconds, string sLanguage, bool bLongDate)
		{
			CultureInfo ci = DornenoGlobal.GetCultureInfoFromLanguage(sLanguage);
			string sFormat = bLongDate ? ci.DateTimeFormat.LongDatePattern : ci.DateTimeFormat.ShortDatePattern;
			if (bUseTime)
				sFormat += " " + (bUseSeconds ? ci.DateTimeFormat.LongTimePattern : ci.DateTimeFormat.ShortTimePattern);
			return dt.ToString(sFormat, ci);
		}

		public static string CustomDateFormat(DateTime dt, string sLanguage)
		{
			return CustomDateFormat(dt, sLanguage, false);
		}

		/// <summary>The date as the language writes it in full (day, month name, year), with the time when asked.</summary>
		public static string CustomDateFormat(DateTime dt, string sLanguage, bool bUseTime)
		{
			CultureInfo ci = DornenoGlobal.GetCultureInfoFromLanguage(sLanguage);
			return dt.ToString("d MMMM yyyy" + (bUseTime ? " HH:mm" : string.Empty), ci);
		}

		/// <summary>A date typed as text: a timestamp, an ISO date or a date of the current culture; MinValue when none.</summary>
		public static DateTime StringToDate(string sValue)
		{
			bool bTime = false;
			return StringToDate(sValue, ref bTime);
		}

		public static DateTime StringToDate(string sValue, ref bool bTime)
		{
			sValue = (sValue ?? string.Empty).Trim();
			if (sValue.Length == 0)
				return DateTime.MinValue;
			if (sValue.Length >= 8 && sValue.All(char.IsDigit))
			{
				bTime = sValue.Length > 8;
				return DornenoGlobal.TimestampToDate(sValue);
			}
			DateTime dt;
			if (DateTime.TryParse(sValue, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out dt)
				|| DateTime.TryParse(sValue, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out dt))
			{
				bTime = dt.TimeOfDay != TimeSpan.Zero;
				return dt;
			}
			return DateTime.MinValue;
		}

		/// <summary>A date in the format given (a .NET date format); other texts as StringToDate reads them.</summary>
		public static DateTime StringToDate(string sValue, string sFormat)
		{
			DateTime dt;
			if (!string.IsNullOrEmpty(sFormat) && DateTime.TryParseExact((sValue ?? string.Empty).Trim(), sFormat, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out dt))
				return dt;
			return StringToDate(sValue);
		}
	}

	public static partial class DornenoFSO
	{
		public static bool DirectoryExists(string sPath)
		{
			return !String.IsNullOrEmpty(sPath) && Directory.Exists(sPath);
		}

		/// <summary>Creates the folder; true when it exists afterwards.</summary>
		public static bool CreateDirectory(string sPath)
		{
			Directory.CreateDirectory(sPath);
			return Directory.Exists(sPath);
		}

		/// <summary>The folders in the folder; none when it does not exist.</summary>
		public static string[] GetDirectories(string sPath)
		{
			return DirectoryExists(sPath) ? Directory.GetDirectories(sPath) : new string[0];
		}

		/// <summary>Moves the folder to the new path.</summary>
		public static void MoveDirectory(string sFrom, string sTo)
		{
			Directory.Move(sFrom, sTo);
		}

		public static string GetDirectoryName(string sPath)
		{
			return Path.GetDirectoryName(sPath);
		}

		/// <summary>Deletes the file; true when it is gone afterwards.</summary>
		public static bool DeleteFile(string sPath)
		{
			if (FileExists(sPath))
				File.Delete(sPath);
			return !FileExists(sPath);
		}

		/// <summary>Deletes the folder with all it holds, when it exists.</summary>
		public static void DeleteDirectory(string sPath)
		{
			if (DirectoryExists(sPath))
				Directory.Delete(sPath, true);
		}

		public static void CopyFile(string sSource, string sTarget)
		{
			CopyFile(sSource, sTarget, true);
		}

		public static void CopyFile(string sSource, string sTarget, bool bOverwrite)
		{
			File.Copy(sSource, sTarget, bOverwrite);
		}

		/// <summary>Moves the file, replacing a file at the target; a file moved onto itself stays.</summary>
		public static void MoveFile(string sSource, string sTarget)
		{
			if (Path.GetFullPath(sSource) == Path.GetFullPath(sTarget))
				return;
			DeleteFile(sTarget);
			File.Move(sSource, sTarget);
		}

		/// <summary>The file's length in bytes; -1 when there is no such file (as a file item's GetFileSize answers it, which
		/// 319's SetExtension reads as "no file yet").</summary>
		public static long FileLength(string sPath)
		{
			return FileExists(sPath) ? new FileInfo(sPath).Length : -1;
		}

		public static string[] GetFiles(string sDirectory, string sPattern)
		{
			return DirectoryExists(sDirectory) ? Directory.GetFiles(sDirectory, sPattern) : new string[0];
		}

		public static DateTime GetLastWriteTime(string sPath)
		{
			return File.GetLastWriteTime(sPath);
		}

		public static void SetLastWriteTime(string sPath, DateTime dt)
		{
			File.SetLastWriteTime(sPath, dt);
		}

		/// <summary>Sets the write time; a file that cannot be touched is left as it is.</summary>
		public static bool TrySetLastWriteTime(string sPath, DateTime dt, object oApp)
		{
			try
			{
				File.SetLastWriteTime(sPath, dt);
				return true;
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
				return false;
			}
		}

		public static string ReadAllText(string sPath)
		{
			return File.ReadAllText(sPath);
		}

		/// <summary>True when the path lies on another machine (a UNC path or a mapped network drive).</summary>
		public static bool IsRemote(string sPath)
		{
			if (String.IsNullOrEmpty(sPath))
				return false;
			if (sPath.StartsWith(@"\\") || sPath.StartsWith("//"))
				return true;
			try
			{
				string sRoot = Path.GetPathRoot(sPath);
				return !String.IsNullOrEmpty(sRoot) && new DriveInfo(sRoot).DriveType == DriveType.Network;
			}
			catch (ArgumentException)
			{
				return false;
			}
		}
	}

	public static partial class DornenoGlobal
	{
		/// <summary>The empty value of a text that is still to be filled.</summary>
		public const string NullString = "";

		/// <summary>Set true by the test harness: skips the checks that only a live installation passes.</summary>
		public static bool TestMode { get; set; }

		public enum IsNumericCheck
		{
			Any,
			PositiveLongInt,
			// A whole number, signed or not: no decimal separator (the WebDAV server's version numbers, 254).
			NoDecimals
		}

		public static bool IsNumeric(string sValue)
		{
			double d;
			return double.TryParse(sValue, NumberStyles.Any, CultureInfo.InvariantCulture, out d);
		}

		public static bool IsNumeric(this string sValue, IsNumericCheck check)
		{
			if (check == IsNumericCheck.PositiveLongInt)
			{
				long l;
				return long.TryParse(sValue, NumberStyles.None, CultureInfo.InvariantCulture, out l);
			}
			if (check == IsNumericCheck.NoDecimals)
			{
				long l;
				return long.TryParse(sValue, NumberStyles.AllowLeadingSign | NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite, CultureInfo.InvariantCulture, out l);
			}
			return IsNumeric(sValue);
		}

		public static double ConvertNullToDouble(this object oValue)
		{
			string s = oValue.ConvertNullAndTrim();
			double d;
			return double.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? d : 0;
		}

		/// <summary>Adds a value to a separated list; a value already in it is added again only when bAllowDuplicates.</summary>
		public static void AddStringToList(ref string sList, string sValue, string sSeparator)
		{
			AddStringToList(ref sList, sValue, sSeparator, false);
		}

		public static void AddStringToList(ref string sList, string sValue, string sSeparator, bool bAllowDuplicates)
		{
			sList = sList ?? string.Empty;
			if (!bAllowDuplicates && (sValue ?? string.Empty).Length == 0)
				return;
			if (!bAllowDuplicates && sList.Length > 0 && sList.Split(new[] { sSeparator }, StringSplitOptions.None).Contains(sValue))
				return;
			sList = sList.Length == 0 ? sValue : sList + sSeparator + sValue;
		}

		public static void RemoveStringFromList(ref string sList, string sValue, string sSeparator)
		{
			sList = string.Join(sSeparator, (sList ?? string.Empty).Split(new[] { sSeparator }, StringSplitOptions.None).Where(s => s != sValue));
		}

		/// <summary>Removes a value from one list and the entry at the same place from the paired list.</summary>
		public static void RemoveStringFromPairedList(ref string sList, ref string sPairedList, string sValue, char cSeparator)
		{
			List<string> lst = (sList ?? string.Empty).Split(cSeparator).ToList();
			List<string> lstPaired = (sPairedList ?? string.Empty).Split(cSeparator).ToList();
			int i;
			while ((i = lst.IndexOf(sValue)) >= 0)
			{
				lst.RemoveAt(i);
				if (i < lstPaired.Count)
					lstPaired.RemoveAt(i);
			}
			sList = string.Join(cSeparator.ToString(), lst);
			sPairedList = string.Join(cSeparator.ToString(), lstPaired);
		}

		/// <summary>Makes a pipe-separated key list begin and end with a pipe.</summary>
		public static void AddPipeIfMissing(ref string sList)
		{
			sList = sList ?? string.Empty;
			if (!sList.StartsWith("|"))
				sList = "|" + sList;
			if (!sList.EndsWith("|"))
				sList += "|";
		}

		/// <summary>Compares two values on their first iLength characters (the field's used length); 0 when equal.</summary>
		public static int CompareUptoLength(object oValue1, object oValue2, int iLength)
		{
			return CompareUptoLength(oValue1, oValue2, iLength, false);
		}

		public static int CompareUptoLength(object oValue1, object oValue2, int iLength, bool bIgnoreCase)
		{
			string s1 = oValue1.ConvertNullAndTrim();
			string s2 = oValue2.ConvertNullAndTrim();
			if (iLength > 0)
			{
				s1 = s1.Length > iLength ? s1.Substring(0, iLength) : s1;
				s2 = s2.Length > iLength ? s2.Substring(0, iLength) : s2;
			}
			return string.Compare(s1, s2, bIgnoreCase, CultureInfo.InvariantCulture);
		}

		/// <summary>Joins a site address and a relative address with one slash.</summary>
		public static string AssembleURL(string sBase, string sRelative)
		{
			sBase = sBase ?? string.Empty;
			sRelative = sRelative ?? string.Empty;
			if (sBase.Length == 0)
				return sRelative;
			return sBase.TrimEnd('/') + "/" + sRelative.TrimStart('/');
		}

		/// <summary>Adds an extension after the file name; the original extension stays, behind the separator given.</summary>
		public static string AppendExtension(string sFileName, string sExtension, string sSeparator)
		{
			string sExt = Path.GetExtension(sFileName);
			if (string.Compare(sExt, sExtension, true) == 0)
				return sFileName;
			string sBase = sExt.Length > 0 ? sFileName.Substring(0, sFileName.Length - sExt.Length) + (sSeparator ?? string.Empty) + sExt.TrimStart('.') : sFileName;
			return sBase + sExtension;
		}

		public static bool IsPDF(string sFileName)
		{
			return string.Compare(Path.GetExtension(sFileName ?? string.Empty), ".pdf", true) == 0;
		}

		/// <summary>True when the file begins as an RTF document.</summary>
		public static bool IsRtf(string sFileName)
		{
			if (!DornenoFSO.FileExists(sFileName))
				return false;
			using (var fs = new FileStream(sFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				byte[] ab = new byte[5];
				int n = fs.Read(ab, 0, 5);
				return n == 5 && Encoding.ASCII.GetString(ab) == @"{\rtf";
			}
		}

		/// <summary>The path of a scan's page-list file: the name with the extension .DSC.</summary>
		public static string GetDscName(string sPath)
		{
			return Path.ChangeExtension(sPath, ".DSC");
		}

		/// <summary>The file name without the "prefix|" that temporary names carry.</summary>
		public static string GetFileNameWithoutVerticalLinePrefix(string sPath)
		{
			string sName = Path.GetFileName(sPath ?? string.Empty);
			int i = sName.IndexOfAny(VerticalLines);
			return i >= 0 ? sName.Substring(i + 1) : sName;
		}

		/// <summary>The bars that part a file's key prefix from its name: '|', and '\uFF5C' where a file name cannot hold '|'.</summary>
		private static readonly char[] VerticalLines = { '|', '\uFF5C' };

		/// <summary>The prefix (a file item's key) before the bar of a file name; empty when the name has none.</summary>
		public static string GetVerticalLinePrefixFromFileName(string sPath)
		{
			string sName = Path.GetFileName(sPath ?? string.Empty);
			int i = sName.IndexOfAny(VerticalLines);
			return i > 0 ? sName.Substring(0, i) : string.Empty;
		}

		public static string GetFileNameWithPrefix(string sPrefix, string sFileName)
		{
			return string.IsNullOrEmpty(sPrefix) ? sFileName : sPrefix + sFileName;
		}

		/// <summary>True when the directory exists or can be made.</summary>
		public static bool CheckFilePath(string sPath)
		{
			try
			{
				if (!DornenoFSO.DirectoryExists(sPath))
					Directory.CreateDirectory(sPath);
				return true;
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
				return false;
			}
		}

		public static string StripIlligalDirChars(string sName)
		{
			return StripIlligalDirChars(sName, string.Empty, new char[0], true);
		}

		/// <summary>The name without the characters a file or folder name cannot hold (and those given), each replaced by sReplace.</summary>
		public static string StripIlligalDirChars(string sName, string sReplace, char[] acExtra, bool bAllowUnicode)
		{
			var sb = new StringBuilder();
			char[] acInvalid = Path.GetInvalidFileNameChars().Concat(acExtra ?? new char[0]).ToArray();
			foreach (char c in sName ?? string.Empty)
			{
				if (acInvalid.Contains(c) || (!bAllowUnicode && c > 127))
					sb.Append(sReplace);
				else
					sb.Append(c);
			}
			return sb.ToString();
		}

		public static CultureInfo GetCultureInfoFromLanguage(string sLanguage)
		{
			switch ((sLanguage ?? string.Empty).Trim().ToUpperInvariant())
			{
				case "NL": case "DUT": case "NLD": return new CultureInfo("nl-NL");
				case "EN": case "ENG": case "US": return new CultureInfo("en-US");
				case "UK": case "GB": return new CultureInfo("en-GB");
				case "DE": case "GER": case "DEU": return new CultureInfo("de-DE");
				case "FR": case "FRA": case "FRE": return new CultureInfo("fr-FR");
				case "": return CultureInfo.CurrentCulture;
			}
			try { return new CultureInfo(sLanguage); }
			catch (CultureNotFoundException) { return CultureInfo.CurrentCulture; }
		}

		public static string PCase(string s)
		{
			return string.IsNullOrEmpty(s) ? s : CultureInfo.CurrentCulture.TextInfo.ToTitleCase(s.ToLower());
		}

		public static string NormalizeEndOfLine(string s)
		{
			return (s ?? string.Empty).Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", Environment.NewLine);
		}

		/// <summary>The text with the characters that may not stand in SQL text (quotes, comment marks) taken out.</summary>
		public static string SQLStrip(string s)
		{
			return (s ?? string.Empty).Replace("'", string.Empty).Replace("\"", string.Empty).Replace("--", string.Empty).Replace(";", string.Empty);
		}

		public static string UrlEncode(this string s)
		{
			return Uri.EscapeDataString(s ?? string.Empty);
		}

		public static string HtmlEncode(this string s)
		{
			return System.Net.WebUtility.HtmlEncode(s ?? string.Empty);
		}

		/// <summary>The text encoded for an HTML attribute's value.</summary>
		public static string HtmlAttributeEncode(string s)
		{
			return System.Web.HttpUtility.HtmlAttributeEncode(s ?? string.Empty);
		}

		public static string XmlEncode(this string s)
		{
			return System.Security.SecurityElement.Escape(s ?? string.Empty);
		}

		public static string XmlDecode(string s)
		{
			return (s ?? string.Empty).Replace("&lt;", "<").Replace("&gt;", ">").Replace("&quot;", "\"").Replace("&apos;", "'").Replace("&amp;", "&");
		}

		/// <summary>The text without its markup tags.</summary>
		public static string RemoveTags(string s)
		{
			return Regex.Replace(s ?? string.Empty, "<[^>]*>", string.Empty);
		}

		public static string HTMLToText(string sHtml)
		{
			return HTMLToText(sHtml, true);
		}

		/// <summary>The text of an HTML fragment: line breaks and paragraphs become new lines, tags go, entities are decoded.</summary>
		public static string HTMLToText(string sHtml, bool bKeepLineBreaks)
		{
			string s = Regex.Replace(sHtml ?? string.Empty, @"<(script|style)[^>]*>.*?</\1>", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
			s = Regex.Replace(s, @"<\s*(br|/p|/div|/li|/tr)\s*/?>", bKeepLineBreaks ? "\n" : " ", RegexOptions.IgnoreCase);
			s = System.Net.WebUtility.HtmlDecode(RemoveTags(s));
			return s.Trim();
		}

		/// <summary>The text without the characters XML 1.0 cannot hold.</summary>
		public static string StripInvalidXmlChars(string s)
		{
			var sb = new StringBuilder();
			foreach (char c in s ?? string.Empty)
			{
				if (c == 0x9 || c == 0xA || c == 0xD || (c >= 0x20 && c <= 0xD7FF) || (c >= 0xE000 && c <= 0xFFFD) || char.IsSurrogate(c))
					sb.Append(c);
			}
			return sb.ToString();
		}

		private static readonly Regex s_rxScript = new Regex(@"<script[^>]*>.*?</script\s*>|<script[^>]*/?>|\son\w+\s*=\s*(""[^""]*""|'[^']*'|[^\s>]+)|javascript:", RegexOptions.IgnoreCase | RegexOptions.Singleline);

		/// <summary>True when the text holds script (script tags, event attributes, javascript: links).</summary>
		public static bool RemoveScriptNeeded(ref object oValue)
		{
			string s = oValue as string;
			return s != null && s_rxScript.IsMatch(s);
		}

		public static bool RemoveScriptNeeded(ref string sValue)
		{
			return sValue != null && s_rxScript.IsMatch(sValue);
		}

		/// <summary>The text with its script taken out.</summary>
		public static string RemoveScript(this string s, bool bUnused = false)
		{
			return s == null ? null : s_rxScript.Replace(s, string.Empty);
		}

		public static string StripXSS(string s)
		{
			return RemoveScript(s, false);
		}

		public static XmlAttribute CreateAttribute(ref XmlDocument xd, string sName, object oValue)
		{
			XmlAttribute xa = xd.CreateAttribute(sName);
			xa.Value = Convert.ToString(oValue, CultureInfo.InvariantCulture);
			return xa;
		}

		public static string GetAttributeValue(ref XmlNode xn, string sName)
		{
			return GetAttributeValueFromNode(xn, sName, string.Empty);
		}

		/// <summary>Sets the element's attribute, adding it when it has none.</summary>
		public static void SetAttributeValue(ref XmlNode xn, string sName, string sValue)
		{
			((XmlElement)xn).SetAttribute(sName, sValue);
		}

		public static string GetXmlAttribute(XmlNode xn, string sName)
		{
			return GetAttributeValueFromNode(xn, sName, string.Empty);
		}

		/// <summary>Whether the value is one of the |-list's values (bIgnoreCase: in any case).</summary>
		public static bool ValueInPipeSeparatedList(string sList, string sValue, bool bIgnoreCase)
		{
			return (sList ?? string.Empty).Split('|').Any(s => string.Compare(s, sValue ?? string.Empty, bIgnoreCase) == 0);
		}

		public static string GetAttributeValue(XmlAttributeCollection xac, string sName)
		{
			XmlAttribute xa = xac == null ? null : xac[sName];
			return xa == null ? string.Empty : xa.Value;
		}

		public static string GetAttributeValue(ref XmlNode xn, string sName, string sDefault)
		{
			return GetAttributeValueFromNode(xn, sName, sDefault);
		}

		public static string GetAttributeValueFromNode(XmlNode xn, string sName)
		{
			return GetAttributeValueFromNode(xn, sName, string.Empty);
		}

		public static string GetAttributeValueFromNode(this XmlNode xn, string sName, string sDefault)
		{
			XmlAttribute xa = xn == null || xn.Attributes == null ? null : xn.Attributes[sName];
			return xa == null ? sDefault : xa.Value;
		}

		public static XmlDocument CreateXmlDocument(this string sXml, bool bPreserveWhitespace, bool bStripInvalidChars)
		{
			var xd = new XmlDocument { PreserveWhitespace = bPreserveWhitespace };
			xd.LoadXml(bStripInvalidChars ? StripInvalidXmlChars(sXml) : sXml);
			return xd;
		}

		public static string DatasetToXml(System.Data.DataSet ds)
		{
			return ds == null ? string.Empty : ds.GetXml();
		}

		/// <summary>The result of an XSL style sheet (a file, or the sheet's own text) on the XML given.</summary>
		public static string XslTransform(string sXml, string sStylesheet)
		{
			var xslt = new System.Xml.Xsl.XslCompiledTransform();
			if (File.Exists(sStylesheet))
				xslt.Load(sStylesheet);
			else
				using (var xr = XmlReader.Create(new StringReader(sStylesheet)))
					xslt.Load(xr);
			using (var sw = new StringWriter())
			using (var xr = XmlReader.Create(new StringReader(sXml)))
			{
				xslt.Transform(xr, null, sw);
				return sw.ToString();
			}
		}

		/// <summary>A reader of the text file in the encoding its byte order mark names.</summary>
		public static StreamReader OpenStreamReaderWithEncoding(string sFile)
		{
			return new StreamReader(sFile, GetFileEncoding(sFile), true);
		}

		/// <summary>The date iDays working days (Monday to Friday) after the date given.</summary>
		public static DateTime AddWorkdays(DateTime dt, int iDays)
		{
			int iStep = iDays < 0 ? -1 : 1;
			for (int i = 0; i < Math.Abs(iDays); )
			{
				dt = dt.AddDays(iStep);
				if (dt.DayOfWeek != DayOfWeek.Saturday && dt.DayOfWeek != DayOfWeek.Sunday)
					i++;
			}
			return dt;
		}

		/// <summary>The date iDays days (working days when bWorkdays) before the date given.</summary>
		public static DateTime SubtractDays(DateTime dt, int iDays, bool bWorkdays, object oApp)
		{
			return bWorkdays ? AddWorkdays(dt, -iDays) : dt.AddDays(-iDays);
		}

		/// <summary>A UTC timestamp (yyyyMMddHHmmss...) as a UTC date.</summary>
		public static DateTime TimestampToDateUTC(string sTimestamp)
		{
			return DateTime.SpecifyKind(TimestampToDate(sTimestamp), DateTimeKind.Utc);
		}

		public static DateTime StringToDate(this string sValue)
		{
			return DornenoDate.StringToDate(sValue);
		}
	}
}
