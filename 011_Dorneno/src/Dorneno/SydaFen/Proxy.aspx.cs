/*
 * Relays an authenticated GET or POST to an external URL given in the url query value and copies
 * the reply back to the caller. IsAllowedUrl admits only URLs whose host appears exactly in a
 * pipe-separated list, taken from the PROXYALLOWEDDOMAINS app setting or a built-in default.
 * ProcessProxyRequest then forwards the method and body, copies the headers and streams the body
 * in 16384-byte chunks. On failure it passes on the upstream HTTP status when there is one and
 * otherwise answers 502.
 */
using System;
using System.IO;
using System.Net;
using Dorneno.TorraDex;
using System.Diagnostics;
using System.Web;
using System.Configuration;
using static Dorneno.TorraDex.Common;

namespace Dorneno.SydaFen
{
	public class Proxy : DornenoBasePage
	{
        private const string DEFAULTALLOWEDDOMAINS = "kaart.pdok.nl|geodata.nationaalgeoregister.nl";

        /// <summary>
        /// Null until the first IsAllowedUrl call, which loads and normalizes the list once.
        /// </summary>
        private string m_sAllowedDomains;

        protected void Page_Load(object sender, EventArgs e)
		{
			// An unauthenticated request or an empty url gets an empty response, and no upstream
			// call is made.
			if (Request.IsAuthenticated)
			{
                var url = Common.GetSafeHtmlQueryString("url");
                if (!string.IsNullOrEmpty(url))
                {
                    ProcessProxyRequest(url, Response);
                }
            }
		}

        private bool IsAllowedUrl(string sUrl)
        {
            try
            {
                if (m_sAllowedDomains == null)
                {
                    m_sAllowedDomains = ConfigurationManager.AppSettings["PROXYALLOWEDDOMAINS"];
                    if (m_sAllowedDomains == null)
                    {
                        m_sAllowedDomains = DEFAULTALLOWEDDOMAINS;
                    }
                    // Converts the list to pipe-delimited lowercase so each host is matched whole.
                    // For example, "a.example|b.example|" becomes "|a.example|b.example|", and
                    // "x.a.example" is not found, because the search is for "|x.a.example|".
                    m_sAllowedDomains = (@"|" + m_sAllowedDomains.Trim(new char[] { '|' }) + @"|").ToLower();
                }
                // A relative or malformed URL throws here, and the catch returns false.
                var u = new Uri(sUrl);
                return (m_sAllowedDomains.IndexOf(@"|" + u.Host + @"|") >= 0);
            }
            catch (Exception e) { System.Diagnostics.Trace.Write(e); }
            return false;
        }
        private void ProcessProxyRequest(string sRequest, HttpResponse hr)
        {
            try
            {
                if (IsAllowedUrl(sRequest))
                {
                    var hwrRequest = WebRequest.Create(sRequest) as HttpWebRequest;
                    hwrRequest.KeepAlive = false;
                    hwrRequest.Credentials = CredentialCache.DefaultCredentials;
                    var buffer = new byte[16384];
                    // The caller's method is forwarded as is. Only POST copies a request body.
                    hwrRequest.Method = HttpContext.Current.Request.RequestType;
                    if (hwrRequest.Method == @"POST")
                    {
                        int n;
                        using (var stream = hwrRequest.GetRequestStream())
                        {
                            // Copies the incoming body in chunks the size of the 16384-byte buffer
                            // until Read returns 0.
                            while ((n = HttpContext.Current.Request.InputStream.Read(buffer, 0, 0x4000)) > 0)
                            {
                                stream.Write(buffer, 0, n);
                            }
                        }
                    }

                    using (var hwrResponse = (HttpWebResponse)hwrRequest.GetResponse())
                    {
                        var responseStream = hwrResponse.GetResponseStream();
                        hr.Clear();
                        hr.ClearContent();
                        hr.ClearHeaders();
                        bool bContentLength = false;
                        foreach (var sKey in hwrResponse.Headers)
                        {
                            if (string.Compare((string)sKey, @"CONTENT-LENGTH", true) == 0)
                            {
                                bContentLength = true;
                            }
                            // Transfer-Encoding is dropped because the response stream read below
                            // is already decoded, so the upstream value would describe an encoding
                            // the copied body no longer has.
                            if (string.Compare((string)sKey, @"Transfer-Encoding", true) != 0)
                            {
                                hr.AppendHeader((string)sKey, hwrResponse.Headers[(string)sKey]);
                            }
                        }

                        long nTotalBytes = 0;
                        int n;
                        while ((n = responseStream.Read(buffer, 0, 0x4000)) > 0)
                        {
                            nTotalBytes += n;
                            hr.OutputStream.Write(buffer, 0, n);
                        }
                        // If the upstream sent no Content-Length, one is appended with the number
                        // of bytes copied.
                        if (!bContentLength)
                        {
                            hr.AppendHeader(@"Content-Length", nTotalBytes.ToString());
                        }
                        responseStream.Close();
                        hwrResponse.Close();
                        hr.Flush();
                        HttpContext.Current.ApplicationInstance.CompleteRequest();
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
                var we = e as WebException;
                var er = (we != null) ? we.Response as HttpWebResponse : null;
                hr.Clear();
                // A WebException that carries an HTTP response passes its status through, so 404
                // stays 404. Any other failure, such as an unreachable host, becomes 502.
                hr.StatusCode = (er != null) ? (int)er.StatusCode : (int)HttpStatusCode.BadGateway;
                if (er != null)
                {
                    er.Close();
                }
            }
        }
    }
}
