// The add-in page's language and the text it shows when the add-in is off, as JoinNowStartup (011) reads them.
using System;
using System.Web;

namespace Dorneno.Office.AddIn
{
    public partial class Config
    {
        /// <summary>The language Office opened the add-in in (query string UILanguage, as Office's DisplayLanguage), else the user's.</summary>
        public string UILanguage
        {
            get
            {
                HttpContext ctx = HttpContext.Current;
                string s = ctx == null ? null : ctx.Request.QueryString["UILanguage"];
                return String.IsNullOrEmpty(s) ? m_App.User.Language : s;
            }
        }

        /// <summary>Why the add-in's pages are off (string OFFICEADDIN_DISABLED).</summary>
        public string DisabledReason
        {
            get { return m_App.LoadString("OFFICEADDIN_DISABLED"); }
        }
    }
}
