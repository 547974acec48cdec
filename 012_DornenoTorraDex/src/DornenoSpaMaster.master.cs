/*
 * Master page for the SPA pages. On init it includes the common script and adds web fonts to the
 * head. It also keeps the page title, which the DornenoPageTitle setter builds from an optional
 * macro and writes HTML-encoded into the title literal.
 */
using System;
using System.Web.UI;
using Dorneno.EvdaBex;
using Dorneno.TorraDex;

namespace Dorneno.TorraDex {
    public partial class DornenoSpaMaster : System.Web.UI.MasterPage {
        private string m_sDornenoPageTitle = string.Empty;
        private string m_sDornenoPageTitleMacro = null;
        private string m_sHomeButtonText = "Start page";

        protected override void OnInit(EventArgs e) {
            base.OnInit(e);
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Common.js");           
            Common.AddWebFonts(hdSpaMaster);
        }

        /// <summary>
        /// Set DornenoPageTitleMacro first: with no macro the company name is filled in, otherwise
        /// "%1" is replaced by the macro.
        /// </summary>
        public string DornenoPageTitle {
            get { return m_sDornenoPageTitle; }
            set {
                string sTitle = value;
                // A null macro takes the company-name path. With a macro set, a null title stays
                // null and only "%1" occurrences are replaced.
                if (DornenoPageTitleMacro == null)
                    sTitle = Common.FillInCompanyName(value);
                else if (sTitle != null)
                    sTitle = sTitle.Replace("%1", DornenoPageTitleMacro);

                // The getter returns this unencoded form. Only the literal receives the
                // HTML-encoded text.
                m_sDornenoPageTitle = sTitle;

                string title = DornenoGlobal.HtmlEncode(sTitle);
                this.litPageTitle.Text = title;
            }
        }

        public string DornenoPageTitleMacro {
            get { return m_sDornenoPageTitleMacro; }
            set { m_sDornenoPageTitleMacro = value; }
        }

        public string HomeButtonText {
            get { return m_sHomeButtonText; }
            set { m_sHomeButtonText = value; }
        }
    }
}
