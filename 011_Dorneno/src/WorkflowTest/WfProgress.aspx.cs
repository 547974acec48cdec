/*
 * Shows the progress of one workflow. Page_Init reads WFLINST and WFINST from the query string. A
 * link instance key goes to the tree layout control and, when WFINST is absent, is used to look up
 * its workflow instance. With an instance key the view right is checked, and a missing right ends
 * the request with status 403. Otherwise the tree and title controls get the key, the title
 * control shares the tree's history and node manager, and the details frame loads WfDetails.aspx
 * with the instance as W.
 */
using System;
using System.Web.UI;
using Dorneno.GaltaNia;

namespace WorkflowTest
{
    using Dorneno.TorraDex;
    
    public partial class WfProgress : DornenoBasePage
    {
        protected void Page_PreInit(object sender, EventArgs e)
        {
            Dorneno.TorraDex.Common.AddWebFonts(wfProgressHeader);

            Dorneno.TorraDex.Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");

        }

        /// <summary>
        /// Selecteer de juiste workflow op basis van de querystring in optie
        /// 1 - Workflow link instance 
        /// 2 - Workflow instance
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            Dorneno.TorraDex.Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");

            String sWflinkinst = Dorneno.TorraDex.Common.GetSafeHtmlQueryString("WFLINST");
            String sWfinst = Dorneno.TorraDex.Common.GetSafeHtmlQueryString("WFINST");
            
            if (!String.IsNullOrEmpty(sWflinkinst))
            {
                //Select based on workflow instance
                if (String.IsNullOrEmpty(sWfinst))
                {
                    sWfinst = DornenoApp.WorkFlow.GetWorkflowInstanceFromLinkInstance(sWflinkinst, false);
                }

                WfTreeLayoutControl.WorkflowLinkInstanceKey = sWflinkinst;
            }

            if (!String.IsNullOrEmpty(sWfinst))
            {
                IGaltaNia item = GaltaNia.GetIGaltaNiaFromExpiringCache(sWfinst, DornenoApp, null);

                //test of user has view right on this item
                if (!item.Rights.MayView)
                {
                    // Clearing first discards any output buffered so far, so the 403 response
                    // carries no page content.
                    Response.Clear();
                    Response.StatusCode = 403;
                    Response.End();
                    return;
                }

                WfTreeLayoutControl.WorkflowInstanceKey = sWfinst;
                WfTitleControl.WorkflowInstanceKey = sWfinst;

                WfTitleControl.SetWorfklowContext(
                    WfTreeLayoutControl.History, WfTreeLayoutControl.NodeManager);

                ifDetails.Attributes.Add("src", "WfDetails.aspx?W=" + sWfinst);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            lblTitle.Text = DornenoApp.LoadString("TITLE_WORKFLOWINFO");
        }
    }
}
