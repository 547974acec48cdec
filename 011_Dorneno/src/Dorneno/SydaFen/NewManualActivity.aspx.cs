using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Diagnostics;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.DornenoApp;
using Dorneno.TorraDex;
using Microsoft.Security.Application;

namespace Dorneno.SydaFen
{
    /// <summary>
    /// UI Logic for NewManualActivity popup
    /// </summary>
    public partial class NewManualActivity : TorraDex.DornenoBasePage
    {
        private IGaltaNiaWFLinkInstance m_diWFLinkInstance = null; // Non-persistent IGaltaNiaWFLinkInstance interface

        protected TorraDex.DornenoScriptManager smManualWFItem;
        protected HtmlGenericControl divData;
        protected HtmlGenericControl dvWFItemGrid;
        protected TorraDex.WorkflowItemGrid wpManualWorkflowItemGrid = null;
        protected HtmlGenericControl spanCommentsHeader;
        protected WfItemNotes wpIc = null;
        protected Button btnSaveItem;

        // Returns the Workflow LinkInstance
        private IGaltaNiaWFLinkInstance WFLinkInstance
        {
            get
            {
                if (m_diWFLinkInstance == null)
                {
                    string sDiWFLinkInstanceKey = Sanitizer.GetSafeHtmlFragment(Request.QueryString["I"]).Split('|')[0];
                    if (sDiWFLinkInstanceKey.Length > 0)
                        m_diWFLinkInstance = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sDiWFLinkInstanceKey, DornenoApp, "WORKFLOWLINKINSTANCE") as IGaltaNiaWFLinkInstance;
                }

                return m_diWFLinkInstance;
            }
        }

        protected override void OnPreInit(EventArgs e)
        {
            // Set the Popup Master
            Common.SetWaplMasterPage(Page, typeof(DornenoPopupMaster));

            // Include edit form functions
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.EditForm.js");

            // Add jQuery tooltip
            Common.IncludeJSFile(Page, "jquery.tooltip.js");

            // Add Core javascript functions
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");

            base.OnPreInit(e);
        }

        /// <summary>
        /// Called when we are initializing the page
        /// </summary>
        protected void Page_Init(Object sender, EventArgs e)
        {
            // Set the Masterpage properties
            DornenoCommon.SetPopupMasterPageProperties((DornenoPopupMaster)Page.Master, "NewManualActivity");
        }

        /// <summary>
        /// Called when the form is loaded
        /// </summary>		
        protected void Page_Load(Object sender, EventArgs e)
        {
            // Set text for buttons.
            btnSaveItem.Text = DornenoApp.LoadString("EDITFORMBUTTON_SAVE");

            spanCommentsHeader.InnerText = DornenoApp.LoadString("WORKFLOWCOMMENTS_HEADING_TEXT");

            if (WFLinkInstance != null)
            {
                wpManualWorkflowItemGrid.DisplayMode = WorkflowItemGrid.ItemDisplayMode.GroupedByWorkflow;
                wpManualWorkflowItemGrid.WorkflowLinkInstance = WFLinkInstance;

                wpIc.Item = WFLinkInstance;
            }

            if (Page.IsPostBack)
            {
                ProcessPagePostback();
                Page.LoadComplete += new EventHandler(Page_LoadCompleted);
            }
        }

        /// <summary>
        /// This function is called when the page is loaded for post back.
        /// 
        /// </summary>
        protected void Page_LoadCompleted(object sender, EventArgs e)
        {
            String eventTarget = Page.Request.Params["__EVENTTARGET"];
            if (eventTarget != null && string.Compare(eventTarget, "CancelNewManualActivity", true) == 0)
            {
                Page.ClientScript.RegisterStartupScript(GetType(), "ClosePopup", "HideSelectionFrame();", true);
            }
        }

        /// <summary>
        /// Text shown while the page is busy.
        /// </summary>
        protected string BusyText
        {
            get
            {
                return DornenoApp.LoadString("BUSY");
            }
        }

        /// <summary>
        /// Lets overridden classes process post backs if needed.
        /// </summary>
        protected virtual void ProcessPagePostback()
        {
            try
            {
                string sEventTarget = Page.Request.Params["__EVENTTARGET"];
                if (sEventTarget != null && string.Compare(sEventTarget, "CancelNewManualActivity", true) == 0)
                {
                    RemoveNewManualActivity();
                }
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                throw;
            }
        }
    }
}
