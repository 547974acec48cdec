using System;
using System.Web.UI;

using Dorneno.GaltaNia;


namespace WorkflowTest
{
    using Dorneno.TorraDex;

    public partial class WfDetails : DornenoBasePage
    {
        protected void Page_PreInit(object sender, EventArgs e)
        {
            Dorneno.TorraDex.Common.AddWebFonts(wfDetailsHeader);
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            Dorneno.TorraDex.Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
            Dorneno.TorraDex.Common.IncludeJSFile(Page, "aspx.wfdetails.js");
        }

        /// <summary>
        /// Query key priority: "I" for a link instance, then "L" for a link, then "W" for a
        /// workflow instance. The first that is not empty wins.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            String sItemType = "WORKFLOWLINKINSTANCE";
            String sKey = Common.GetSafeHtmlQueryString("I");

            if (String.IsNullOrEmpty(sKey))
            {
                sItemType = "WORKFLOWLINK";
                sKey = Common.GetSafeHtmlQueryString("L");
            }

            if (String.IsNullOrEmpty(sKey))
            {
                sItemType = "WORKFLOWINSTANCE";
                sKey = Common.GetSafeHtmlQueryString("W");
            }

            if (!String.IsNullOrEmpty(sKey))
            {
                IGaltaNia item = GaltaNia.GetIGaltaNiaFromExpiringCache(sKey, DornenoApp, null);
                
                //test of user has view right on this item
                if (!item.Rights.MayView)
                {
                    return;
                }

                WfDetailsControl.ItemType = sItemType;
                WfDetailsControl.ItemKey = sKey;
            }
        }
    }
}
