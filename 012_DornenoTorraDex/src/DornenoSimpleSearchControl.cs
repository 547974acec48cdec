using System;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Dorneno.EvdaBex;

namespace Dorneno.TorraDex 
{
	/// <summary>
	///		Summary description for DornenoSimpleSearchControl.
	/// </summary>
	public class DornenoSimpleSearchControl : System.Web.UI.UserControl
	{
		//Overrides
		public delegate void SearchClick(object sender, String strValue);	

		public event SearchClick OnSearchClick;
		
		//Handles
		protected System.Web.UI.HtmlControls.HtmlTable tblSimpleSearch;
		
		//Variables
		/// <summary>
		/// Contains the buttontext for the search button
		/// </summary>
		private String  m_sSearchButtonText = "";
		/// <summary>
		/// Contains the QueryText that can be set optionally.
		/// </summary>
		private String m_sQueryText = "";    

		/// <summary>
		/// Contains the text that can possibly be shown when the search is performed
		/// </summary>
		private String m_sProgressText = "";
		
		/// <summary>
		/// Boolean that determines whether control is shown in advanced mode.
		/// </summary>
		private bool m_bShownInAdvancedMode = false;
		
		/// <summary>
		/// Contains the text for cancelling the search
		/// </summary>
		private String m_sCancelSearchText = "";

		/// <summary>
		/// Boolean that forces update of control at page prerender
		/// </summary>
		bool m_bForceUpdate = false;

		protected System.Web.UI.WebControls.TextBox txtQuery;
		protected AjaxControlToolkit.AutoCompleteExtender aceFulltextSearch;

		#region Method events
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Request values are passed through SQLStrip before use.
			String sessionStateKey = DornenoGlobal.SQLStrip(DornenoGlobal.ConvertNullAndTrim(Request.QueryString["SessionStateKey"]));

			if (this.ShownInAdvancedMode)
			{
				tblSimpleSearch.Attributes["align"] = "left";
			}
			else
			{
				tblSimpleSearch.Attributes["align"] = "center";
			}

			this.SetFulltextSearchProperties();
		}

		private void SetFulltextSearchProperties()
        {
            try
            {
                txtQuery.Attributes.Add("onkeypress", "javascript: return ClickSubmitButton(event,'btnSearch');");

				// Suggestions are configured only when an external search engine is enabled;
				// otherwise the extender keeps its markup settings.
				if (Common.DornenoApp.Config.UseExternalSearchEngine)
				{
					aceFulltextSearch.CompletionInterval = 10;
					aceFulltextSearch.FirstRowSelected = true;
					aceFulltextSearch.ServicePath = "WebServices/BackgroundService.asmx";
					aceFulltextSearch.ServiceMethod = "WebSvcGetExternalSearchEngineSuggestions";
					// Suggestions are requested only after two characters are typed, every 10
					// milliseconds of idle typing.
					aceFulltextSearch.MinimumPrefixLength = 2;
					aceFulltextSearch.CompletionListCssClass = "autocomplete_completionListElement";
					aceFulltextSearch.CompletionListItemCssClass = "autocomplete_listItem";
					aceFulltextSearch.CompletionListHighlightedItemCssClass = "autocomplete_highlightedListItem";
					aceFulltextSearch.UseContextKey = true;
				}
            }
            catch (Exception err)
            {
                System.Diagnostics.Trace.Write(err.ToString());
            }
        }

		protected void Page_PreRender(System.Object sender, System.EventArgs e) 
		{
			// if (m_bForceUpdate) -> Update control
			if (!this.Page.IsPostBack || m_bForceUpdate)
			{
				UpdateControl();
			}
		}
		#endregion

		#region Public Properties
			public String SearchButtonText 
			{
				get 
				{
					return m_sSearchButtonText;
				}
				set 
				{
					m_sSearchButtonText = value;
				}
			}
			
		/// <summary>
		/// Get/Set the progress text
		/// </summary>
		public String ProgressText 
		{
			get 
			{
				return m_sProgressText;
			}
			set 
			{
				m_sProgressText = value;
			}
		}
		/// <summary>
		/// Get/Sets the boolean that determines whether control is shown in advanced mode.
		/// </summary>
		public bool ShownInAdvancedMode 
		{
			get 
			{
				return m_bShownInAdvancedMode;
			}
			set 
			{
				m_bShownInAdvancedMode = value;
			}
		}
	 /// <summary>
		/// Get/Set the cancel search text
		/// </summary>
		public String CancelSearchText 
		{
			get 
			{
				return m_sCancelSearchText;
			}
			set 
			{
				m_sCancelSearchText = value;
			}
		}
		/// <summary>
		/// Returns the set querytext or the session variable if 
		/// no querytext is set
		/// </summary>
		public String QueryText 
		{
			get 
			{
				// Typed text wins. The value stored for the user under FullTextQuery is used only
				// when the box is empty.
				m_sQueryText = txtQuery.Text.Trim();
				if (m_sQueryText.Length == 0)
				{
					m_sQueryText = Common.DornenoApp.User.GetUserVar("FullTextQuery");
				}	
				return m_sQueryText;
			}
			set 
			{
				m_sQueryText = value;
				txtQuery.Text = value;
				// The query is stored for the user so it can be used again when the box is empty.
				Common.DornenoApp.User.SetUserVar("FullTextQuery",m_sQueryText);
				m_bForceUpdate = true;
			}
		}
		#endregion 
		#region Private methods
		private void UpdateControl() 
		{
			txtQuery.Text = this.QueryText;   		
		}	
		#endregion
	}
}
