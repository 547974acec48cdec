namespace Dorneno.SydaFen
{
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using Dorneno.EvdaBex;
    using Dorneno.TorraDex;

	/// <summary>
	/// Shows a WebDAV document link in an iframe, but only after it passes IsAllowedWebDavUrl.
	/// </summary>
	public class ddc : Page
    {
        protected HtmlIframe ifrDdc;

        protected void Page_Load(object sender, EventArgs e)
        {
			try
			{
                string sU = Request.QueryString["u"];
                // A missing "u" parameter throws here and is only traced, so the frame stays
                // empty.
                if (sU.StartsWith("javascript:OpenFileUsingWebDAV("))
                { // Strip off any Javascript syntax
                    const string PREFIX = "javascript:OpenFileUsingWebDAV(";
                    // The +1 also skips the first character after the bracket, expected to be the
                    // opening quote.
                    int iPos = PREFIX.Length + 1;
                    for (; iPos < sU.Length && !char.IsLetter(sU[iPos]); ++iPos)
                    { } // Skip any leading quote and/or space
                    sU = sU.Substring(iPos);
                    int iEnd = sU.Length;
                    for (; iEnd > 0 && !char.IsLetter(sU[iEnd - 1]); --iEnd)
                    { } // Skip any trailing quote, other bracket, space or semicolon
                    // If no letter remains, the text after the prefix is kept unchanged.
                    if (iEnd > 0)
                        sU = sU.Substring(0, iEnd);
                }

                if (IsAllowedWebDavUrl(sU))
                    ifrDdc.Attributes.Add("src", HttpUtility.HtmlAttributeEncode(sU));
            }
			catch (Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}
        }

        private bool IsAllowedWebDavUrl(string sUrl)
        {
            if (!string.IsNullOrEmpty(sUrl)
                    && sUrl.IndexOf("/dav/", StringComparison.InvariantCultureIgnoreCase) > 0)
            { // Minimize trust in input parameters
                // The encoded form of "|u|" means the link is URL-encoded, so it is decoded before
                // the prefix search.
                if (sUrl.IndexOf("%7Cu%7C") > 0)
                    sUrl = HttpUtility.UrlDecode(sUrl);

                int iPos = sUrl.IndexOf(':');
                // Leaves room to read the whole seven-character marker after the first colon.
                if (iPos > 0 && iPos < sUrl.Length - ":ofe|u|".Length)
                { // Possible URL prefix in query parameter; no check on hostname, because we will rely on user authentication and access rights within webdav server
                    string sUrlPrefix = sUrl.Substring(iPos, ":ofe|u|".Length);
                    if (sUrlPrefix == ":ofe|u|" || sUrlPrefix == ":ofv|u|")
                    {
                        sUrl = sUrl.Substring(iPos + sUrlPrefix.Length);
                        // Only the part after the marker is compared, so it must start with this
                        // site's Dav/ address.
                        return sUrl.StartsWith(DornenoGlobal.AssembleURL(CommonShared.DornenoApp.Config.AspxSite, "Dav/"), StringComparison.InvariantCultureIgnoreCase);
                    }
                }
            }

            return false;
        }
    }
}
