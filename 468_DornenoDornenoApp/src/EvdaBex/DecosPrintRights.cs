// The rights report of 460's job BACKGROUNDSERVICE_PRINTRIGHTS, which no file held: written from its callers (395's
// PrintRightsFormService, which gathers the books and whose rights are printed, and BackgroundService, which adds the
// site's Include/PRINTRIGHTS.XSL). The report is the rights rows (ITEMPROFILE_USER) of the chosen books for the chosen
// users (USER, PROFILEUSERS: user items) or user profiles (USERPROFILE) as XML, turned into HTML by the XSL when there
// is one; the element and attribute names are chosen here, as no stylesheet is shipped.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Xsl;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public class DecosPrintRights
	{
		private readonly App m_App;

		public DecosPrintRights(App app)
		{
			m_App = app;
		}

		/// <summary>Writes the report into the output folder and returns its path (empty when there was nothing to print).
		/// Books and users are comma lists; sGroupBy USER sorts by whom the rights are for, else by book.</summary>
		public string PrintRights(string sOutputPath, string sXslFile, string sContainerKeys, string sItemKeys, string sRightsFor, string sGroupBy)
		{
			bool bProfiles = string.Compare(sRightsFor, "USERPROFILE", true) == 0;
			var selected = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			foreach (string sKey in (sItemKeys ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()))
			{
				string sName = bProfiles ? sKey : m_App.Item.QueryField("TEXT7", sKey);
				selected.Add(string.IsNullOrEmpty(sName) ? sKey : sName.Trim().ToUpperInvariant());
			}
			string[] asBooks = (sContainerKeys ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Split('|')[0].Trim()).Distinct(StringComparer.OrdinalIgnoreCase).ToArray();
			if (asBooks.Length == 0)
				return string.Empty;

			var rows = new List<string[]>();
			for (int i = 0; i < asBooks.Length; i++)
			{
				string sBookName = m_App.Item.QueryField("SUBJECT1", asBooks[i]);
				foreach (DataRow dr in DornenoRights.RightsRows(m_App, asBooks[i]).Rows)
				{
					string sFor = (bProfiles ? dr["USERPROFILE_KEY"] : dr["USER_KEY"]).ConvertNullAndTrim();
					if (sFor.Length > 0 && (selected.Count == 0 || selected.Contains(sFor)))
						rows.Add(new[] { asBooks[i], sBookName, sFor, dr["ITEMRIGHT_KEY"].ConvertNullAndTrim() });
				}
				m_App.Item.Status = sBookName;
				m_App.Item.SetProgress((i + 1) * 90 / asBooks.Length);
			}
			bool bByUser = string.Compare(sGroupBy, "USER", true) == 0;
			rows = rows.OrderBy(r => bByUser ? r[2] : r[1]).ThenBy(r => bByUser ? r[1] : r[2]).ToList();

			var xd = new XmlDocument();
			XmlElement xeRoot = xd.CreateElement("PRINTRIGHTS");
			xeRoot.SetAttribute("RIGHTSFOR", sRightsFor ?? string.Empty);
			xeRoot.SetAttribute("GROUPBY", sGroupBy ?? string.Empty);
			xd.AppendChild(xeRoot);
			foreach (string[] r in rows)
			{
				XmlElement xe = xd.CreateElement("RIGHT");
				xe.SetAttribute("BOOK_KEY", r[0]);
				xe.SetAttribute("BOOK", r[1]);
				xe.SetAttribute("FOR", r[2]);
				xe.SetAttribute("RIGHTS", r[3]);
				xeRoot.AppendChild(xe);
			}

			Directory.CreateDirectory(sOutputPath);
			string sFile = DornenoGlobal.AssemblePath(sOutputPath, "PrintRights_" + DateTime.Now.ToString("yyyyMMddHHmmss"));
			if (!string.IsNullOrEmpty(sXslFile) && File.Exists(sXslFile))
			{
				var xslt = new XslCompiledTransform();
				xslt.Load(sXslFile);
				using (var writer = XmlWriter.Create(sFile + ".html", xslt.OutputSettings))
					xslt.Transform(xd, writer);
				sFile += ".html";
			}
			else
			{
				sFile += ".xml";
				xd.Save(sFile);
			}
			m_App.Item.SetProgress(100);
			return sFile;
		}
	}
}
