// The system report of 460's job BACKGROUNDSERVICE_SYSTEMREPORT, which no file held: written from its callers (395's
// BackgroundService names the file, SystemReport.html under COMMONPATH). No file gives its content: it reports what
// the engine knows of itself (machine, database, runtime), the items per type and the users, as an HTML page.
using System;
using System.Data;
using System.IO;
using System.Text;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public class DornenoSystemReport
	{
		public delegate void CreateReportProgressChange(int iProgress, string sStatus);
		public event CreateReportProgressChange onCreateReportProgressChange;

		private readonly App m_App;

		public DornenoSystemReport(App app)
		{
			m_App = app;
		}

		/// <summary>Where the report is written.</summary>
		public string SystemReportFilePath { get; set; }

		public void GenerateSystemReport()
		{
			var sb = new StringBuilder("<html><head><meta charset=\"utf-8\"/><title>System report</title></head><body>");
			Progress(10, "SYSTEM_REPORT_APPLICATION");
			sb.Append("<h1>System report</h1><table>");
			Row(sb, "Date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
			Row(sb, "Machine", Environment.MachineName);
			Row(sb, "Operating system", Environment.OSVersion.ToString());
			Row(sb, "Runtime", Environment.Version.ToString());
			Row(sb, "Database", m_App.DataConn.DatabaseName);
			Row(sb, "Database type", m_App.DataConn.DbType.ToString());
			sb.Append("</table>");

			Progress(40, "SYSTEM_REPORT_ITEMS");
			sb.Append("<h2>Items</h2><table><tr><th>Type</th><th>Items</th><th>Deleted</th></tr>");
			foreach (DataRow dr in m_App.ParamQuery("ITEM", "SELECT ITEMTYPE_KEY, COUNT(*) AS ITEMS, SUM(CASE WHEN ITEM_DELETED IS NULL THEN 0 ELSE 1 END) AS DELETED FROM ITEM GROUP BY ITEMTYPE_KEY ORDER BY ITEMTYPE_KEY").Rows)
				sb.AppendFormat("<tr><td>{0}</td><td>{1}</td><td>{2}</td></tr>", Encode(dr["ITEMTYPE_KEY"]), dr["ITEMS"], dr["DELETED"]);
			sb.Append("</table>");

			Progress(70, "SYSTEM_REPORT_USERS");
			sb.Append("<h2>Users</h2><table><tr><th>User</th><th>Name</th><th>Disabled</th></tr>");
			foreach (DataRow dr in m_App.ParamQuery("ITEM", "SELECT TEXT7, SUBJECT1, BOL6 FROM ITEM WHERE IT_PARENT_KEY = 'USERMENU' AND ITEMTYPE_KEY = 'USRINFO' AND ITEM_DELETED IS NULL ORDER BY TEXT7").Rows)
				sb.AppendFormat("<tr><td>{0}</td><td>{1}</td><td>{2}</td></tr>", Encode(dr["TEXT7"]), Encode(dr["SUBJECT1"]), dr["BOL6"].ConvertNullToBool() ? "1" : "0");
			sb.Append("</table></body></html>");

			string sDir = Path.GetDirectoryName(SystemReportFilePath);
			if (!string.IsNullOrEmpty(sDir))
				Directory.CreateDirectory(sDir);
			File.WriteAllText(SystemReportFilePath, sb.ToString(), Encoding.UTF8);
			Progress(100, "DONE");
		}

		private void Progress(int iProgress, string sStatus)
		{
			onCreateReportProgressChange?.Invoke(iProgress, sStatus);
		}

		private static void Row(StringBuilder sb, string sName, string sValue)
		{
			sb.AppendFormat("<tr><th>{0}</th><td>{1}</td></tr>", sName, Encode(sValue));
		}

		private static string Encode(object o)
		{
			return System.Net.WebUtility.HtmlEncode(o.ConvertNullAndTrim());
		}
	}
}
