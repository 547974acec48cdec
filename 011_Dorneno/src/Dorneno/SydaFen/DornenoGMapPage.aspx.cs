/*
 * Shows a map for the overview report chosen by the R query value. Page_Init ends the response
 * when maps are disabled in configuration. Page_Load resolves R through GetParamRptXml, loads the
 * report's points into the map control, builds a shareable link and sets the page and label
 * titles. The relative report parameter and the link URL are kept in fields so that RptID and
 * GMapScriptShowLinkUrl can emit them as JavaScript strings later in the request.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Diagnostics; 

using Dorneno.EvdaBex;
using Dorneno.DornenoRpt;

namespace Dorneno.SydaFen
{
	public class DornenoGMapPage : TorraDex.DornenoBasePage
	{
		protected System.Web.UI.HtmlControls.HtmlForm frmGMap;
		protected TorraDex.DornenoScriptManager smEditForm;
		protected System.Web.UI.WebControls.Label lblTitle;
		protected System.Web.UI.WebControls.ImageButton btnSettings;

		string m_sOverviewKey = String.Empty;
		string m_sRptParam = String.Empty;
		string m_sLinkUrl = String.Empty;

		protected TorraDex.GMapCtl gmap;
		protected System.Web.UI.WebControls.Panel pnlLegend;

		protected override void OnPreInit(EventArgs e)
		{
			base.OnPreInit(e);
		}

		protected void Page_Init(object sender, EventArgs e)
		{
			if ( DornenoApp.Config.DisableGoogleMaps)
			{
				try
				{
					// Ending the response here stops the rest of the page from running when maps
					// are disabled; the empty catch swallows any exception raised while ending it.
					Response.End();
				}
				catch {}
			}
		}

		protected void Page_Load(object sender, EventArgs e)
		{
			if ( m_sOverviewKey.Length == 0)
			{
				// Points are cleared first so the map shows only the points of the report resolved
				// below; the link stays empty unless a report is found.
				gmap.GMap.Points.Clear();
				m_sLinkUrl = string.Empty;
				string sRptXml;
				if ( GetParamRptXml(out sRptXml, out m_sRptParam))
				{
					// The link keeps the current URL up to the first '?' and drops every other
					// query value, then appends R carrying the encoded relative parameter rather
					// than a full file path.
					m_sLinkUrl = Request.Url.AbsoluteUri.Split('?')[0] + "?R=" + DornenoGlobal.UrlEncode(m_sRptParam);
					gmap.GMap.AddPointsFromOverviewXml(sRptXml, "",  "", out m_sOverviewKey);
				}
			}
			// This fallback title is used when loading the points returned no overview key; the
			// legend is added only when an overview was loaded.
			string sTitle = "No overview data found";
			if ( m_sOverviewKey.Length > 0)
			{
				sTitle = gmap.GMap.Title;
				pnlLegend.Controls.Add(gmap.Legend);
			}
			Page.Header.Title = "Dorneno - " + sTitle; 
			lblTitle.Text = DornenoGlobal.HtmlEncode(sTitle);
		}

		private bool GetParamRptXml(out string sRptXml, out string sRptParam)
		{
			sRptXml = string.Empty;
			sRptParam = string.Empty;

			try
			{																   
				sRptXml = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["R"]);
				// If ok, <reportfolder> + "|" + <report> + "|" (+ label for box)
				if ((sRptXml.IndexOf(@"\")==-1) && sRptXml.IndexOf("|")>=0 && (sRptXml.ToLower().EndsWith(".xml") == false))	//according to the old way
				{
					// A value with no backslash, at least one '|' and no .xml ending is taken as
					// the folder|report form and passed through unchanged as the parameter.
					sRptParam=sRptXml;
				}
				else
				{
					//Check if string does not contain invalid start of NTFS base report path
					if ((string.IsNullOrEmpty(sRptXml) == false) && sRptXml.IndexOf(@"..") >= 0)
						sRptXml = string.Empty;

					//Validate
					if (string.IsNullOrEmpty(sRptXml) == false)
					{
						// Only names ending in .xml are accepted here; a value holding ".." was
						// already cleared above, and an empty value falls back to the map's last
						// overview file further down.
						if (sRptXml.ToLower().EndsWith(".xml") == false)
							sRptXml = string.Empty;
					}
					if (string.IsNullOrEmpty(sRptXml) == false)
					{
						sRptXml = DornenoGlobal.AssemblePath(DornenoApp.Config.ReportRoot, sRptXml); 
					}
					// If ok, UNC-complete filename of XML-definition file
					if (string.IsNullOrEmpty(sRptXml))
					{
						// With no usable R value, the file last shown by the map is reused, so a
						// request without R can still show a map.
						sRptXml = gmap.GMap.LastOverviewXmlFile;
					}
					// NOTE: relative filename as parameter because of security reasons
					sRptParam = sRptXml.Substring(DornenoApp.Config.ReportRoot.Length);
					// Trace: with ReportRoot "C:\Rpt" and a full path "C:\Rpt\Sales\map.xml",
					// Substring gives "\Sales\map.xml" and this loop strips it to "Sales\map.xml".
					while (sRptParam.StartsWith(@"\"))
						sRptParam = sRptParam.Substring(1);
				}
			}
			catch (Exception ex)
			{
				// A failure before sRptParam is assigned, such as Substring on a path shorter than
				// ReportRoot, leaves it empty, so the method returns false and no map is loaded.
				Trace.Write(ex);
			}

			// If no overview then no map
			return (string.IsNullOrEmpty(sRptParam) == false); 
		}

		private bool GetParamMarkerFormula(out string sMarkerFormula)
		{
			sMarkerFormula = (IsPostBack && string.Compare(Request.UrlReferrer.AbsoluteUri, Request.Url.AbsoluteUri, true) == 0) ? string.Empty : Request.QueryString["M"];
			return true;
		}

		#region Markers
		public string RptID
		{
			get 
			{
				return DornenoGlobal.JSEncodeQuoted(m_sRptParam);
			}
		}
		#endregion

		#region User Language
		public string UserLang
		{
			get 
			{
				return DornenoGlobal.JSEncodeQuoted(DornenoApp.User.Language);
			}
		}
		#endregion

		#region Url
		public string GMapScriptShowLinkUrl
		{
			get 
			{
				// Builds a JavaScript prompt call whose message is the GMAP_LINKPROMPT string and
				// whose preset text is the link built in Page_Load, which is empty when no report
				// was found.
				return "prompt(" + DornenoGlobal.JSEncodeQuoted(HttpUtility.HtmlEncode(DornenoApp.LoadString("GMAP_LINKPROMPT"))) + "," + DornenoGlobal.JSEncodeQuoted(Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(m_sLinkUrl)) + ");";
			}
		}
		#endregion

	}
}
