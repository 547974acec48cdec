/*
 * Fills the unexpected-error user control when the page loads. It hides the page label, takes the
 * error heading from a string resource, and sets the message and stack-trace labels to show as the
 * app config says. Their text comes from the error handler's last exception and is HTML-encoded
 * first.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.TorraDex
{
    public class DornenoUnexpectedErrorControl : System.Web.UI.UserControl
    {
        protected Label lblPage;
        protected Label lblUnexpectedError;
        protected Label lblPublicInfo;
        protected Label lblPrivateInfo;

        #region Page_Load
        //--------------------------------------------------------------------
        protected void Page_Load(object sender, System.EventArgs e)
        {
			App objApp =  Common.DornenoApp;

			lblPage.Visible = false;

			// Without an App, the labels keep the visibility and text given in markup.
			if (objApp != null)
			{
				lblUnexpectedError.Text = objApp.LoadString( "UNEXPECTED_ERROR");
				lblPrivateInfo.Visible = objApp.Config.ShowUnexpectedErrorStackTrace;
				lblPublicInfo.Visible =  objApp.Config.ShowUnexpectedErrorStackTrace;
			}

			Exception LastException = DornenoErrorHandler.LastException;

			// When there is no last exception, both info labels keep their markup text.
			if (LastException!=null)
			{
				lblPublicInfo.Text = DornenoGlobal.HtmlEncode( LastException.Message);
				// The line breaks become br tags after encoding, so the output shows them
				// as breaks rather than literal text.
				lblPrivateInfo.Text = DornenoGlobal.HtmlEncode( LastException.Source + "\r\n" + LastException.StackTrace).Replace("\r\n","<br/>\r\n");
			}
           
    }
        #endregion
    }
}
