using System;
#if WAPL
using System.Web;
#endif
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.Security.Application;
using Dorneno.TorraDex;
using Dorneno.EvdaBex;

namespace Dorneno.SydaFen
{
    public partial class VisualizationPage : DornenoBasePage
    {
        protected void Page_Init(object sender, EventArgs e)
        {
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.Event.js");
            Common.AddWebFonts(Header);
        }
        
        protected void Page_Load(object sender, EventArgs e)
        {
            Language = DornenoApp.User.Language;

            string sSessionStateKey = Sanitizer.GetSafeHtmlFragment(Request.QueryString["SessionStateKey"]);
            dvoc.SessionStateKey = sSessionStateKey;
            dvoc.VisualizationDescriptions = (string)GetGlobalResourceObject("SydaFen", "VisualizationDescriptions");
            dvoc.VisualizationNames = (string)GetGlobalResourceObject("SydaFen", "VisualizationNames");

            //Set attributes of the resize image.
            imgResize.Alt = (string)GetGlobalResourceObject("SydaFen", "ResizeVisualizationPanel");
            imgResize.Attributes.Add("title", (string)GetGlobalResourceObject("SydaFen", "ResizeVisualizationPanel"));

            AddClientScript(sSessionStateKey);
        }

        private void AddClientScript(string sSessionStateKey)
        {
            if (sSessionStateKey.Length > 0)
            {
                string sScript = string.Empty;
                sScript = "DornenoEventSend(null, null, 'SetSessionStateKey', " + DornenoGlobal.JSEncodeQuoted(sSessionStateKey) + ");\r\n";
                if (!Page.ClientScript.IsClientScriptBlockRegistered("UpdateSessionStateKey"))
                {
                    ClientScript.RegisterClientScriptBlock(Page.GetType(), "UpdateSessionStateKey", sScript, true);
                }
            }
        }
    }
}
