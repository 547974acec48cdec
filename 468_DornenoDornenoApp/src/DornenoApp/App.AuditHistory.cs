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
		/// <summary>The audit rows of the items (a |-list of keys), oldest first, as the history tab shows them:
		/// DORNENO_AUDITTRAIL/AUDIT_RECORD with DATE_TIME, USER, AUDIT_TYPE, TABLE_NAME, KEY and CHANGES. A change of an
		/// item's fields (its UPDATE statement) is AUDIT_MODIFY with the fields as "FIELD=value" entries, separated by
		/// \x01; other rows keep their type and details. Null when the rows cannot be read.</summary>
		public XmlDocument GetItemAuditDataFolderTab(string sItemKeys)
		{
			try
			{
				object[] aoKeys = (sItemKeys ?? string.Empty).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
				XmlDocument xd = new XmlDocument();
				XmlElement xeRoot = xd.CreateElement("DORNENO_AUDITTRAIL");
				xd.AppendChild(xeRoot);
				if (aoKeys.Length == 0)
					return xd;
				StringBuilder sbIn = new StringBuilder();
				for (int i = 0; i < aoKeys.Length; i++)
					sbIn.Append(i == 0 ? "{" : ", {").Append(i).Append('}');
				DataSet ds = new DataSet();
				m_App.DataConn.SqlQuery(m_App.ParamCommand("SELECT AUDIT_DATE, USER_KEY, AUDIT_TYPE, TABLE_NAME, KEY_REF, AUDIT_DETAILS_MEMO FROM DORNENO_AUDIT WHERE KEY_REF IN ("
					+ sbIn + ") ORDER BY AUDIT_DATE, AUDIT_KEY", aoKeys), ds, "AUDIT");
				foreach (DataRow dr in ds.Tables[0].Rows)
				{
					string sType = Convert.ToString(dr["AUDIT_TYPE"]);
					string sChanges = Convert.ToString(dr["AUDIT_DETAILS_MEMO"]);
					if (sChanges.StartsWith("UPDATE ", StringComparison.OrdinalIgnoreCase) && sChanges.IndexOf(" SET ", StringComparison.OrdinalIgnoreCase) > 0)
					{
						sType = "AUDIT_MODIFY";
						sChanges = UpdateStatementChanges(sChanges);
					}
					XmlElement xe = xd.CreateElement("AUDIT_RECORD");
					xe.SetAttribute("DATE_TIME", XmlConvert.ToString(Convert.ToDateTime(dr["AUDIT_DATE"]), XmlDateTimeSerializationMode.Unspecified));
					xe.SetAttribute("USER", Convert.ToString(dr["USER_KEY"]));
					xe.SetAttribute("AUDIT_TYPE", sType);
					xe.SetAttribute("TABLE_NAME", Convert.ToString(dr["TABLE_NAME"]));
					xe.SetAttribute("KEY", Convert.ToString(dr["KEY_REF"]));
					xe.SetAttribute("CHANGES", sChanges);
					xeRoot.AppendChild(xe);
				}
				return xd;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
				return null;
			}
		}

		/// <summary>The assignments of an UPDATE ... SET a = 'x', b = 2 WHERE ... statement as "A=x" entries separated by
		/// \x01 (quotes taken off the values).</summary>
		private static string UpdateStatementChanges(string sSql)
		{
			int iStart = sSql.IndexOf(" SET ", StringComparison.OrdinalIgnoreCase) + 5;
			List<string> lst = new List<string>();
			StringBuilder sb = new StringBuilder();
			bool bQuoted = false;
			for (int i = iStart; i < sSql.Length; i++)
			{
				char c = sSql[i];
				if (c == '\'')
				{
					if (bQuoted && i + 1 < sSql.Length && sSql[i + 1] == '\'')
					{
						sb.Append(c);
						i++;
					}
					else
						bQuoted = !bQuoted;
					continue;
				}
				if (!bQuoted && c == ',')
				{
					lst.Add(sb.ToString());
					sb.Clear();
					continue;
				}
				if (!bQuoted && String.Compare(sSql, i, " WHERE ", 0, 7, StringComparison.OrdinalIgnoreCase) == 0)
					break;
				sb.Append(c);
			}
			lst.Add(sb.ToString());
			List<string> lstEntries = new List<string>();
			foreach (string s in lst)
			{
				int iEq = s.IndexOf('=');
				if (iEq > 0)
					lstEntries.Add(s.Substring(0, iEq).Trim() + "=" + s.Substring(iEq + 1).Trim());
			}
			return String.Join("\x01", lstEntries);
		}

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
