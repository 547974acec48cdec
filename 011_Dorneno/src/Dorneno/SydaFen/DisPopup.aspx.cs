/*
 * Opens the page given in the "url" query value by registering a client script block that calls
 * showpopup. This happens only when "?I=" follows a non-empty path and that path holds no colon
 * and no slash, so only a bare page name in the same folder passes. For any other value the page
 * renders no script.
 */
namespace Dorneno.SydaFen 
{
    using System;
    using Dorneno.TorraDex;
	using Dorneno.EvdaBex;

    public class DisPopup : DornenoBasePage 
    {
        protected void Page_PreInit(object sender, System.EventArgs e)
        {
			Dorneno.TorraDex.Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Common.js");
            this.NeedsAuthentication = false;
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            string sPageUrl = Dorneno.TorraDex.Common.GetSafeHtmlQueryString("url");
            if (DornenoGlobal.ConvertNullAndTrim(sPageUrl).Length > 0)
            {
				int nPos = sPageUrl.IndexOf("?I=");
				if (nPos > 0)
				{
					string sPath = sPageUrl.Substring(0,nPos);
					if ((sPath.IndexOf(':') < 0) && (sPath.IndexOf('/') < 0))
					{
						string sSetupJS = " showpopup(" + DornenoGlobal.JSEncodeQuoted(sPageUrl) + ", '_blank', 0.94, 0.9, 'scrollbars=0,scrolling=no',true);";
						this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "SHOWPOPUP", sSetupJS, true);
					}
				}
            }
        }
    }
}
