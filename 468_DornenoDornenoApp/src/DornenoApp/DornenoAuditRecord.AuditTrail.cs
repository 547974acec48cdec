// The audit report as the audit trail job (460) asks it, which no file declares; written from that job and the
// management site's audit page (395), which hands the job the filter XML (DORNENO_AUDIT_TRAIL), AuditTrail.XML and
// AuditTrail.XSL of the audit directory, and lists the reports saved by name (DornenoAuditRecord.AdminSite.cs).
// No file gives the filter beyond SOURCE, AUTHUSERNAME, TOKEN and TOKENTIMESTAMP; the rest is a guess: FROMDATE and
// TODATE (yyyyMMdd, yyyy-MM-dd or yyyyMMddHHmmss; the day of TODATE included), USERS (user names) and AUDITTYPES
// (kinds, with or without AUDIT_), each '|'-separated, choose the DORNENO_AUDIT rows (all when left out); OUTPUT
// "ITEM" puts the report into the user's file item, else it is a file; NAME saves the filter as that report.
// The rows are written as XML (DORNENO_AUDITTRAIL/AUDIT_RECORD, as the history tab reads them) into the XML file given
// and turned by the style sheet given (when it is there) into the report: AuditTrail_<user>_<time>.html in the common
// folder (the XML file's folder without one); without a style sheet the report is the XML.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Xsl;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial class DornenoAuditRecord
	{
		public enum AuditOutputType
		{
			FILE,
			ITEM,
			ERROR
		}

		/// <summary>The report's filter and files; set before GenerateAudit.</summary>
		public AuditReportParameter Parameters { get; set; }

		public class AuditReportParameter
		{
			private static readonly string[] s_asDateFormats = { "yyyyMMdd", "yyyy-MM-dd", "yyyyMMddHHmmss", "dd-MM-yyyy" };

			public AuditReportParameter(App app, string sFilterXml, string sXmlFile, string sXslFile, string sCommonPath)
			{
				XmlFile = sXmlFile ?? string.Empty;
				XslFile = sXslFile ?? string.Empty;
				CommonPath = sCommonPath ?? string.Empty;
				FilterXml = sFilterXml ?? string.Empty;
				try
				{
					XmlDocument xd = new XmlDocument();
					xd.LoadXml(FilterXml);
					XmlElement xe = xd.DocumentElement;
					From = ReadDate(xe.GetAttribute("FROMDATE"));
					To = ReadDate(xe.GetAttribute("TODATE"));
					Users = List(xe.GetAttribute("USERS"));
					AuditTypes = List(xe.GetAttribute("AUDITTYPES")).Select(s => s.StartsWith("AUDIT_") ? s : "AUDIT_" + s).ToArray();
					Name = xe.GetAttribute("NAME").Trim();
					OutputType = string.Compare(xe.GetAttribute("OUTPUT"), "ITEM", true) == 0 ? AuditOutputType.ITEM : AuditOutputType.FILE;
				}
				catch (XmlException)
				{
					OutputType = AuditOutputType.ERROR;
				}
			}

			public string FilterXml { get; private set; }
			public string XmlFile { get; private set; }
			public string XslFile { get; private set; }
			public string CommonPath { get; private set; }
			public DateTime? From { get; private set; }
			public DateTime? To { get; private set; }
			public string[] Users { get; private set; } = new string[0];
			public string[] AuditTypes { get; private set; } = new string[0];
			public string Name { get; private set; } = string.Empty;
			public AuditOutputType OutputType { get; set; }

			private static DateTime? ReadDate(string s)
			{
				DateTime dt;
				return DateTime.TryParseExact((s ?? string.Empty).Trim(), s_asDateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt) ? dt : (DateTime?)null;
			}

			private static string[] List(string s)
			{
				return (s ?? string.Empty).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim().ToUpperInvariant()).Where(x => x.Length > 0).ToArray();
			}
		}

		/// <summary>Writes the report of the Parameters and returns its path; "ERROR|" and the reason when it cannot
		/// (OutputType then ERROR).</summary>
		public string GenerateAudit()
		{
			AuditReportParameter p = Parameters;
			try
			{
				if (p == null || p.OutputType == AuditOutputType.ERROR)
					throw new ArgumentException("The audit trail's filter cannot be read.");
				if (p.Name.Length > 0)
				{
					Directory.CreateDirectory(ReportDirectory(m_App));
					File.WriteAllText(ReportFile(m_App, p.Name), p.FilterXml);
				}
				var conditions = new List<string>();
				var values = new List<object>();
				Action<string, object> add = (sCondition, oValue) => { conditions.Add(string.Format(sCondition, "{" + values.Count + "}")); values.Add(oValue); };
				if (p.From.HasValue)
					add("AUDIT_DATE >= {0}", p.From.Value);
				if (p.To.HasValue)
					add("AUDIT_DATE < {0}", p.To.Value.TimeOfDay == TimeSpan.Zero ? p.To.Value.AddDays(1) : p.To.Value);
				if (p.Users.Length > 0)
					conditions.Add("UPPER(USER_KEY) IN (" + string.Join(", ", p.Users.Select(s => { values.Add(s); return "{" + (values.Count - 1) + "}"; })) + ")");
				if (p.AuditTypes.Length > 0)
					conditions.Add("AUDIT_TYPE IN (" + string.Join(", ", p.AuditTypes.Select(s => { values.Add(s); return "{" + (values.Count - 1) + "}"; })) + ")");
				DataTable dt = m_App.ParamQuery("DORNENO_AUDIT", "SELECT AUDIT_DATE, USER_KEY, AUDIT_TYPE, TABLE_NAME, KEY_REF, AUDIT_DETAILS_MEMO FROM DORNENO_AUDIT"
					+ (conditions.Count > 0 ? " WHERE " + string.Join(" AND ", conditions) : string.Empty) + " ORDER BY AUDIT_DATE, AUDIT_KEY", values.ToArray());

				XmlDocument xd = new XmlDocument();
				XmlElement xeRoot = xd.CreateElement("DORNENO_AUDITTRAIL");
				xd.AppendChild(xeRoot);
				int iDone = 0;
				foreach (DataRow dr in dt.Rows)
				{
					XmlElement xe = xd.CreateElement("AUDIT_RECORD");
					xe.SetAttribute("DATE_TIME", XmlConvert.ToString(Convert.ToDateTime(dr["AUDIT_DATE"]), XmlDateTimeSerializationMode.Unspecified));
					xe.SetAttribute("USER", Convert.ToString(dr["USER_KEY"]));
					xe.SetAttribute("AUDIT_TYPE", Convert.ToString(dr["AUDIT_TYPE"]));
					xe.SetAttribute("TABLE_NAME", Convert.ToString(dr["TABLE_NAME"]));
					xe.SetAttribute("KEY", Convert.ToString(dr["KEY_REF"]));
					xe.SetAttribute("CHANGES", Convert.ToString(dr["AUDIT_DETAILS_MEMO"]));
					xeRoot.AppendChild(xe);
					m_App.Item.Status = "AUDITTRAIL";
					m_App.Item.SetProgress(++iDone * 100 / dt.Rows.Count);
				}
				if (p.XmlFile.Length > 0)
				{
					Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(p.XmlFile)));
					xd.Save(p.XmlFile);
				}
				string sDir = p.CommonPath.Length > 0 ? p.CommonPath : p.XmlFile.Length > 0 ? Path.GetDirectoryName(Path.GetFullPath(p.XmlFile)) : AuditDirectory(m_App);
				Directory.CreateDirectory(sDir);
				bool bStyled = p.XslFile.Length > 0 && File.Exists(p.XslFile);
				string sReport = Path.Combine(sDir, "AuditTrail_" + DornenoUser.ToUserKey18(m_App.User.UserName) + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + (bStyled ? ".html" : ".xml"));
				if (bStyled)
				{
					XslCompiledTransform xsl = new XslCompiledTransform();
					xsl.Load(p.XslFile);
					using (XmlWriter xw = XmlWriter.Create(sReport, xsl.OutputSettings))
						xsl.Transform(xd, xw);
				}
				else
					xd.Save(sReport);
				return sReport;
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
				if (p != null)
					p.OutputType = AuditOutputType.ERROR;
				return "ERROR|" + ex.Message;
			}
		}
	}
}
