// The change history of items as a page, which the object model (304) asks App.Audit for and the first commit
// declares nowhere: the items' DORNENO_AUDIT rows (oldest first) as XML (HISTORY/AUDIT rows) through the style sheet
// given, written to a temporary .html file.
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Xsl;

namespace Dorneno.DornenoApp
{
	public partial class AppAudit
	{
		/// <summary>The path of the page made from the audit rows of the items (a |-list of keys; an entry that is a
		/// SELECT gives keys too); "" when it could not be made.</summary>
		public string CreateHistoryReport(string sXslFile, string sItemKeys)
		{
			try
			{
				List<string> lstKeys = new List<string>();
				List<string> lstSelects = new List<string>();
				foreach (string s in (sItemKeys ?? string.Empty).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
					if (s.TrimStart().StartsWith("SELECT ", StringComparison.OrdinalIgnoreCase))
						lstSelects.Add(s);
					else
						lstKeys.Add(s.Trim());
				if (lstKeys.Count == 0 && lstSelects.Count == 0)
					return string.Empty;
				StringBuilder sbWhere = new StringBuilder();
				object[] aoKeys = lstKeys.ToArray();
				for (int i = 0; i < aoKeys.Length; i++)
					sbWhere.Append(sbWhere.Length == 0 ? "KEY_REF IN ({" : ", {").Append(i).Append('}');
				if (sbWhere.Length > 0)
					sbWhere.Append(')');
				foreach (string sSelect in lstSelects)
					sbWhere.Append(sbWhere.Length == 0 ? "" : " OR ").Append("KEY_REF IN (").Append(sSelect.Replace("{", "{{").Replace("}", "}}")).Append(')');
				DataSet ds = new DataSet("HISTORY");
				m_App.DataConn.SqlQuery(m_App.ParamCommand("SELECT AUDIT_KEY, AUDIT_DATE, USER_KEY, AUDIT_TYPE, TABLE_NAME, KEY_REF, AUDIT_DETAILS_MEMO FROM DORNENO_AUDIT WHERE "
					+ sbWhere + " ORDER BY AUDIT_DATE, AUDIT_KEY", aoKeys), ds, "AUDIT");
				XmlDocument xd = new XmlDocument();
				xd.LoadXml(ds.GetXml());
				XslCompiledTransform xsl = new XslCompiledTransform();
				xsl.Load(sXslFile);
				string sHtmlFile = Path.Combine(Path.GetTempPath(), "history_" + Guid.NewGuid().ToString("N") + ".html");
				using (XmlWriter xw = XmlWriter.Create(sHtmlFile, xsl.OutputSettings))
					xsl.Transform(xd, xw);
				return sHtmlFile;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
				return string.Empty;
			}
		}
	}
}
