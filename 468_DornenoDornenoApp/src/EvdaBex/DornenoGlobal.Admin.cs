// What the management site's web services (395) ask of the global helpers besides the rest, declared in no file:
// a posted field's text written into an item's row, names cleared of script, and the MD5 that keys a download.
using System;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Dorneno.EvdaBex
{
	public static partial class DornenoGlobal
	{
		/// <summary>Writes the text into the row's column of that name, as the column's type (an empty text clears
		/// it); true when the value changed. A name that is no column of the row, or a text that is no value of its
		/// type, changes nothing.</summary>
		public static bool TextValueToDataColumn(string sColumnName, string sValue, DataRow dr)
		{
			if (dr == null || String.IsNullOrEmpty(sColumnName) || !dr.Table.Columns.Contains(sColumnName))
				return false;
			DataColumn dc = dr.Table.Columns[sColumnName];
			object oNew;
			if (String.IsNullOrEmpty(sValue) && dc.DataType != typeof(string))
				oNew = DBNull.Value;
			else if (dc.DataType == typeof(string))
				oNew = sValue ?? String.Empty;
			else if (dc.DataType == typeof(DateTime))
			{
				DateTime dt = ConvertNullToDate(sValue);
				if (dt == DateTime.MinValue)
					return false;
				oNew = dt;
			}
			else if (dc.DataType == typeof(bool))
				oNew = ConvertNullToBool(sValue);
			else
			{
				decimal d;
				if (!Decimal.TryParse(sValue.Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out d))
					return false;
				oNew = Convert.ChangeType(d, dc.DataType, CultureInfo.InvariantCulture);
			}
			if (Object.Equals(dr[dc], oNew))
				return false;
			dr[dc] = oNew;
			return true;
		}

		private static readonly Regex s_reUnsafe = new Regex(@"<\s*/?\s*(script|iframe|object|embed)[^>]*>|javascript\s*:|vbscript\s*:|\bon\w+\s*=|expression\s*\(",
			RegexOptions.IgnoreCase | RegexOptions.Compiled);

		/// <summary>The text without script: script, frame and object tags, javascript:/vbscript: links, event handler
		/// attributes and style expressions are taken out until none is left.</summary>
		public static string RemoveUnsafeSubstringsFromString(string sValue)
		{
			if (String.IsNullOrEmpty(sValue))
				return sValue ?? String.Empty;
			string sPrev;
			do
			{
				sPrev = sValue;
				sValue = s_reUnsafe.Replace(sValue, String.Empty);
			} while (sValue != sPrev);
			return sValue;
		}

		/// <summary>The MD5 of the text (Encryption.MD5), with which the site keys a file handed out for download.</summary>
		public static string MD5(string sText)
		{
			return Encryption.MD5(sText);
		}
	}
}

namespace Dorneno.EvdaBex
{
	public static partial class DornenoGlobal
	{
		/// <summary>Sets (bOn) or clears bit iBit (0: the lowest) of the value.</summary>
		public static void DornenoSetBit(ref int iValue, int iBit, bool bOn)
		{
			if (bOn)
				iValue |= 1 << iBit;
			else
				iValue &= ~(1 << iBit);
		}

		/// <summary>The text with each run of characters that are no letter or digit replaced by sReplacement.</summary>
		public static string ReplaceNonAlphaNumericChars(string sValue, string sReplacement)
		{
			return Regex.Replace(sValue ?? String.Empty, @"[^\p{L}\p{Nd}]+", sReplacement ?? String.Empty);
		}

		private const int MAX_FILE_NAME_LENGTH = 255;

		/// <summary>The file name cut to what a file system takes (255 characters), keeping its extension.</summary>
		public static string TruncateLongFileName(string sFileName)
		{
			if (sFileName == null || sFileName.Length <= MAX_FILE_NAME_LENGTH)
				return sFileName;
			string sExt = System.IO.Path.GetExtension(sFileName);
			if (sExt.Length >= MAX_FILE_NAME_LENGTH)
				return sFileName.Substring(0, MAX_FILE_NAME_LENGTH);
			return sFileName.Substring(0, MAX_FILE_NAME_LENGTH - sExt.Length) + sExt;
		}
	}

	public static partial class DornenoFSO
	{
		/// <summary>The number of files in the folder (not below it) that match one of the patterns of the |-list
		/// (*.tmp|*.log); a pattern with a folder part (*\*.*) counts in the subfolders that part matches; 0 when the
		/// folder is missing.</summary>
		public static int CountFiles(string sDir, string sPatterns)
		{
			if (String.IsNullOrEmpty(sDir) || !System.IO.Directory.Exists(sDir))
				return 0;
			var files = new System.Collections.Generic.HashSet<string>(StringComparer.OrdinalIgnoreCase);
			foreach (string sPattern in (sPatterns ?? String.Empty).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string sFilePattern = sPattern.Trim().Replace('\\', '/');
				int iFolder = sFilePattern.LastIndexOf('/');
				foreach (string sFolder in iFolder < 0 ? new[] { sDir } : System.IO.Directory.GetDirectories(sDir, sFilePattern.Substring(0, iFolder)))
					foreach (string sFile in System.IO.Directory.GetFiles(sFolder, sFilePattern.Substring(iFolder + 1)))
						files.Add(sFile);
			}
			return files.Count;
		}
	}
}
