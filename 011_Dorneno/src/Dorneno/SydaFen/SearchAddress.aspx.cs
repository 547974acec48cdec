/*
 * Opens an address or phone search in a popup. Page_Init passes the Address and Type query values
 * to the search control and titles the popup according to the type.
 */
using Dorneno.TorraDex;
using static Dorneno.TorraDex.Common;
using System;

namespace Dorneno.SydaFen
{
	public class SearchAddress : DornenoBasePage
	{
        protected Dorneno.TorraDex.DornenoSearchAddressControl DornenoSearchAddressControl1;

        private string m_sType = string.Empty;
        private string m_sAddress = string.Empty;

        protected override void OnPreInit(EventArgs e)
        {
            Common.SetWaplMasterPage(this, typeof(DornenoPopupMaster));
            base.OnPreInit(e);
        }

        protected void Page_Init(object sender, EventArgs e)
		{
            m_sAddress = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment((string)Request.QueryString["Address"]);
            m_sType = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment((string)Request.QueryString["Type"]);

            // Both values are required. If either is empty, the search control is left untouched.
            if (!string.IsNullOrEmpty(m_sAddress) && !string.IsNullOrEmpty(m_sType))
            {
                DornenoSearchAddressControl1.QueryText = m_sAddress;
                DornenoSearchAddressControl1.Type = m_sType;
            }

            // PageTitle depends on m_sType, so it must be read after the query values are stored
            // above.
            DornenoCommon.SetPopupMasterPageProperties(
                (DornenoPopupMaster)Master,
                PageTitle
                );
        }

        public string PageTitle
        {
            get
            {
                // The match is case-sensitive. "NUMBER" gives "SearchPhone", but "number" or an
                // empty type falls through to "SearchAll".
                switch (m_sType)
                {
                    case @"NUMBER": return "SearchPhone";
                    case @"ADDRESS": return "SearchAddress";
                    default: return "SearchAll";
                }
            }
        }
        public string MideTecUrl
        {
            // Appends the literal "%1" placeholder to the configured short item page URL.
            get { return DornenoApp.Config.ItemPageShortUrl + @"%1"; }
        }
    }
}
