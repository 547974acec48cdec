/*
 * Renders a tab strip and, on the first load, wires a workflow instance into the comments, item
 * grid and thumbnail parts. LoadTabControl turns each TabCollection entry into a list item and
 * anchor inside ulPendingItemTabs, and adds content divs to phTabs. Page_Init first adds the
 * script files the tabs and edit form use. TabCollection and WFInstance must be set before Load,
 * because postbacks rebuild neither.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.DornenoApp;
using System.Collections.Specialized;

namespace Dorneno.TorraDex
{
	/// <summary>
	///		Summary description for DornenoTabControl.
	/// </summary>
	public class DornenoTabControl : System.Web.UI.UserControl
	{
				
		//Objects
		private App m_App = TorraDex.Common.DornenoApp;		
	
		//Handles

		protected System.Web.UI.HtmlControls.HtmlGenericControl ulPendingItemTabs;
		protected System.Web.UI.WebControls.PlaceHolder phTabs;
				
		protected DornenoThumbnailViewer wpThumbnailViewer ;
		
		protected System.Web.UI.HtmlControls.HtmlGenericControl dvWFItemGrid;

		protected WorkflowItemGrid wpWorkflowItemGrid;
		
		
		
		protected System.Web.UI.HtmlControls.HtmlGenericControl spanCommentsHeader ;

		protected WfItemNotes wpIc;
		
		private NameValueCollection m_nvTabCollection ;
	

		public NameValueCollection TabCollection
		{
			set 
			{
				m_nvTabCollection = value;
			}
			get 
			{
				return m_nvTabCollection ;
			}
		}

        public String AuthenticationPopupTitle
        {
            get { return this.m_App.LoadString("PENDINGITEM_ACTIONCODE_REQUIREAUTHENTICATION").ToUpper(); }
        }
		
		public IGaltaNiaWFLinkInstance WFInstance;

		#region EventHandlers

		protected void Page_Init(object sender, System.EventArgs e) 
		{
			// jQuery itself is included only when the page has no master page file; jQuery UI and
			// the two app scripts are always included.
			if (String.IsNullOrEmpty(this.Page.MasterPageFile))
			{
				TorraDex.Common.IncludeJSFile(this.Page, "jquery-3.7.1.js");
			}
			TorraDex.Common.IncludeJSFile(this.Page, "jquery-ui-1.13.2.js");
			TorraDex.Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Common.js");
			TorraDex.Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.EditForm.js");
		}
		
	
		
		protected void Page_Load(object sender, System.EventArgs e)
		{

			try
			{
				// Both the tab strip and the WFInstance bindings are built only on the first
				// request; a postback adds nothing here, and errors are traced and swallowed.
				if (this.Page.IsPostBack == false)
				{
					this.LoadTabControl() ;

					IGaltaNia itemMainItem = null;
					if (WFInstance != null)
					{
						this.spanCommentsHeader.InnerText = this.m_App.LoadString("WORKFLOWCOMMENTS_HEADING_TEXT");
						itemMainItem = WFInstance.MainItem;
						this.wpIc.Item = WFInstance;

						this.wpWorkflowItemGrid.WorkflowLinkInstance = WFInstance;
						if (itemMainItem != null)
						{
							// The thumbnail viewer is hidden when the main item type is not in the
							// "|"-delimited FileMainItemTypes list (type X is looked up as "|X|"),
							// or when the user is in ThreeToTwo frame mode, shows pending tasks in
							// frames, and the query has PendingItemInFrame=1.
							if (m_App.FileMainItemTypes.IndexOf("|" + itemMainItem.ItemType + "|") < 0 || (m_App.User.ShowPendingTaskInFrameMode && m_App.User.CurrentFramesetMode == DornenoUser.FrameSetMode.ThreeToTwo && Request.QueryString["PendingItemInFrame"] == "1"))
							{
								this.wpThumbnailViewer.Visible = false;
							}
							else
							{
							    this.wpThumbnailViewer.MainItem = itemMainItem;
							}
						}
						

						// The script calls SetEditFormPrefix with the grid's client ID only if
						// that function exists on the page.
						ScriptManager.RegisterStartupScript(this as Control, GetType(), "EditFormPrefix",
							"if (typeof SetEditFormPrefix === 'function')\r\n" +
							"SetEditFormPrefix('" + wpWorkflowItemGrid.ClientID + "');\r\n", true);
					}
				}
			}
			catch(Exception err) 
			{	
				System.Diagnostics.Trace.Write(err);
			}
		}
		#endregion 

		#region Methods
		private void LoadTabControl()
		{
			try
			{
				if (this.TabCollection != null)
				{
					string sKey = string.Empty;
					string sValue = string.Empty;
					HtmlGenericControl liTab = null;
					HtmlGenericControl aTab = null;
					HtmlGenericControl divTabContent = null;
					int iTabCount = 1;
					foreach (string sHandleKey in this.TabCollection.AllKeys)
					{
						sKey = sHandleKey;
						sValue = this.TabCollection[sHandleKey];
						// Entries with an empty key or value are skipped, and iTabCount only grows
						// for accepted entries, so the ids have no gaps: with keys A (empty
						// value), B and C, B gets "tabs-1" and C gets "tabs-2".
						if (sKey.Length > 0 && sValue.Length > 0)
						{
							aTab = new HtmlGenericControl("a");
							liTab = new  HtmlGenericControl("li");
							divTabContent = new HtmlGenericControl("div");
							divTabContent.Attributes["id"] = "tabs-" + iTabCount.ToString();
							liTab.ID = "TAB_" + sKey;
							
							aTab.InnerText = sKey;
							aTab.Attributes["href"]="#tabs-" + iTabCount.ToString();
							aTab.Attributes["class"] = "tabref";
							// The rel attribute carries the entry's value, while the visible text
							// and the TAB_ id both use the key.
							aTab.Attributes["rel"] = sValue;
							
							aTab.Attributes["TabID"] = "TAB_" + sKey;
							liTab.Controls.Add(aTab);
							this.ulPendingItemTabs.Controls.Add(liTab);
							

							// The content div for the first tab is created but not added to
							// phTabs; divs are added only from the second tab on.
							if (iTabCount > 1)
							{
								this.phTabs.Controls.Add(divTabContent);
							}

							iTabCount +=  1;
						}
					}
				}
			}
			catch (Exception err)
			{
				System.Diagnostics.Trace.Write(err);
			}
		}
		#endregion 
	}
}
