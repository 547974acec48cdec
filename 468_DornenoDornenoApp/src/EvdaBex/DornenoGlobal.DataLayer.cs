// More of the engine utilities that the first commit uses and declares nowhere, written from how the
// data layer (297) calls them.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace Dorneno.EvdaBex
{
	public static partial class DornenoGlobal
	{
		/// <summary>An event of the engine: written to the trace, as the event log is a Windows service.</summary>
		public static void WriteEventLog(string sSource, string sMessage, EventLogEntryType type, int iEventId)
		{
			Trace.WriteLine(String.Format("{0} [{1} {2}]: {3}", sSource, type, iEventId, sMessage));
		}

		public static string ConvertNumToStr(long lValue)
		{
			return lValue.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>A stored number as text (a whole number without decimals); "" for none.</summary>
		public static string ConvertNumToStr(this object oValue)
		{
			if (oValue == null || oValue == DBNull.Value || ConvertNullAndTrim(oValue).Length == 0)
				return String.Empty;
			double d = ConvertNullToDouble(oValue);
			return d == Math.Floor(d) && Math.Abs(d) < long.MaxValue ? ConvertNumToStr((long)d) : d.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>As above, with the given decimal separator.</summary>
		public static string ConvertNumToStr(object oValue, string sDecimalSeparator)
		{
			return ConvertNumToStr(oValue).Replace(".", sDecimalSeparator ?? ".");
		}

		/// <summary>The text an enum value is written as: its XmlEnum name, else its name.</summary>
		public static string EnumToString(this Enum value)
		{
			System.Reflection.FieldInfo fi = value.GetType().GetField(value.ToString());
			var attribute = fi == null ? null : (System.Xml.Serialization.XmlEnumAttribute)Attribute.GetCustomAttribute(fi, typeof(System.Xml.Serialization.XmlEnumAttribute));
			return attribute != null && attribute.Name != null ? attribute.Name : value.ToString();
		}

		/// <summary>The position of sFind in the builder from iStart, or -1.</summary>
		public static int StringBuilderIndexOf(StringBuilder sb, string sFind, int iStart, bool bIgnoreCase)
		{
			return sb.ToString().IndexOf(sFind, iStart, bIgnoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
		}

		/// <summary>Every position of sFind in sText.</summary>
		public static List<int> AllIndexesOf(ref string sText, string sFind)
		{
			var lst = new List<int>();
			for (int i = sText.IndexOf(sFind, StringComparison.Ordinal); i >= 0; i = sText.IndexOf(sFind, i + sFind.Length, StringComparison.Ordinal))
				lst.Add(i);
			return lst;
		}

		/// <summary>
		/// A table or column name (or a comma-separated list of them) as it may stand in SQL: a
		/// name with anything but letters, digits, '_', '.', '$', '#' and ',' is refused.
		/// </summary>
		public static string GetSafeSqlSymbolList(this string sSymbols)
		{
			if (sSymbols == null || !Regex.IsMatch(sSymbols, @"^[A-Za-z0-9_.$#,\s]*$"))
				throw new ArgumentException("Not a SQL name: " + sSymbols);
			return sSymbols;
		}

		/// <summary>A number with the given decimal separator (".": invariant); 0 when it is none.</summary>
		public static double ConvertStrToNum(string sValue, string sDecimalSeparator)
		{
			var nfi = new NumberFormatInfo { NumberDecimalSeparator = sDecimalSeparator };
			double d;
			return double.TryParse((sValue ?? String.Empty).Trim(), NumberStyles.Any, nfi, out d) ? d : 0;
		}

		public static double ConvertStrToNum(this string sValue)
		{
			return ConvertStrToNum(sValue, ".");
		}

		/// <summary>"yyyyMMddHHmmss", as dates are kept in text columns.</summary>
		public static string TimestampString(this DateTime dt)
		{
			return dt.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture);
		}

		/// <summary>The timestamp of now.</summary>
		public static string TimestampString()
		{
			return TimestampString(DateTime.Now);
		}

		public static DateTime TimestampToDate(string sTimestamp)
		{
			DateTime dt;
			string s = (sTimestamp ?? String.Empty).Trim();
			if (s.Length >= 8 && DateTime.TryParseExact(s.PadRight(14, '0').Substring(0, 14), "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
				return dt;
			return DateTime.MinValue;
		}

		/// <summary>Whether the text is an engine timestamp (yyyyMMddHHmmss, at least the date).</summary>
		public static bool IsTimestamp(string sTimestamp)
		{
			return TimestampToDate(sTimestamp) != DateTime.MinValue;
		}

		/// <summary>Whether a text is base64: a multiple of four characters of the base64 alphabet, padded with at most two '='.</summary>
		public static bool IsBase64String(string s)
		{
			s = (s ?? String.Empty).Trim();
			return s.Length > 0 && s.Length % 4 == 0 && Regex.IsMatch(s, @"^[A-Za-z0-9+/]*={0,2}$");
		}

		/// <summary>"yyyy-MM-dd HH:mm:ss".</summary>
		public static string IsoDateTime(this DateTime dt)
		{
			return dt.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
		}

		public static string FirstUpper(this string s)
		{
			return String.IsNullOrEmpty(s) ? s : Char.ToUpperInvariant(s[0]) + s.Substring(1);
		}

		/// <summary>True in the product's own container, a Windows image (DOTNET_RUNNING_IN_CONTAINER), whose C:\data
		/// folders the callers take.</summary>
		public static bool RunningInContainer()
		{
			return Environment.OSVersion.Platform == PlatformID.Win32NT && String.Compare(Environment.GetEnvironmentVariable("DOTNET_RUNNING_IN_CONTAINER"), "true", true) == 0;
		}

		/// <summary>A connect string naming an ODBC DSN and nothing else of a driver.</summary>
		public static bool IsDsnConnectionString(string sConnect)
		{
			string s = (sConnect ?? String.Empty).ToUpperInvariant();
			return s.Contains("DSN=") && !s.Contains("DRIVER=");
		}

		/// <summary>A database version "yyyy.mm.nnn" padded for comparison ("2021.1.63" gives "2021.01.063").</summary>
		private static string NormalizeVersion(string sVersion)
		{
			return String.Join(".", (sVersion ?? String.Empty).Trim().Split('.').Select((p, i) => i == 0 ? p.PadLeft(4, '0') : p.PadLeft(i == 1 ? 2 : 3, '0')));
		}

		public static bool DatabaseVersionIsUpToDate(string sCurrentVersion, string sTargetVersion)
		{
			return String.CompareOrdinal(NormalizeVersion(sCurrentVersion), NormalizeVersion(sTargetVersion)) >= 0;
		}

		public static string FormatDatabaseVersionForDisplay(string sVersion)
		{
			return NormalizeVersion(sVersion);
		}

		/// <summary>Adds a field to a comma-separated list unless it is in it already.</summary>
		public static void AddFieldToFieldList(ref string sFieldList, string sField)
		{
			var lst = (sFieldList ?? String.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToList();
			if (!lst.Contains(sField.Trim(), StringComparer.OrdinalIgnoreCase))
				lst.Add(sField.Trim());
			sFieldList = String.Join(",", lst);
		}

		public static string GetMachineWow6432RegistryKey(string sKey)
		{
			return Environment.Is64BitProcess ? sKey.Replace(@"SOFTWARE\", @"SOFTWARE\WOW6432Node\") : sKey;
		}

		/// <summary>The encoding a text file's byte order mark gives; Windows-1252 without one.</summary>
		public static Encoding GetFileEncoding(string sFile)
		{
			byte[] buffer = new byte[3];
			using (var fs = new FileStream(sFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				fs.Read(buffer, 0, 3);
			if (buffer[0] == 0xef && buffer[1] == 0xbb && buffer[2] == 0xbf)
				return Encoding.UTF8;
			if (buffer[0] == 0xfe && buffer[1] == 0xff)
				return Encoding.BigEndianUnicode;
			if (buffer[0] == 0xff && buffer[1] == 0xfe)
				return Encoding.Unicode;
			return Encoding.GetEncoding(1252);
		}

		/// <summary>A variable of the process, else of the machine.</summary>
		public static string GetEnvironmentVariable(string sName)
		{
			return Environment.GetEnvironmentVariable(sName) ?? Environment.GetEnvironmentVariable(sName, EnvironmentVariableTarget.Machine);
		}

		public static string AssemblePath(string sDirectory, string sFileName)
		{
			// A part that starts with a separator (a folder below a root, such as "\A\B\") stays below the directory.
			if (!String.IsNullOrEmpty(sDirectory) && !String.IsNullOrEmpty(sFileName))
				sFileName = sFileName.TrimStart('\\', '/');
			return Path.Combine(sDirectory ?? String.Empty, sFileName ?? String.Empty);
		}

		/// <summary>
		/// Decrypts a value written by the engine's setup (base64 of AES-encrypted UTF-8 text). The
		/// key is this installation's own, so values encrypted elsewhere do not decrypt: they are
		/// given back unchanged.
		/// </summary>
		public static string DornenoDecrypt2(string sEncrypted)
		{
			try
			{
				using (var aes = Aes.Create())
				using (var kdf = new Rfc2898DeriveBytes("Dorneno.DornenoApp", Encoding.UTF8.GetBytes("DornenoDecrypt2"), 1000))
				{
					aes.Key = kdf.GetBytes(32);
					aes.IV = kdf.GetBytes(16);
					byte[] ab = Convert.FromBase64String(sEncrypted);
					using (var dec = aes.CreateDecryptor())
						return Encoding.UTF8.GetString(dec.TransformFinalBlock(ab, 0, ab.Length));
				}
			}
			catch (FormatException)
			{
				return sEncrypted;
			}
			catch (CryptographicException)
			{
				return sEncrypted;
			}
		}

		/// <summary>The text of the first node the path selects; empty when none.</summary>
		public static string GetXmlNodeValue(System.Xml.XmlNode xn, string sXPath)
		{
			System.Xml.XmlNode xnValue = xn == null ? null : xn.SelectSingleNode(sXPath);
			return xnValue == null ? string.Empty : xnValue.InnerText;
		}

		/// <summary>The extensions of the files that can be signed, as "|.EXT|": PDF, which the signing writes.</summary>
		public static string GetSignExtensionList()
		{
			return "|.PDF|";
		}
	}

	public partial class DornenoDate
	{
		/// <summary>Now is between the two times of day ("HH:mm"); a span past midnight (22:00-06:00) counts on both days.
		/// Without both times it is always.</summary>
		public static bool IsBetweenTimes(string sStart, string sEnd)
		{
			TimeSpan tsStart, tsEnd;
			if (!TimeSpan.TryParse(sStart, CultureInfo.InvariantCulture, out tsStart) || !TimeSpan.TryParse(sEnd, CultureInfo.InvariantCulture, out tsEnd))
				return true;
			TimeSpan tsNow = DateTime.Now.TimeOfDay;
			return tsStart <= tsEnd ? tsNow >= tsStart && tsNow < tsEnd : tsNow >= tsStart || tsNow < tsEnd;
		}

		/// <summary>As above, with the times of day of the two dates.</summary>
		public static bool IsBetweenTimes(DateTime dtStart, DateTime dtEnd)
		{
			return IsBetweenTimes(dtStart.ToString("HH:mm", CultureInfo.InvariantCulture), dtEnd.ToString("HH:mm", CultureInfo.InvariantCulture));
		}

		/// <summary>Monday to Friday (the engine's day counting knows no holidays).</summary>
		public static bool IsWorkday(DateTime dt)
		{
			return dt.DayOfWeek != DayOfWeek.Saturday && dt.DayOfWeek != DayOfWeek.Sunday;
		}

		public static string IsoDateTime(DateTime dt, bool bUseTime)
		{
			return bUseTime ? dt.IsoDateTime() : dt.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
		}
	}
}
