/*
 * Popup page showing a localized warning chosen by the W query value, with a don't-show-again
 * checkbox and OK and Cancel buttons. Page_Init includes the event script and then sets the texts
 * and client-side handlers. The buttons and checkbox call script functions from that file, and the
 * OK caption can be replaced by the ok query value.
 */
using System;
using Dorneno.DornenoApp;
using Decos.TorraDex;
using Dorneno.TorraDex;
using Dorneno.SydaFen;
using System.Diagnostics;

using System.Web;

namespace Decos.SydaFen
{
	public class Warning : Dorneno.TorraDex.DornenoBasePage 
	{
		private string m_sWarningID;

		protected Dorneno.TorraDex.DornenoScriptManager smWarning;
		protected System.Web.UI.HtmlControls.HtmlGenericControl divWarningText;
		protected System.Web.UI.WebControls.Label lblWarningText;
		protected System.Web.UI.HtmlControls.HtmlGenericControl divSetting;
		protected System.Web.UI.WebControls.CheckBox chkDontShowAgain;
		protected System.Web.UI.WebControls.Button btnOK;
		protected System.Web.UI.WebControls.Button btnCancel;

		/// <summary>
		/// Sanitized on first read and cached for the life of the page instance.
		/// </summary>
		private string WarningID
		{
			get 
			{
				if (m_sWarningID == null) 
				{
					m_sWarningID = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(this.Request.QueryString["W"]);
                }
				return m_sWarningID;
			}
		}

        private string OkButtonText
        {
            get
            {
                string sCustomOKButtonText = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(this.Request.QueryString["ok"]);
                // An empty ok value falls back to the localized OK text.
                if (sCustomOKButtonText.Length == 0)
                {
                    sCustomOKButtonText = DecosApp.LoadString("EDITFORMBUTTON_OK");
                }
                return sCustomOKButtonText;
            }
        }

        protected override void OnPreInit(System.EventArgs e)
        {
            Common.SetWaplMasterPage(this, typeof(DornenoPopupMaster));
            base.OnPreInit(e);
        }

		protected void Page_Init(object sender, System.EventArgs e)
		{
            Common.IncludeJSFile(this.Page, "Decos.TorraDex.Event.js");
            InitializeControls();
		}

        private void InitializeControls()
        {
            try
            {

                // The resource key is W_ followed by the warning ID; for example, W=123 loads
                // W_123.
                this.lblWarningText.Text = DecosApp.LoadString("W_" + WarningID);
				this.chkDontShowAgain.Text = DecosApp.LoadString("W_DONTSHOWAGAIN");
				// OnClientClick does not set the attribute onclick  (and causes __doPostBack to be missing) 
				// so we have to add it here manually
				this.chkDontShowAgain.Attributes["onclick"] = "WarningDontShowAgainClick(this)";
				this.btnOK.Text = OkButtonText;
                // Returning the script's result lets the client cancel the postback when the
                // function returns false.
                this.btnOK.OnClientClick = "return WarningOkClick()";
                this.btnCancel.Text = DecosApp.LoadString("EDITFORMBUTTON_CANCEL");
                this.btnCancel.OnClientClick = "return WarningCancelClick()";
            }
            catch (Exception ex)
            {
                // On failure the controls keep their markup defaults, and the error is only
                // traced.
                Trace.WriteLine(ex);
            }
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
        }
	}
}
