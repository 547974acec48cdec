using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.TorraDex;
using static Dorneno.TorraDex.Common;
using Microsoft.Security.Application;
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Web;

namespace Dorneno.SydaFen
{
    public class SVGHandler : IHttpHandler
    {
        public void ProcessRequest(HttpContext context)
        {

            int iScriptTimeout = context.Server.ScriptTimeout;
            context.Server.ScriptTimeout = 90; //To allow a conversion that can take time before timing out: We don't want a conversion that ran for 59 sec, and then a DornenoException with "Timeout: ..." (Default is 60 sec.)
            context.Response.Clear();
            context.Response.BufferOutput = false; //preferred for streaming
            bool bSuccess = false;
            string itemKey = Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["I"]);
            int iPageNo = context.Request.QueryString["p"].ConvertNullToInt32();
            bool bUnlinkedFile = context.Request.QueryString["UnlinkedFile"].ConvertNullToBool();
            App app = Common.DornenoApp;
            string sDt = Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["dt"]);
            if (!CheckCacheState(context, app, sDt)) //if not in browser cache:
            {
                string sConvertToSvgFileName;
                bool bPageNotAvailable = false;
                using (var client = new ImageProcessingServiceClient(app))
                {
                    sConvertToSvgFileName = client.ConvertToSVG(itemKey, iPageNo, bUnlinkedFile, true);
                }
                if (sConvertToSvgFileName != null && string.Compare(sConvertToSvgFileName, "PAGE_SIZE_EXCEED", true) == 0)
                {
                    sConvertToSvgFileName = null;
                    bPageNotAvailable = true;
                }
                if (sConvertToSvgFileName != null)
                {
                    bSuccess = ProcessSvg(context, sConvertToSvgFileName);
                    if (DornenoFSO.FileExists(sConvertToSvgFileName))
                        DornenoFSO.DeleteFile(sConvertToSvgFileName);
                }
                context.Server.ScriptTimeout = iScriptTimeout;
                //f there was any error, this response should discard it and provide a second response containing only the HTML error message we provide.
                context.ClearError();

                if (!bSuccess)
                {
                    //render an error message:
                    context.Response.ContentType = "text/html";
                    string sError = @"<div style=""color: red;text-align: center;"">{0}</div>";
                    if (bPageNotAvailable)
                        context.Response.Write(string.Format(sError, app.LoadString("FILEVIEWER_NOOFPAGEEXCEEDED")));
                    else
                        context.Response.Write(string.Format(sError, app.LoadString("FILEVIEWER_UNEXPECTED_ERROR")));
                    context.Response.End();
                }
            }
        }

        private bool CheckCacheState(HttpContext context, App app, string sDt)
        {
            try
            {
                if (sDt == null || sDt.Length == 0 || !app.Config.CacheFileViewerImages)
                {
                    CommonWeb.DontCache(context.Response);
                    return false;
                }
                DateTime dt = CommonShared.ScanPageDateTimeFromQueryParam(sDt);
                if (dt != DateTime.MinValue)
                {
                    if (CommonWeb.CheckCacheState(context, dt, true, 365))
                        return true;
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return false;
        }

        /// <summary>
        /// Send the SVG's content to the client. The SVG is loaded in an <img> tag on the client.
        /// </summary>
        /// <returns>True if the SVG content was send successfully.</returns>
        private bool ProcessSvg(HttpContext context, string sFileName)
        {

            int iSize = 0;
            try
            {
                string sSvgXml = null;
                using (var sr = new StreamReader(sFileName))
                {
                    sSvgXml = sr.ReadToEnd();
                }
                if (sSvgXml != null && sSvgXml.Length > 0)
                {

                    //im4java adds an xml doctype to some of the svg files.
                    //This starts with "<?xml version="1.0" encoding="UTF-8" standalone="no"?>\n<!DOCTYPE svg PUBLIC "-//W3C//DTD SVG 20010904//EN"\n\"http://www.w3.org/TR/2001/REC-SVG-20010904/DTD/svg10.dtd\">\n"
                    //This disturbs the remaining of the file, and we need to remove it.
                    int iSvgPos = sSvgXml.IndexOf("<svg");
                    if (iSvgPos >= 0)
                    {
                        sSvgXml = DornenoGlobal.RemoveRedefinedIdInXmlString(sSvgXml);
                        sSvgXml = sSvgXml.Substring(iSvgPos);
                        sSvgXml = sSvgXml.Replace(@"<svg", @"<svg id=""scansvg""");
                        double svgscale = Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["svgscale"]).Length == 0 ? 1.0
                            : DornenoGlobal.ConvertStrToNum(DornenoGlobal.ConvertNullAndTrim(context.Request.QueryString["svgscale"]));
                        if (svgscale > 0)
                        {
                            //Trim text size:
                            int i = sSvgXml.IndexOf(@"<g transform=""scale(") + 20;
                            int iApostroph = sSvgXml.IndexOf(@")""", i);
                            if (i >= 20 && iApostroph > i)
                            {
                                StringBuilder sb = new StringBuilder(sSvgXml);
                                ReduceSvgTextSize(sb, ref sSvgXml, iApostroph);
                                sb.Remove(i, iApostroph - i);
                                sb.Insert(i, svgscale.ToString("0.#####", CultureInfo.InvariantCulture));
                                sSvgXml = sb.ToString();
                            }
                        }
                        iSize = sSvgXml.Length;
                        context.Response.ContentType = "application/xhtml+xml";
                        using (StringReader sr = new StringReader(sSvgXml))
                        {
                            int iChunkSize = Math.Min(sSvgXml.Length, 32768);
                            char[] chunk = new char[iChunkSize];
                            int c = -1;
                            do
                            {
                                c = sr.Read(chunk, 0, iChunkSize);
                                if (c > 0)
                                {
                                    context.Response.Write(chunk, 0, c);
                                    context.Response.Flush();
                                    Thread.Sleep(10);
                                }
                            }
                            while (c == iChunkSize && context.Response.IsClientConnected);
                        }
                        Trace.WriteLine("SVG: \tsucceeded \tsize: \t" + iSize.ToString(), "VERBOSE");
                        return context.Response.IsClientConnected;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                Trace.WriteLine("SVG: \tfailed \tsize: \t" + iSize.ToString(), "VERBOSE");
            }
            return false;
        }

        /// <summary>
        /// This method optimizes the size of the svg image in case:
        /// The text labels in the image contain an empty string.
        /// The polygons that define the characters tup up many empty characters 
        /// (that's because the polygons are derived from the bounding boxes of the characters rather than they are!)
        /// showing them in the same font as the application.
        /// </summary>
        /// <param name="sSvgXml">the svg xml</param>
        /// <param name="iStartPos">the start position to start searching for </param>
        private void ReduceSvgTextSize(StringBuilder sb, ref string sSvgXml, int iStartPos)
        {
            int iNumDeleted = 0;
            bool bLongText = sSvgXml.IndexOf("\r\n              <text x=\"") > 0;
            string sStarter = bLongText ? "\r\n              <text x=\"" : "<text x=\"";
            do
            {
                int iEnd = sSvgXml.IndexOf("\"> </text>", iStartPos);
                int iStart = -1;
                if (iEnd > 0)
                {
                    int istart2 = Math.Min(iEnd - 200, iStartPos);
                    while (istart2 > 0 && istart2 < iEnd)
                    {
                        istart2 = sSvgXml.IndexOf(sStarter, istart2 + sStarter.Length);
                        if (istart2 > 0 && istart2 < iEnd)
                            iStart = istart2;
                    }
                    iEnd += "\"> </text>".Length;
                }
                iStartPos = iEnd;
                if (iStart > 0)
                {
                    iStart -= iNumDeleted;
                    iEnd -= iNumDeleted;
                    int iLen = iEnd - iStart;
                    sb.Remove(iStart, iLen);
                    iNumDeleted += iLen;
                }
            } while (iStartPos > 0);
            if (bLongText)
            {
                //This piece of code reduces the size of 'useless' characters in long texts, which seams to be common in tiff written by 'Pitney Bowes'.
                //Unfortunately the .NET regex mechanism gets into trouble when working on large polygons (2 out of 20 files failed) - hence, we use string.replace for this
                sb.Replace("\r\n              <text x=\"", "\r\n<text x=\"");
                sb.Replace("\r\n          <path d=\"", "\r\n<path d=\"");
                sb.Replace("\r\n            <path d=\"", "\r\n<path d=\"");
                sb.Replace("\r\n              <path d=\"", "\r\n<path d=\"");
            }
            sb.Replace(@"<a href=""", @"<a target=""_blank"" xlink:href=""");
        }

        public bool IsReusable
        {
            get
            {
                return false; //According to most sources, this avoids everything fancy in an ashx implementing IHttpHandler hence allowing fast and robust handling
            }
        }
    }
}
