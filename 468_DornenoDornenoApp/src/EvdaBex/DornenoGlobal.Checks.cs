// Value checks and file helpers that the Connect entities (492) call on DornenoGlobal: whether a text can stand in a
// yes/no or date field, a stored version file put back in place, and whether a collaboration session holds an item.
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public static partial class DornenoGlobal
	{
		/// <summary>The text is a yes/no value as ConvertNullToBool reads one (1/-1/0, true/false, y/n, yes/no, j/n, ja/nee).</summary>
		public static bool IsBoolean(string sValue)
		{
			switch ((sValue ?? string.Empty).Trim().ToLowerInvariant())
			{
				case "1": case "-1": case "0": case "true": case "false": case "y": case "n": case "yes": case "no": case "j": case "ja": case "nee":
					return true;
			}
			return false;
		}

		/// <summary>The text is a date as StringToDate reads one.</summary>
		public static bool IsDate(string sValue)
		{
			try { return StringToDate(sValue) != DateTime.MinValue; }
			catch (FormatException) { return false; }
			catch (ArgumentException) { return false; }
		}

		/// <summary>Puts a stored version file (".dz-") at the target path. The version store here keeps the file as it
		/// was (SendCallToCreateVersionFile), so it is copied. True when the target was written.</summary>
		public static bool ExtractFile(string sSourceFile, string sTargetFile)
		{
			try
			{
				if (string.IsNullOrEmpty(sSourceFile) || string.IsNullOrEmpty(sTargetFile) || !File.Exists(sSourceFile))
					return false;
				File.Copy(sSourceFile, sTargetFile, true);
				return true;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
				return false;
			}
		}

		/// <summary>A collaboration session holds the item: it (or, for a folder or document, one of its files) is locked (WEBDAVLOCK) by
		/// the shared collaboration owner "~COLLABORATION".</summary>
		public static bool IsCollaborationSessionActive(App app, string sItemKey, string sItemType)
		{
			if (app == null || string.IsNullOrEmpty(sItemKey))
				return false;
			IDbCommand cmd = app.DataConn.Connection.CreateCommand();
			cmd.CommandText = "SELECT COUNT(*) FROM WEBDAVLOCK WHERE USER_NAME = '~COLLABORATION' AND (ITEM_KEY = @k" +
				(string.Compare(sItemType, "BLOB", true) == 0 ? ")" : " OR ITEM_KEY IN (SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY = @k AND ITEMTYPE_KEY = 'BLOB'))");
			IDbDataParameter par = cmd.CreateParameter();
			par.ParameterName = "@k";
			par.Value = sItemKey;
			cmd.Parameters.Add(par);
			return ConvertNullToInt32(app.DataConn.SqlFirstString(cmd)) > 0;
		}

		public static string SendCallToConvertToPdf(App app, string sItemKey, string sTargetFile, string sUserName)
		{
			return SendCallToConvertToPdf(app, sItemKey, sTargetFile, sUserName, false, false, false);
		}

		/// <summary>The MIME type of a file by its extension, or the default given when the extension is not known.</summary>
		public static string GetContentTypeFromExtension(string sFileName, string sDefault)
		{
			string sExt = Path.GetExtension(sFileName ?? string.Empty);
			string s = System.Web.MimeMapping.GetMimeMapping("f" + (sExt.Length > 0 ? sExt : sFileName ?? string.Empty));
			return s == "application/octet-stream" && !string.IsNullOrEmpty(sDefault) ? sDefault : s;
		}

		/// <summary>The extension (with its dot) of a MIME type: the subtype's own name when it maps back to that type (application/pdf
		/// gives .pdf), else the extension the machine's MIME database gives it; empty when neither knows it.</summary>
		public static string GetExtensionFromContentType(string sContentType)
		{
			string sType = (sContentType ?? string.Empty).Split(';')[0].Trim().ToLowerInvariant();
			string sExt = "." + sType.Substring(sType.IndexOf('/') + 1);
			if (sType.IndexOf('/') > 0 && string.Compare(System.Web.MimeMapping.GetMimeMapping("f" + sExt), sType, true) == 0)
				return sExt;
			using (Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"MIME\Database\Content Type\" + sType))
				return rk == null ? string.Empty : ConvertNullAndTrim(rk.GetValue("Extension"));
		}
	}
}
