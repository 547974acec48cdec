// The message handed to the DDC, the desktop program that opens, merges, signs and uploads a document for the user,
// written from its callers (the DDC web service, the .ddc handlers): one "NAME=value" line per setting, in UTF-8, served
// as application/DornenoDC; the web service hands the same settings on as one "|"-separated string.
using System;
using System.Collections.Generic;
using System.Text;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial class DornenoDC
	{
		private readonly App m_App;

		public DornenoDC(App app)
		{
			m_App = app;
		}

		public string Nonce { get; set; }
		public bool IsSecureConnection { get; set; }
		public int ReadOnly { get; set; }
		public string ExcelReportAction { get; set; }
		public string TemplateXmlDataSourcePath { get; set; }
		public bool OpenTemplateEditor { get; set; }
		public int FileVersion { get; set; }
		public string SubDirectory { get; set; }
		public bool SignDoc { get; set; }
		public string PdfSignIniPath { get; set; }

		/// <summary>The address of the .ddc handler that gives the DDC's message for the blob and action (OPEN, SIGN,
		/// PRINT...).</summary>
		public static string GetDDCFileName(string sBlobKey, string sAction)
		{
			return GetDDCFileName(sBlobKey, sAction, string.Empty, false);
		}

		/// <summary>As above, for one version of the file (none: the current one), read-only when bOpenAs.</summary>
		public static string GetDDCFileName(string sBlobKey, string sAction, string sVersion, bool bOpenAs)
		{
			string sUrl = "DornenoDC.ddc?DDCAction=" + sAction + "&B=" + Uri.EscapeDataString(sBlobKey ?? string.Empty);
			if (!string.IsNullOrEmpty(sVersion))
				sUrl += "&VERSION=" + Uri.EscapeDataString(sVersion);
			if (bOpenAs)
				sUrl += "&ReadOnly=1";
			return sUrl + "&tick=" + DateTime.Now.Ticks;
		}

		/// <summary>The message that has the DDC open the file sFileName in sPath (of the item sItemKey).</summary>
		public byte[] DDCOpen(string sPath, string sFileName)
		{
			return DDCOpen(sPath, sFileName, string.Empty);
		}

		public byte[] DDCOpen(string sPath, string sFileName, string sItemKey)
		{
			var settings = Settings("OPEN");
			settings["PATH"] = sPath;
			settings["FILENAME"] = sFileName;
			settings["ITEMKEY"] = sItemKey;
			return ToMessage(settings);
		}

		/// <summary>As above, for a file kept in the database, last changed at dtModified.</summary>
		public byte[] DDCOpen(string sPath, string sFileName, string sItemKey, DateTime dtModified)
		{
			var settings = Settings("OPEN");
			settings["PATH"] = sPath;
			settings["FILENAME"] = sFileName;
			settings["ITEMKEY"] = sItemKey;
			settings["MODIFIED"] = dtModified.ToString("s");
			return ToMessage(settings);
		}

		/// <summary>The message that has the DDC upload the file sFileName in sPath to the item.</summary>
		public byte[] DDCUpload(string sItemKey, string sPath, string sFileName)
		{
			var settings = Settings("UPLOAD");
			settings["PATH"] = sPath;
			settings["FILENAME"] = sFileName;
			settings["ITEMKEY"] = sItemKey;
			return ToMessage(settings);
		}

		/// <summary>The message that has the DDC merge the template with the data source.</summary>
		public byte[] DDCMerge(string sTemplatePath, string sDataSource, string sResultBookmarkList, string sTemplateKey)
		{
			var settings = Settings("MERGE");
			settings["TEMPLATEPATH"] = sTemplatePath;
			settings["DATASOURCE"] = sDataSource;
			settings["RESULTBOOKMARKLIST"] = sResultBookmarkList;
			settings["TEMPLATEKEY"] = sTemplateKey;
			return ToMessage(settings);
		}

		/// <summary>The message's settings, one "NAME=value" a piece, joined by "|".</summary>
		public static string ToPipeSeparatedString(byte[] abMessage)
		{
			return string.Join("|", Encoding.UTF8.GetString(abMessage ?? new byte[0]).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries));
		}

		private Dictionary<string, string> Settings(string sAction)
		{
			var settings = new Dictionary<string, string>
			{
				["ACTION"] = sAction,
				["NONCE"] = Nonce,
				["SECURE"] = IsSecureConnection ? "1" : "0",
				["READONLY"] = ReadOnly.ToString(),
				["USER"] = m_App.User == null ? string.Empty : m_App.User.UserName
			};
			if (FileVersion > 0)
			{
				settings["FILEVERSION"] = FileVersion.ToString();
				settings["SUBDIRECTORY"] = SubDirectory;
			}
			if (!string.IsNullOrEmpty(ExcelReportAction))
				settings["EXCELREPORTACTION"] = ExcelReportAction;
			if (OpenTemplateEditor)
				settings["TEMPLATEXMLDATASOURCE"] = TemplateXmlDataSourcePath;
			if (SignDoc)
				settings["SIGNDOC"] = "1";
			if (!string.IsNullOrEmpty(PdfSignIniPath))
				settings["PDFSIGNINI"] = PdfSignIniPath;
			AddFileSettings(settings);
			return settings;
		}

		private static byte[] ToMessage(Dictionary<string, string> settings)
		{
			var sb = new StringBuilder();
			foreach (var kv in settings)
				sb.Append(kv.Key).Append('=').Append(kv.Value ?? string.Empty).Append("\r\n");
			return Encoding.UTF8.GetBytes(sb.ToString());
		}
	}
}
