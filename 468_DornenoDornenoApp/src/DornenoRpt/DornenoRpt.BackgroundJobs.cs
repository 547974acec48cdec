// The report outputs that the background service's report jobs (460's Report, web report, report generation and
// the continuous report generation) ask of the report engine and no file declared: written from their callers. No
// report renderer is served, so every overview is written here from the items the report lists (GenerateKeys' first
// level) and the shown fields of its first-level query (all ITEM columns it names; SUBJECT1 when it shows none): an
// HTML table (an overview, a management overview, the mail of a scheduled report), tab-separated rows (an Excel
// export, as CreateXlsxFromCsv reads them) or the result XML (a disposal list). A database (Access) export is not
// served: it only says so. The layout's template is its TEMPLATE item (TemplateKey).
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.DornenoRpt
{
	public partial class DornenoRpt : IDisposable
	{
		/// <summary>An HTML overview gives each row a checkbox (the site's selection).</summary>
		public bool ShowCheckboxes { get; set; }
		public bool ShowExcelInteractiveView { get; set; } = true;
		public bool ShowDetailedProgress { get; set; }
		/// <summary>What the job adds to its status for the client (KEY=value|...).</summary>
		public string StatusAdditionalInfo { get; set; } = String.Empty;
		/// <summary>The overview is mailed even though its layout is not scheduled.</summary>
		public bool EmailUnscheduledReport { get; set; }

		public void Dispose()
		{
			ResetKeysListCache();
		}

		/// <summary>Whether a scheduled generation is due: always for a report without a schedule; else when its
		/// layout's schedule, counted from the last generation (the report item's DATE3), has come.</summary>
		public bool HasValidInterval()
		{
			if (!Layout.IsScheduled && !Layout.RecurInfo.IsScheduled)
				return true;
			DateTime dtLast = ReportItem == null ? DateTime.MinValue : ReportItem.ItemDataRow["DATE3"].ConvertNullToDate();
			return dtLast == DateTime.MinValue || Layout.RecurInfo.NextGenerationDate(dtLast) <= DateTime.Now;
		}

		/// <summary>The shown fields of the first-level query (SUBJECT1 when it shows none), in display order.</summary>
		private List<DornenoRptField> ShownFields()
		{
			DornenoRptQuery q = Query.Queries.Find(x => x.Level == 1) ?? Query;
			List<DornenoRptField> fields = q.Fields.Where(f => f.Show != 0 && f.Name.Length > 0).OrderBy(f => f.DisplayOrder).ToList();
			if (fields.Count == 0)
				fields.Add(new DornenoRptField { Name = "SUBJECT1" });
			return fields;
		}

		/// <summary>The values of the fields for each item, in the order of the keys.</summary>
		private List<string[]> Rows(IList<string> keys, IList<string> fields, int iMax)
		{
			var rows = new List<string[]>();
			for (int i = 0; i < keys.Count && (iMax <= 0 || rows.Count < iMax); i++)
			{
				DataTable dt = m_App.ParamQuery("ITEM", "SELECT * FROM ITEM WHERE ITEM_KEY = {0}", keys[i]);
				if (dt.Rows.Count == 0)
					continue;
				rows.Add(fields.Select(f => dt.Columns.Contains(f) ? dt.Rows[0][f].ConvertNullAndTrim() : String.Empty).ToArray());
				Progress(10 + 80 * (i + 1) / keys.Count);
			}
			return rows;
		}

		private static void CreateFolderOf(string sFile)
		{
			string sDir = Path.GetDirectoryName(sFile);
			if (!String.IsNullOrEmpty(sDir))
				Directory.CreateDirectory(sDir);
		}

		/// <summary>Writes the overview as an HTML table (at most iMaxRecords rows; 0: all); the status REPORT_EMPTY when
		/// the report lists no items.</summary>
		public void ToHtml(string sOutputFile, int iMaxRecords)
		{
			Status = "REPORT_GENERATING";
			List<DornenoRptField> fields = ShownFields();
			string[] keys = GetGeneratedKeys();
			List<string[]> rows = Rows(keys, fields.Select(f => f.Name).ToList(), iMaxRecords);
			var sb = new StringBuilder("<html><head><meta charset=\"utf-8\"/><title>").Append(WebUtility.HtmlEncode(ReportName)).Append("</title></head><body>");
			sb.Append("<h1>").Append(WebUtility.HtmlEncode(ReportName)).Append("</h1><table><tr>");
			if (ShowCheckboxes)
				sb.Append("<th></th>");
			foreach (DornenoRptField f in fields)
				sb.Append("<th>").Append(WebUtility.HtmlEncode(f.Label.Length > 0 ? f.Label : f.Name)).Append("</th>");
			sb.Append("</tr>");
			for (int i = 0; i < rows.Count; i++)
			{
				sb.Append("<tr>");
				if (ShowCheckboxes)
					sb.Append("<td><input type=\"checkbox\" value=\"").Append(WebUtility.HtmlEncode(keys[i])).Append("\"/></td>");
				foreach (string s in rows[i])
					sb.Append("<td>").Append(WebUtility.HtmlEncode(s)).Append("</td>");
				sb.Append("</tr>");
			}
			sb.Append("</table></body></html>");
			CreateFolderOf(sOutputFile);
			File.WriteAllText(sOutputFile, sb.ToString(), Encoding.UTF8);
			Progress(100);
			Status = keys.Length == 0 ? "REPORT_EMPTY" : "REPORT_GENERATED";
		}

		/// <summary>Exports the items ("|"-list) with the fields ("|"-list; the shown ones when empty) as rows of
		/// tab-separated values under a header row; an .XLSX file becomes a workbook.</summary>
		public void ToExcel(string sItems, string sFields, string sOutputFile)
		{
			List<string> fields = (sFields ?? String.Empty).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).ToList();
			if (fields.Count == 0)
				fields = ShownFields().Select(f => f.Name).ToList();
			string[] keys = (sItems ?? String.Empty).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
			if (keys.Length == 0)
				keys = GetGeneratedKeys();
			var sb = new StringBuilder(String.Join("\t", fields)).Append("\n");
			foreach (string[] row in Rows(keys, fields, 0))
				sb.Append(String.Join("\t", row.Select(s => s.Replace('\t', ' ').Replace('\n', ' ')))).Append("\n");
			CreateFolderOf(sOutputFile);
			File.WriteAllText(sOutputFile, sb.ToString(), new UTF8Encoding(false));
			if (String.Compare(Path.GetExtension(sOutputFile), ".xlsx", true) == 0)
				CreateXlsxFromCsv(sOutputFile, Layout.Language, false, null);
			Progress(100);
		}

		/// <summary>The mail merge of the report's items with its layout's template.</summary>
		public void ToMergeFile(string sOutputFile)
		{
			ToMergeFile(String.Join("|", GetGeneratedKeys()), Layout.TemplateKey, sOutputFile);
		}

		/// <summary>A disposal list (or other XML publication): the result XML of the report's items with their shown
		/// fields, written to the layout's XML target (else beside the output file).</summary>
		public void ToXmlExport()
		{
			List<DornenoRptField> fields = ShownFields();
			XmlDocument xd = GenerateKeys();
			foreach (XmlElement xe in xd.SelectNodes("/DornenoResult/Items/Item"))
			{
				string[] row = Rows(new[] { xe.GetAttribute("Key") }, fields.Select(f => f.Name).ToList(), 0).FirstOrDefault();
				for (int i = 0; row != null && i < fields.Count; i++)
					xe.SetAttribute(fields[i].Name, row[i]);
			}
			string sTarget = Layout.PublicationXml.XmlTarget;
			if (String.IsNullOrEmpty(sTarget))
				sTarget = Path.ChangeExtension(String.IsNullOrEmpty(OutputFileName) ? DornenoGlobal.AssemblePath(m_App.Config.ReportRoot, Key) : OutputFileName, ".xml");
			CreateFolderOf(sTarget);
			xd.Save(sTarget);
			Progress(100);
			Status = "REPORT_GENERATED";
		}

		/// <summary>A database (Access) export needs the Access driver, which is not served: the status says so.</summary>
		public void ToDBExport()
		{
			Trace.WriteLine("Report " + Key + ": no Access export is served here.");
			Status = "ERROR";
		}

		/// <summary>Mails the overview to the layout's recipients (an HTML table in the mail's body); an empty overview
		/// is not sent when the schedule says so. A repeating (hourly) report only mails the items since its last run
		/// when it has any (the overview is the same).</summary>
		public void ToEmail(bool bIsRepeatingReport)
		{
			string sFile = DornenoGlobal.AssemblePath(DornenoGlobal.AssemblePath(m_App.Config.ReportRoot, m_App.User.UserName), Key + "-mail.html");
			ToHtml(sFile, 0);
			if (Status == "REPORT_EMPTY" && (Layout.RecurInfo.DoNotSendEmptyReport || bIsRepeatingReport))
				return;
			Mail(File.ReadAllText(sFile));
		}

		/// <summary>The management overview: the HTML overview written as &lt;sItemFile&gt;.html (the parameters the job
		/// was called with are not read).</summary>
		public void ToMgmtExport(string sItemFile, string[] asParameters)
		{
			ToHtml(sItemFile + ".html", 0);
		}

		/// <summary>Mails the management overview file to the layout's recipients (only when scheduled, or asked to).</summary>
		public void ToEmailMgmtOverview(string sFile)
		{
			if ((Layout.IsScheduled || Layout.RecurInfo.IsScheduled || EmailUnscheduledReport) && File.Exists(sFile))
				Mail(File.ReadAllText(sFile));
		}

		private void Mail(string sHtml)
		{
			string sTo = Layout.RecurInfo.Recipients;
			if (String.IsNullOrEmpty(sTo))
				return;
			var p = new Dorneno.DornenoApp.Email.SendEmailParameter { To = sTo, Cc = String.Empty, Subject = ReportName, BodyText = String.Empty, HtmlBodyText = sHtml, ItemKey = Key };
			if (!m_App.Email.SendEmail(p))
				Status = "ERROR";
		}

		/// <summary>The settings file of the outside report generator (ddocrptgen.exe, with USEDDOCRPTGEN): the report,
		/// its output and the management query, in the report root as &lt;output&gt;.ini.</summary>
		public string GetIniFileForDDocRptGen(string sOutputFile, string sManagementQuery)
		{
			string sIni = DornenoGlobal.AssemblePath(m_App.Config.ReportRoot, sOutputFile + ".ini");
			CreateFolderOf(sIni);
			File.WriteAllText(sIni, "[Report]\r\nKey=" + Key + "\r\nOutput=" + sOutputFile + "\r\nLanguage=" + Layout.Language + "\r\nManagementQuery=" + sManagementQuery + "\r\n");
			return sIni;
		}
	}

	public partial class DornenoRptLayout
	{
		/// <summary>The layout's template (its TemplateKey's TEMPLATE item); null when it has none.</summary>
		public IGaltaNiaTemplate TemplateItem
		{
			get { return String.IsNullOrEmpty(TemplateKey) || Owner == null ? null : GaltaNia.GaltaNia.GetIGaltaNiaFromKey(TemplateKey, Owner.Application, "TEMPLATE") as IGaltaNiaTemplate; }
		}

		public string TemplateFile
		{
			get { return TemplateItem == null ? String.Empty : TemplateItem.TemplateFilePath; }
		}
	}

	public partial class DornenoRptQueryList
	{
		/// <summary>The report is exported (a disposal list) rather than shown.</summary>
		public bool bExportActive { get; set; }
	}
}
