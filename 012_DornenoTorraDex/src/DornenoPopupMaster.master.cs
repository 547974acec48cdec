using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.TorraDex
{
    /// <summary>
    /// This is a master page for all of the popups to be opened in the application.
    /// </summary>
    public partial class DornenoPopupMaster : System.Web.UI.MasterPage
    {
        private string m_sDornenoPageTitle = string.Empty;
        /// <summary>
        /// Null means no macro is set; DornenoPageTitle then fills in the company name instead of
        /// replacing "%1".
        /// </summary>
        private string m_sDornenoPageTitleMacro = null;

        /// <summary>
        /// The text of the HomeButton
        /// </summary>
        private string m_sHomeButtonText = "Start page";

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // The common script and the web fonts are added for every popup page.
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Common.js");
            // Add webfont loader script
            Common.AddWebFonts(this.hdPopupMaster);
        }

        /// <summary>
        /// Gets or sets the title of the dorneno page.
        /// </summary>
        /// <value>The title of the dorneno page.</value>
        public string DornenoPageTitle
        {
            get { return m_sDornenoPageTitle; }
            set
            {
                //Because Replace() isn't called on a null object, we get an Exception
                String sTitle = value;
                // Set the macro before the title: the macro is only read when the title is
                // assigned. With a macro, "%1" in the title is replaced by it. A null title skips
                // the replace and gets an empty literal.
                if (this.DornenoPageTitleMacro == null )
                    sTitle = Common.FillInCompanyName(value);

                else if (sTitle != null)
                    sTitle = sTitle.Replace("%1", this.DornenoPageTitleMacro);

                m_sDornenoPageTitle = sTitle;
                // The stored title is kept raw; only the literal text is HTML-encoded.
                litPageTitle.Text = DornenoGlobal.HtmlEncode(sTitle);
            }
        }

        /// <summary>
        /// Gets or sets the title macro, used when it is not possible to determine the title at DornenoPageTitle time.
        /// </summary>
        /// <value>The title of the dorneno page macro.</value>
        public string DornenoPageTitleMacro
        {
            get { return m_sDornenoPageTitleMacro; }
            set { m_sDornenoPageTitleMacro = value; }
        }

        /// <summary>
        /// Gets or sets the text of the HomeButton.
        /// </summary>
        /// <value>The Text of the HomeButton.</value>
        public string HomeButtonText
        {
            get { return m_sHomeButtonText; }
            set { m_sHomeButtonText = value; }
        }
    }
}
