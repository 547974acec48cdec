// The audit trail as the management site's audit form and background service (395) ask it, written from those callers:
// which audit kinds are on (the settings AUDIT_<KIND>), the users to choose from, and the audit reports saved by name,
// each an XML file (its parameters) "<name>.xml" in the Reports folder of the audit directory. The audit directory is
// AuditTrail under COMMONPATH (else TEMPPATH); the report's AuditTrail.XML/.XSL come from the site's AuditTrail folder.
using System;
using System.Data;
using System.IO;
using System.Linq;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial class DornenoAuditRecord
	{
		/// <summary>The audit kinds and whether each is on: AUDIT_TYPE, STATUS (1 on, 0 off).</summary>
		public DataTable GetAuditTypeStatusValue()
		{
			DataTable dt = new DataTable("AUDITTYPES");
			dt.Columns.Add("AUDIT_TYPE", typeof(string));
			dt.Columns.Add("STATUS", typeof(string));
			foreach (App.AuditType e in Enum.GetValues(typeof(App.AuditType)))
				dt.Rows.Add(e.ToString(), m_App.Config.S(App.AuditTypeName(e)).ConvertNullToBool() ? "1" : "0");
			return dt;
		}

		/// <summary>The names of the saved audit reports, '|'-separated.</summary>
		public string GetAuditTrailNameList()
		{
			string sDir = ReportDirectory(m_App);
			return !Directory.Exists(sDir) ? String.Empty
				: String.Join("|", Directory.GetFiles(sDir, "*.xml").Select(Path.GetFileNameWithoutExtension).OrderBy(s => s, StringComparer.OrdinalIgnoreCase));
		}

		/// <summary>The users to choose from (ITEM_KEY, TEXT1 the name), by name.</summary>
		public DataTable GetUserList()
		{
			DataTable dt = m_App.Item.GetDataSetWithUserNames(false).Tables[0];
			dt.Columns["TEXT7"].ColumnName = "TEXT1";
			return dt;
		}

		/// <summary>The saved report's XML; empty when there is none of that name.</summary>
		public string GetAuditReportByName(string sReportName)
		{
			string sFile = ReportFile(m_App, sReportName);
			return sFile != null && File.Exists(sFile) ? File.ReadAllText(sFile) : String.Empty;
		}

		/// <summary>Deletes the saved report of that name.</summary>
		public bool DeleteAuditReport(string sReportName)
		{
			string sFile = ReportFile(m_App, sReportName);
			if (sFile == null || !File.Exists(sFile))
				return false;
			File.Delete(sFile);
			return true;
		}

		/// <summary>The folder of the audit trail's output.</summary>
		public static string AuditDirectory(App app)
		{
			string sRoot = app.Config.CommonPath;
			if (String.IsNullOrEmpty(sRoot))
				sRoot = app.Config.TempPath;
			if (String.IsNullOrEmpty(sRoot))
				sRoot = Path.GetTempPath();
			string sDir = DornenoGlobal.AssemblePath(sRoot, "AuditTrail");
			Directory.CreateDirectory(sDir);
			return sDir;
		}

		/// <summary>Puts the site's audit trail files (its AuditTrail folder: AuditTrail.XML, AuditTrail.XSL) into the audit
		/// directory where they are missing.</summary>
		public static void CopyExistingAuditFiles(App app)
		{
			string sSource = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AuditTrail");
			if (!Directory.Exists(sSource))
				return;
			string sTarget = AuditDirectory(app);
			foreach (string sFile in Directory.GetFiles(sSource))
			{
				string sDest = Path.Combine(sTarget, Path.GetFileName(sFile));
				if (!File.Exists(sDest))
					File.Copy(sFile, sDest);
			}
		}

		private static string ReportDirectory(App app)
		{
			return DornenoGlobal.AssemblePath(AuditDirectory(app), "Reports");
		}

		private static string ReportFile(App app, string sReportName)
		{
			string sName = Path.GetFileName((sReportName ?? String.Empty).Trim());
			return sName.Length == 0 ? null : Path.Combine(ReportDirectory(app), sName + ".xml");
		}
	}
}
