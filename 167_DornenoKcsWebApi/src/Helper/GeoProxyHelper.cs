/*
 * Forwards an incoming ASP.NET request to a remote geo server whose host is on an allow-list, then
 * streams the reply back to the client. The request is sent with the incoming HTTP method. A POST
 * body is passed through a GeoStreamReader, and the SourceCoordinateSystem that reader reports
 * becomes the TargetCoordinateSystem of the reader that copies the response. Two static fields
 * hold the allow-list and the logging switch; each is read from AppSettings on first use and then
 * kept. When logging is on, request and response text are also written to files in the temp
 * folder.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Configuration;
using System.Diagnostics;
using System.Web;
using System.Net.Http;

namespace Dorneno.Kcs.Web.Api.Helper
{
	public class GeoProxyHelper
	{
        private const string DEFAULTALLOWEDDOMAINS = "kaart.pdok.nl|geodata.nationaalgeoregister.nl|zaaksysteem.gemeente.example";

        /// <summary>
        /// Pipe-delimited allow-list, built once on first use and then reused; null means
        /// AppSettings has not been read yet.
        /// </summary>
        private static string m_sAllowedDomains = null;
        /// <summary>
        /// Tri-state cache for the logging switch: -1 not read yet, 0 off, 1 on.
        /// </summary>
        private static int m_iGeoProxyLogging = -1;

        private static bool IsAllowedUrl(string sUrl)
        {
            try
            {
                if (m_sAllowedDomains == null)
                {
                    string sAllowedDomains = ConfigurationManager.AppSettings["PROXYALLOWEDDOMAINS"];
                    if (sAllowedDomains == null)
                    {
                        sAllowedDomains = DEFAULTALLOWEDDOMAINS;
                    }
                    // The list is lowercased and wrapped in pipes so a lookup only matches a whole
                    // entry: "a.nl|b.nl" becomes "|a.nl|b.nl|", so host "b.nl" matches "|b.nl|"
                    // but "x.b.nl" does not.
                    m_sAllowedDomains = "|" + sAllowedDomains.Trim('|').ToLower() + "|";
                }
                // A malformed or null URL throws here; the catch below turns that into a refusal
                // (false).
                Uri uri = new Uri(sUrl);
                return m_sAllowedDomains.IndexOf("|" + uri.Host + "|") >= 0; // case sensitive matching, to lowercase for allowed domains
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            return false;
        }


        private static bool GeoProxyLogging
        {
            get
            {
                if (m_iGeoProxyLogging < 0)
                {
                    // A missing setting gives false; a value that is not a boolean throws
                    // FormatException out of this getter.
                    m_iGeoProxyLogging = Convert.ToBoolean(ConfigurationManager.AppSettings["GEOPROXYLOGGING"]) ? 1 : 0;
                }
                return m_iGeoProxyLogging > 0;
            }
        }


        /// <summary>
        /// Proxies a request to the specified geo server.
        /// </summary>
        /// <param name="sUrl">URL to forward request to; its host must be in the allowed domains (AppSettings["PROXYALLOWEDDOMAINS"])</param>
        /// <param name="systemcode">Systemcode for authentication</param>
        /// <param name="username">Username for authentication</param>
        /// <param name="pwd">Password for authentication</param>
        /// <param name="context">Context of the ASP.NET request</param>
        /// <exception cref="WebException">When there is an error while accessing the remote server.</exception>
        public static void ProcessProxyRequest(string sUrl, string systemcode, string username, string pwd, HttpContext context)
        {
            try
            {
                // A URL whose host is not allowed gets no remote call, and nothing is written to
                // the response.
                if (IsAllowedUrl(sUrl))
                {
                    HttpWebRequest request = (WebRequest.Create(sUrl) as HttpWebRequest);
                    request.KeepAlive = false;
                    // Default credentials stay set; the Basic header below is added only when
                    // system code, user name and password are all non-empty.
                    request.Credentials = CredentialCache.DefaultCredentials;
                    if (!string.IsNullOrEmpty(systemcode) && !string.IsNullOrEmpty(username) && !string.IsNullOrEmpty(pwd))
                    {
                        var sCredentials = systemcode + "\\" + username;
                        var sPwd = pwd;
                        var credentialString = string.Format("{0}:{1}", sCredentials, sPwd);
                        var basicAuth = Convert.ToBase64String(Encoding.GetEncoding(1252).GetBytes(credentialString));
                        request.Headers[HttpRequestHeader.Authorization] = "Basic " + basicAuth;
                    }

                    StringBuilder sbRequest = GeoProxyLogging ? new StringBuilder() : null;
                    DateTime dtStart = DateTime.Now;
                    // Stays -1 unless a POST body is read, so a GET hands -1 to the response
                    // reader.
                    int iSourceCoordinateSystem = -1;
                    request.Method = context.Request.RequestType;
                    if (context.Request.RequestType == "POST")
                    {
                        using (Stream stream = request.GetRequestStream())
                        {
                            using (StreamWriter wrtr = new StreamWriter(stream, Encoding.GetEncoding(1252)))
                            {
                                // The bufferless input stream is read once, as it arrives, chunk
                                // by chunk.
                                using (Stream input = context.Request.GetBufferlessInputStream())
                                {
                                    using (GeoStreamReader geoStreamReader = new GeoStreamReader(input))
                                    {
                                        string sChunk;
                                        // ReadString returns null at end of stream, which ends the
                                        // copy loop.
                                        while ((sChunk = geoStreamReader.ReadString()) != null)
                                        {
                                            wrtr.Write(sChunk);
                                            if (GeoProxyLogging)
                                            {
                                                sbRequest.Append(sChunk);
                                            }
                                        }
                                        // Read only after the whole body is consumed, so the
                                        // reader has seen the full request before the value is
                                        // taken.
                                        iSourceCoordinateSystem = geoStreamReader.SourceCoordinateSystem;
                                    }
                                }
                            }
                        }
                    }

                    StringBuilder sbResponse = GeoProxyLogging ? new StringBuilder() : null;
                    using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                    {
                        // Clearing before copying headers leaves only the remote server's headers
                        // on the outgoing response.
                        context.Response.Clear();
                        context.Response.ClearContent();
                        context.Response.ClearHeaders();

                        bool bContentLengthInHeaders = false;
                        foreach (string sHeader in response.Headers)
                        {
                            // Content-Length is skipped because the body may change length while
                            // passing through the reader; the length is recomputed below.
                            if (String.Compare(sHeader, "CONTENT-LENGTH", true) == 0)
                            {
                                // Not copied; the length is recomputed from the body written below.
                                continue;
                            }
                            // Transfer-Encoding is dropped because the body written here is not
                            // chunked and carries its own Content-Length.
                            if (String.Compare(sHeader, "Transfer-Encoding", true) != 0)
                            {
                                //Chunked encoding is only defined in HTTP1.1
                                context.Response.AppendHeader(sHeader, response.Headers[sHeader]);
                            }
                        }

                        int iContentLength = 0;
                        using (GeoStreamReader geoStreamReader = new GeoStreamReader(response.GetResponseStream()))
                        {
                            using (StreamWriter wrtr = new StreamWriter(context.Response.OutputStream, Encoding.GetEncoding(1252)))
                            {
                                // Must be set before the first ReadString so the whole response is
                                // read with the coordinate system taken from the request.
                                geoStreamReader.TargetCoordinateSystem = iSourceCoordinateSystem;
                                string sChunk;
                                while ((sChunk = geoStreamReader.ReadString()) != null)
                                {
                                    // Counting characters gives the byte count because code page
                                    // 1252 writes one byte per character.
                                    iContentLength += sChunk.Length;
                                    wrtr.Write(sChunk);
                                    if (GeoProxyLogging)
                                    {
                                        sbResponse.Append(sChunk);
                                    }
                                }
                            }
                        }

                        // Logging happens after the response body is fully copied, so both logs
                        // hold the complete text.
                        if (GeoProxyLogging)
                        {
                            GeoProxyLog("Request", dtStart, sUrl, sbRequest);
                            GeoProxyLog("Response", dtStart, sUrl, sbResponse);
                        }

                        // bContentLengthInHeaders is never set to true, so this header is added on
                        // every response.
                        if (!bContentLengthInHeaders)
                        {
                            context.Response.AppendHeader("Content-Length", iContentLength.ToString());
                        }

                        response.Close();
                        context.Response.Flush();
                        // Ends the request here so later pipeline stages add nothing to the
                        // proxied output.
                        context.ApplicationInstance.CompleteRequest();
                    }
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
                // After tracing, the exception is rethrown so the caller sees remote failures such
                // as WebException.
                throw;
            }
        }


        private static void GeoProxyLog(string sLogType, DateTime dtRequest, string sUrl, StringBuilder sbData)
        {
            try
            {
                // global log file for request-response
                string sLogPath = Path.Combine(Path.GetTempPath(), "DornenoGeoProxyLogs");
                if (!Directory.Exists(sLogPath))
                {
                    Directory.CreateDirectory(sLogPath);
                }
                // Files are named from the request start time (month, day, hour, minute, second,
                // milliseconds) plus the log type, so the request and response of one call share a
                // timestamp.
                string sLogFile = Path.Combine(sLogPath, String.Format("Geo-{0:MMddHHmmss.fff}-{1}.txt", dtRequest, sLogType));
                // Opened in append mode, so two calls starting in the same millisecond write to
                // the same file.
                using (StreamWriter sw = new StreamWriter(sLogFile, true, Encoding.GetEncoding(1252)))
                {
                    sw.WriteLine("{0} {1:yyyyMMddHHmmss.fff}: {2}", sLogType, dtRequest, sUrl);
                    sw.WriteLine(sbData.ToString());
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
        }
    }
}
