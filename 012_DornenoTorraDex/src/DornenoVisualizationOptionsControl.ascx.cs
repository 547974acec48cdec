using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

using System.Xml;
using Dorneno.GaltaNia;

namespace Dorneno.TorraDex
{
    public class DornenoVisualizationOptionsControl : System.Web.UI.UserControl
    {
        //May never be readonly since this will be initialized when instantiated dynamically
        private App m_App = Common.DornenoApp;

		private string m_sSessionStateKey = string.Empty;
		private string m_sUrlPrefix = string.Empty;
		private string m_sVisualizationNames = string.Empty;
		private string m_sVisualizationDescriptions = string.Empty;

		//Private members
		private HtmlTable m_htOptions;
		private string m_sClientScript = string.Empty;
		private bool m_bAddControls;


		#region Page_Load
		//--------------------------------------------------------------------
		protected void Page_Load(object sender, EventArgs e)
		{
			LoadCheckBoxes();
			AddJavaScript();
		}
		#endregion


		#region "Public properties"
		public bool AddControls
		{
			get { return m_bAddControls; }
			set { m_bAddControls = value; }
		}

		//The state key that is used throughout the chartsessions
		public string SessionStateKey
		{
			get { return m_sSessionStateKey ; }
			set {  m_sSessionStateKey = value;  }
		}

		//some text can be overruled by the .ascx file. In this way it will be possible to change
		//the way you relate to headers and descriptions.
		public string VisualizationNames
		{
			get 
			{
				if(m_sVisualizationNames.Length==0)
					m_sVisualizationNames = "Maps control|Tag cloud|Date graph|Source books graph";
				return m_sVisualizationNames; 
			}
			set {  m_sVisualizationNames = value;  }
		}

		//some text can be overruled by the .ascx file. In this way it will be possible to change
		//the way you relate to headers and descriptions.
		public string VisualizationDescriptions
		{
			get
			{
				if(m_sVisualizationDescriptions.Length==0)
					m_sVisualizationDescriptions = "Visualization with GoogleMaps|Tag cloud searching|Hits per creation/modification date|Hits per book";
				return m_sVisualizationDescriptions; 
			}
			set {  m_sVisualizationDescriptions = value;  }
		}

		//This is the Dorneno ID. It is a constant value since the count and index may not change
		private string VisualizationIDs
		{
			get {  return  "GMAP|TAGCLOUD|DATEGRAPH|BOOKGRAPH";  }
		}

		//This is the url prefix
		private string UrlPrefix
		{
			get 
			{  
				// An empty result is recomputed on the next read, since the empty string marks
				// "not yet loaded".
				if(m_sUrlPrefix.Length==0)
				{
					m_sUrlPrefix = GetUrl();
				}
				return m_sUrlPrefix;  
			}
		}

		#endregion

		
		#region "Private functions"
		//--------------------------------------------------------------------
		//Get the request url
		private string GetUrl()
		{
			// For a request such as /app/search.aspx?x=1 this gives /app/ by stripping the query
			// and the last path segment.
			string sUrl = Request.Url.AbsoluteUri;
			string sQuery = Request.Url.Query;
			try
			{
				//try to remove the querystring and the current .aspx file
				if(!string.IsNullOrEmpty(sQuery))
				{
					// Replace removes every occurrence of the query text, not only the trailing
					// one.
					sUrl = sUrl.Replace(sQuery, string.Empty);
				}

				string sAspx = sUrl.Substring(sUrl.LastIndexOf("/")+1);
				// Replace removes the file name wherever it occurs in the URL, so a folder with
				// the same text is removed too.
				sUrl = sUrl.Replace(sAspx, string.Empty);
			}
			catch
			{}

			return sUrl;
		}

		//Load the CheckBoxes
		private void LoadCheckBoxes()
		{
			m_htOptions = new HtmlTable();
			m_htOptions.Attributes.Add("class", "VisualizationTable");
			m_htOptions.Style.Add(HtmlTextWriterStyle.TextAlign, "left");

			// The three lists are matched by position: index 0 is the map, 1 the tag cloud, 2 the
			// date graph, 3 the books graph. Names and descriptions set from the .ascx need at
			// least four entries, or the indexing below throws.
			string[] arrNames = VisualizationNames.Split('|');
			string[] arrDescriptions = VisualizationDescriptions.Split('|');
			string[] arrIDs = VisualizationIDs.Split('|');
			// The map option is left out entirely when maps are off, so later rows shift up by
			// one.
			if(CommonShared.DornenoApp.Config.GMapIsEnabled && !CommonShared.DornenoApp.Config.DisableGoogleMaps)
			{
				AddControl(arrNames[0], arrDescriptions[0], arrIDs[0], DornenoGlobal.AssembleURL( UrlPrefix, "FullTextVisual.aspx?VisualType=0"));
			}
			AddControl(arrNames[1], arrDescriptions[1], arrIDs[1], DornenoGlobal.AssembleURL( UrlPrefix, "FullTextVisual.aspx?VisualType=1"));
			AddControl(arrNames[2], arrDescriptions[2], arrIDs[2], DornenoGlobal.AssembleURL( UrlPrefix, "FullTextVisual.aspx?VisualType=2"));
			AddControl(arrNames[3], arrDescriptions[3], arrIDs[3], DornenoGlobal.AssembleURL( UrlPrefix, "FullTextVisual.aspx?VisualType=3"));
			// Custom controls always come after the built-in options, and the table is only added
			// to the page once all rows exist.
			AddCustomControls();
			this.Controls.Add(m_htOptions);
		}

		
		//Add CheckBox control to the HtmlTable
		// sName = name (header)
		// sDescription = description
		// sControlID = the DornenoID
		// sValue = the value that must be sent to the querystring,
		private void AddControl(string sName, string sDescription, string sControlID, string sValue)
		{
			//Because a SessionStateKey must be added to every call we append the value with the statekey ;)
			sValue = sValue + "&SessionStateKey=" + SessionStateKey;
			try
			{
				HtmlTableRow htRow = new HtmlTableRow();
				HtmlTableCell htCell = new HtmlTableCell();
				CheckBox chkOption = new CheckBox();
				chkOption.Text = sName;
				chkOption.ID = sControlID;
				chkOption.ToolTip = sDescription;
				// The saved user variable decides the checkbox state; a missing variable falls
				// back to "0".
				chkOption.Checked = GetCheckedState(sControlID);
				if(AddControls)//only add scripts if the controls are added
				{
					// One call per option is collected for UpdateCheckBoxes, so the client replays
					// the saved checked state for every option.
					m_sClientScript += "CheckChanged(\"" + sValue + "\"," + (GetCheckedState(sControlID)?"true":"false") + ");\r\n";
					chkOption.Attributes.Add("onclick", string.Format("CheckChanged(\"" + sValue + "\",this.checked, \"" + sControlID + "\");{0}", m_App.Config.GetTrackEventScript("FulltextSearchRefine", sControlID)));
				}
				else
				{
					// Without AddControls no URL is passed and no replay script is produced, only
					// the checked flag and ID.
					chkOption.Attributes.Add("onclick", string.Format("CheckChanged(null, this.checked, \"" + sControlID + "\");{0}", m_App.Config.GetTrackEventScript("FulltextSearchRefine", sControlID)));
				}
				htCell.Controls.Add(chkOption);
				htRow.Controls.Add(htCell);
				m_htOptions.Controls.Add(htRow);
			}
			catch
			{}
		}

		//Add customcontrols
		private void AddCustomControls()
		{
			XmlDocument objXmlConfig = new XmlDocument();
			// A null resolver stops the configured XML from pulling in external entities or
			// documents.
			objXmlConfig.XmlResolver = null;
			try
			{
				//check if any child nodes are available
				if(!string.IsNullOrEmpty( Common.DornenoApp.Config.CustomSearchControls))
				{
					objXmlConfig.LoadXml(Common.DornenoApp.Config.CustomSearchControls);
					// Only the children of the first top-level node are read; each needs NAME,
					// DESCRIPTION, ID and FILENAME or it is skipped.
					if(objXmlConfig!=null && objXmlConfig.ChildNodes.Count>0)
					{
						string sDescription, sFilename, sName, sID;
						foreach(XmlNode xn in objXmlConfig.DocumentElement.ChildNodes)
						{
							sFilename = FileName(xn);
							sDescription = Description(xn);
							sName = Name(xn);
							sID = DornenoID(xn);
							if(sName.Length>0 && sDescription.Length>0 && sFilename.Length>0 && sID.Length>0)
							{
								sFilename = "FullTextVisual.aspx?VisualType=4&CustomControl=" + sFilename  ;
								AddControl(sName, sDescription, sID, DornenoGlobal.AssembleURL( UrlPrefix, sFilename));
							}
						}
					}
				}
			}
			catch
			{}
		}

		//Get the value of the ID attribute
		private string DornenoID(XmlNode xn)
		{
			try
			{
				return DornenoGlobal.ConvertNullAndTrim(xn.Attributes["ID"].Value);
			}
			catch{}
			return string.Empty;
		}

		//Get the value of the FILENAME attribute
		private string FileName(XmlNode xn)
		{
			try
			{
				return DornenoGlobal.ConvertNullAndTrim(xn.Attributes["FILENAME"].Value);
			}
			catch{}
			return string.Empty;
		}

		//Get the DESCRIPTION node value
		private string Description(XmlNode xn)
		{
			string sReturn = string.Empty;
			try
			{
				// A language specific node, such as the name with the language code in capitals
				// appended, wins over the plain DESCRIPTION node.
				XmlNode objNode = xn.SelectSingleNode("DESCRIPTION" + Common.DornenoApp.User.Language.ToUpper());
				if(objNode == null)
					objNode = xn.SelectSingleNode("DESCRIPTION");
				if(objNode!=null)
					sReturn = DornenoGlobal.ConvertNullAndTrim(objNode.InnerText);
			}
			catch{}
			return sReturn;
		}
		//Get the NAME node value
		private string Name(XmlNode xn)
		{
			string sReturn = string.Empty;
			try
			{
				// Same fallback order as Description: language specific NAME first, then plain
				// NAME.
				XmlNode objNode = xn.SelectSingleNode("NAME" + Common.DornenoApp.User.Language.ToUpper());
				if(objNode == null)
					objNode = xn.SelectSingleNode("NAME");
				if(objNode!=null)
					sReturn = DornenoGlobal.ConvertNullAndTrim(objNode.InnerText);
			}
			catch{}
			return sReturn;
		}

		//Get the checked state from the uservariables
		private bool GetCheckedState(string sControlID)
		{
			return DornenoGlobal.ConvertNullToBool( Common.DornenoApp.User.GetUserVar("VISOPTION_" + sControlID, "0"));
		}

		private void AddJavaScript()
		{
			string sScript = string.Empty;
			sScript += "\r\n";
			sScript += "function UpdateCheckBoxes(){\r\n";
			// The function body stays empty when no option script was collected, so calling
			// UpdateCheckBoxes is always harmless.
			if(m_sClientScript.Length>0)
			{
				//inside a frame it will work ;)
				//if the _VisualizationPage exists we call it (it might not be created yet)
				sScript += "DornenoEventRegisterWindow('_VisualizationPage', null, null);\r\n";//don't want an errorhandler
				sScript += "  if(CheckChanged){\r\n";
				sScript += "    " + m_sClientScript;
				sScript += "  }\r\n";
			}
			sScript +="}\r\n";

			HtmlGenericControl scriptTag = new HtmlGenericControl();
			scriptTag.TagName = "script";
			scriptTag.Attributes.Add("type", "text/javascript");
			scriptTag.InnerHtml = sScript;
			this.Controls.Add(scriptTag);
		}

		#endregion

	}
}
