/*
 * Builds the toolbar for the full-text page. Page_PreInit registers the shared client scripts, and
 * Page_Init then wires the menu-click handler and adds the buttons in order: Search, a separator,
 * Settings and Help. It then applies an optional Language query value and marks Search as the
 * selected button. A click on the Search menu item reopens FullText.aspx, while the Favorites and
 * Settings items do nothing here.
 */
namespace MideTec
{
    using Dorneno.EvdaBex;
    using Dorneno.TorraDex;
    using static Dorneno.TorraDex.Common;
    using Microsoft.Security.Application;
    using System;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    
    public partial class FullText : DornenoBasePage
    {
        public String MideTecUrl()
        {
            return Common.MideTecURL;
        }

        public FullText()
        {
        }

        // SydaFen/FullText.aspx
        protected global::System.Web.UI.HtmlControls.HtmlForm TreeMenuForm;
        
        // SydaFen/FullText.aspx
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl TreeMenuHeader;
        
        // SydaFen/FullText.aspx
        protected global::System.Web.UI.WebControls.HyperLink hlHomePage;
        
        // SydaFen/FullText.aspx
        protected global::Dorneno.TorraDex.DornenoButtonBar dbb;

        protected void Page_PreInit(Object sender, EventArgs e)
        {
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.Event.js");
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            // Any exception ends the setup at that point and is swallowed, so the page still
            // renders with the buttons added up to the failure.
            try
            {
                // Menu clicks from the button bar are routed to DornenoButtonBar_ButtonMenuClick,
                // whose switch acts on the item value.
                this.dbb.ButtonMenuClick += this.DornenoButtonBar_ButtonMenuClick;

                // Button toevoegen die naar de portal pagina gaat
                this.dbb.AddButton(DornenoApp.LoadString("EDITFORMBUTTON_SEARCH"), "Search", "~/images/btn_search.gif", false, null, "document.location.replace('TreeMenu.aspx');return false;", true, false);
                this.dbb.AddSeparator();


                // The Settings button reads the D5SessionId cookie, and a missing cookie makes
                // Value throw. This inner catch leaves only that button out, so Help and the
                // language step still run.
                try
                {
                    // The session id and the assembled URL are JS-encoded as quoted literals
                    // before they are put into the showwebsettings call.
                    this.dbb.AddButton((string)GetGlobalResourceObject("SydaFen", "SettingsButtonText"), "Settings", "~/images/btn_settings.gif", false, null, "return showwebsettings(" + Dorneno.EvdaBex.DornenoGlobal.JSEncodeQuoted(Request.Cookies["D5SessionId"].Value) + "," + Dorneno.EvdaBex.DornenoGlobal.JSEncodeQuoted(Dorneno.EvdaBex.DornenoGlobal.AssembleURL(Common.MideTecURL, string.Empty)) + ")", true, false);
                }
                catch
                {
                    // Overslaan
                }

                this.dbb.AddButton(DornenoApp.LoadString("EDITFORMBUTTON_HELP"), "Help", "~/images/btn_help.gif", false, null, CommonShared.ShowHelpClientScript, true, false);

                var sLanguage = Request.QueryString["Language"];

                // The language is only set when the query value is present and non-empty, and it
                // is upper-cased, so "nl" becomes "NL".
                if (String.IsNullOrEmpty(sLanguage) == false)
                    Language = sLanguage.ToUpper();

                dbb.SetButtonSelected("x", "Search"); // Op de rest.aspx en fulltext.aspx moet de search knop zijn ingeschakeld.
            }
            catch
            {
                // Silently catch some exception
            }
        }

        private string m_sParentKey = String.Empty;
        private string m_sChildType = String.Empty;

        private void DornenoButtonBar_ButtonMenuClick(object sender, MenuEventArgs e)
        {
            switch (e.Item.Value)
            {
                case "Favorites":
                    break;
                case "Search":
                    // Search opens FullText.aspx under the FullText name, with an empty third
                    // argument and false as the last one.
                    Common.OpenHyperlink("FullText.aspx", "FullText",string.Empty,false);
                    break;
                case "Settings":
                    break;
            }
        }
    }
}
