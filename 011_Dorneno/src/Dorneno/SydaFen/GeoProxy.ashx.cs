/*
 * Relays map and feature requests from the browser to an external server named by the url query
 * value, but only for hosts on an allow-list. For POSTs the body is read first, Web Mercator
 * coordinates in it are reprojected by TransformBBOX, and a WFS POST may be turned into a GET by
 * ToWfsGet. ProcessProxyRequest then sends the request, streams the answer through GeoStreamReader
 * into the response, and repeats with a higher start index while the reader reports more pages.
 * Optional logging writes request and response text to files in the temp folder.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using System.Text;
using System.Net;
using System.Xml;
using Dorneno.Geo;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using System.Configuration;

namespace Dorneno.SydaFen
{
	public class GeoProxy : System.Web.IHttpHandler
	{
    /// <summary>
    /// Pipe-separated host list used only when the PROXYALLOWEDDOMAINS app setting is absent.
    /// </summary>
    private const string DEFAULTALLOWEDDOMAINS = "kaart.pdok.nl|service.pdok.nl|geodata.nationaalgeoregister.nl|casesystem.customer.example";

    #region IHttpHandler Members

    /// <summary>
    /// -1 means the GEOPROXYLOGGING setting has not been read yet; 0 and 1 cache its value.
    /// </summary>
    private int m_iGeoProxyLogging = -1;
    /// <summary>
    /// Built on first use by IsAllowedUrl as a '|'-framed host list; because IsReusable is false it
    /// lives for one request.
    /// </summary>
    private string m_sAllowedDomains ;
    private App m_App;
    /// <summary>
    /// Opening of the GetFeature element, after which TransformWfsRequest inserts the startIndex
    /// attribute.
    /// </summary>
    const string WFSGETFEATURE = "<wfs:GetFeature ";

		public void ProcessRequest(HttpContext context)
		{
			string sUrl = context.Request.QueryString["url"];
			if(!string.IsNullOrEmpty(sUrl))
				ProcessProxyRequest(sUrl, context);

		}

    private App GetDornenoApp(HttpContext context)
    {
      // A failed lookup is traced and leaves m_App null, so the next call tries again, and an
      // allow-list built meanwhile lacks the user-defined WFS domains.
      if (m_App == null)
      {
        try
        {
          m_App = CommonWeb.GetDornenoApp(context);
        }
        catch (Exception ex)
        {
          System.Diagnostics.Trace.Write(ex);
        }
      }

      return m_App;
    }

    private bool IsAllowedUrl(App app, string sUrl)
    {
      try
      {
        if (!string.IsNullOrEmpty(sUrl))
        {
          if (m_sAllowedDomains == null)
          {
            m_sAllowedDomains = ConfigurationManager.AppSettings["PROXYALLOWEDDOMAINS"];
            if (m_sAllowedDomains == null)
              m_sAllowedDomains = DEFAULTALLOWEDDOMAINS;

            // Framing every entry with '|' makes the search below match whole host names only: in
            // "|a.nl|b.nl|" the host b.nl matches but x.b.nl does not. Two fixed hosts are always
            // appended after the configured list.
            m_sAllowedDomains = "|" + m_sAllowedDomains.Trim('|').ToLower() + "|maps.googleapis.com|nominatim.openstreetmap.org|";
            if (app != null)
              m_sAllowedDomains += MapLayer.UserDefinedWfsServiceDomains(app) + "|";
          }

          // A URL that Uri cannot parse throws; this is traced and counts as not allowed.
          Uri oUri = new Uri(sUrl);
          return m_sAllowedDomains.IndexOf("|" + oUri.Host + "|", StringComparison.InvariantCultureIgnoreCase) >= 0;
        }
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.Write(ex);
      }

      return false;
    }

    private bool NeedsBasicAuthentication(App app, string sUrl, out string sUserId, out string sUserPwd)
    {
      return MapLayer.NeedsBasicAuthentication(app, sUrl, out sUserId, out sUserPwd);
    }

    private bool GeoProxyLogging
    {
      get
      {
        if (m_iGeoProxyLogging < 0)
          m_iGeoProxyLogging = DornenoGlobal.ConvertNullToBool(ConfigurationManager.AppSettings["GEOPROXYLOGGING"]) ? 1 : 0;

        return m_iGeoProxyLogging > 0;
      }
    }

    private void ProcessProxyRequest(string sUrl, HttpContext context)
    {
      StringBuilder sbRequest = new StringBuilder();
      DateTime dtRequest = DateTime.Now;
      // The response copy is only kept when logging is on; the appends below are guarded by the
      // same setting.
      StringBuilder sbResponse = GeoProxyLogging ? new StringBuilder() : null;

      // transform wfs 1.1 url to wfs 2.0 url
      if(sUrl.StartsWith("https://geodata.nationaalgeoregister.nl/bag/wfs/v1_1"))
        sUrl = "https://service.pdok.nl/lv/bag/wfs/v2_0" + sUrl.Substring("https://geodata.nationaalgeoregister.nl/bag/wfs/v1_1".Length);

      // known server compatibility issues
      if (sUrl.StartsWith("https://geodata.nationaalgeoregister.nl/bag/wfs"))
        sUrl = "https://service.pdok.nl/lv/bag/wfs/v2_0" + sUrl.Substring("https://geodata.nationaalgeoregister.nl/bag/wfs".Length);

      DornenoGlobal.EnsureSecurityProtocol();
      try
      {
        App app = GetDornenoApp(context);
        if (IsAllowedUrl(app, sUrl))
        {
          int iStartIndex = 0;
          int numCoordinateSystem = -1;
          bool bNeedsPaging = false;
          string sGetWFS = null;

          // Only POST bodies are read and rewritten; other methods pass through with just their
          // URL.
          if(context.Request.RequestType == "POST")
          {
            string sGetBBox = null;
            using (System.IO.Stream strm = context.Request.GetBufferlessInputStream())
            using (GeoStreamReader reader = new GeoStreamReader(strm))
            {
              string sChunk;
              while ((sChunk = reader.ReadString()) != null)
                sbRequest.Append(sChunk);

              numCoordinateSystem = reader.SourceCoordinateSystem;
              // Only the two Web Mercator variants are reprojected; any other source system leaves
              // the body as read.
              if (numCoordinateSystem == (int)EPSG.WebMercatorWKID || numCoordinateSystem == (int)EPSG.WebMercatorWKID_Google)
              {
                if(!TransformBBOX(sbRequest, (EPSG)numCoordinateSystem, sUrl, out sGetBBox))
                {
                  // A rejected bounding box ends the request with no body. The return sits inside
                  // the try, so the finally block still runs, logging the request a second time
                  // and calling CompleteRequest again.
                  context.ApplicationInstance.CompleteRequest();
                  if (GeoProxyLogging)
                    GeoProxyLog("Blocked", dtRequest, sUrl, sbRequest);
                  return;
                }
              }
            }

            // A null result keeps the client's method and forwards the body, which ToWfsGet may
            // have reserialized; a non-null result replaces the URL and is sent as a GET.
            sGetWFS = ToWfsGet(sbRequest, sUrl, sGetBBox);
          }

          do
          {
            // Each page of a GET-converted request appends its start index, e.g.
            // "...&bbox=1,2,3,4&startindex=0" first and "...&startindex=1000" after a page of
            // 1000.
            if(sGetWFS != null)
              sUrl = sGetWFS + "&startindex=" + iStartIndex.ToString();

            HttpWebRequest hwr = HttpWebRequest.Create(sUrl) as HttpWebRequest;
            hwr.KeepAlive = false;
            hwr.Credentials = CredentialCache.DefaultCredentials;

            string sUserId, sUserPwd;
            if (NeedsBasicAuthentication(app, sUrl, out sUserId, out sUserPwd))
            {
              string sCombinedCreds = string.Format("{0}:{1}", sUserId, sUserPwd);
              // The header value is user:password encoded in code page 1252 and then Base64, as
              // HTTP basic authentication expects.
              string sEncodedCreds = Convert.ToBase64String(Encoding.GetEncoding(1252).GetBytes(sCombinedCreds));
              hwr.Headers[HttpRequestHeader.Authorization] = "Basic " + sEncodedCreds;
            }

            DornenoGMap.CopyUserRequestHeaders(context, hwr);
            if (sGetWFS != null)
              hwr.Method = "GET";
            else
            {
              hwr.Method = context.Request.RequestType;
              if (context.Request.RequestType == "POST")
              {
                using(System.IO.Stream strm = hwr.GetRequestStream())
                using (System.IO.StreamWriter writer = new System.IO.StreamWriter(strm, Encoding.GetEncoding(1252)))
                {
                  // On later pages the posted XML gets a startIndex attribute; the first page, at
                  // index 0, is sent unchanged.
                  string sRequest = TransformWfsRequest(sbRequest, sUrl, iStartIndex);
                  writer.Write(sRequest);
                }
              }                
            }

            if (iStartIndex > 0 && sbResponse != null)
              sbResponse.AppendLine();

            using (HttpWebResponse hwsr = (HttpWebResponse)hwr.GetResponse())
            {
              // Headers are cleared and copied only for the first page, since later pages append
              // to the same response. Transfer-Encoding and Content-Length are skipped because the
              // written body is transformed and may join several upstream pages, so the upstream
              // length would not fit it.
              if (iStartIndex == 0)
              {
                context.Response.Clear();
                context.Response.ClearContent();
                context.Response.ClearHeaders();

                foreach (string sHeader in hwsr.Headers)
                  if (string.Compare(sHeader, "Transfer-Encoding", true) != 0 && string.Compare(sHeader, "Content-Length", true) != 0)
                    context.Response.AppendHeader(sHeader, hwsr.Headers[sHeader]);
              }

              using (GeoStreamReader reader = new GeoStreamReader(hwsr.GetResponseStream(), sUrl, iStartIndex))
              using (System.IO.StreamWriter writer = new System.IO.StreamWriter(context.Response.OutputStream, Encoding.GetEncoding(1252)))
              {
                // Wfs2to1 is set only when the request was turned into a GET;
                // TargetCoordinateSystem is the system found in the POST body, or -1 for other
                // methods.
                reader.Wfs2to1 = sGetWFS != null;
                reader.TargetCoordinateSystem = numCoordinateSystem;

                string sChunk;
                while ((sChunk = reader.ReadString()) != null)
                {
                  writer.Write(sChunk);
                  if (GeoProxyLogging)
                    sbResponse.Append(sChunk);
                }

                // Paging continues while the reader reports more data, advancing by the count it
                // returned; e.g. two pages of 1000 lead to a third request at start index 2000.
                bNeedsPaging = reader.NeedsPaging;
                if(bNeedsPaging)
                  iStartIndex += reader.NumberReturned;
              }
            }

          } while (bNeedsPaging) ;
        }
      }
      catch (Exception ex)
      {
        // Errors are traced and added to the log text; whatever was already written stays in the
        // response.
        System.Diagnostics.Trace.Write(ex);
        if (sbResponse != null)
        {
          sbResponse.AppendLine(ex.Message);
          if (ex.InnerException != null && ex.InnerException.Message != null)
            sbResponse.AppendLine(ex.InnerException.Message);
        }
      }
      finally
      {
        if (GeoProxyLogging)
        {
          GeoProxyLog("Request", dtRequest, sUrl, sbRequest);
          GeoProxyLog("Response", dtRequest, sUrl, sbResponse);
        }

        // Runs after success, failure or the blocked return.
        context.ApplicationInstance.CompleteRequest();
      }
    }

    /// <summary>
    /// Copies four browser headers to the outgoing request, skipping empty values; Content-Type,
    /// Accept and User-Agent go through their properties because HttpWebRequest does not allow
    /// setting them through Headers.
    /// </summary>
    private static void CopyUserRequestHeaders(HttpContext context, HttpWebRequest hwr)
    {
      foreach (string sKey in context.Request.Headers.AllKeys)
      {
        string sValue = context.Request.Headers[sKey];
        if (!string.IsNullOrEmpty(sValue))
        {
          switch (sKey)
          {
            case "Content-Type":
              hwr.ContentType = sValue;
              break;
            case "Accept":
              hwr.Accept = sValue;
              break;
            case "User-Agent":
              hwr.UserAgent = sValue;
              break;
            case "Accept-Language":
              hwr.Headers.Add(sKey, sValue);
              break;
          }
        }
      }
    }

    /// <summary>
    /// Transforms WFS POST request to a single WFS GET at EPSG:28992
    /// </summary>
    private string ToWfsGet(StringBuilder sbRequest, string sUrl, string sGetBBox)
    {
      string sGetWFS = null;
      // Only URLs ending in /wfs on geodata.nationaalgeoregister.nl qualify; for all others this
      // returns null with the body untouched.
      if (sUrl.EndsWith("/wfs") && sUrl.Contains("geodata.nationaalgeoregister.nl"))
      {
        XmlDocument dummy = new XmlDocument();
        // A null resolver keeps LoadXml from fetching external DTDs or entities.
        dummy.XmlResolver = null;

        // necessary because XmlDocument doesn't handle ':' well
        // (batch) replace ':' with '_'
        sbRequest.Replace("wfs:Query", "wfs_Query");
        // When TransformBBOX has already supplied the box, the coordinates element is neither
        // renamed nor searched.
        if (sGetBBox == null)
          sbRequest.Replace("gml:coordinates", "gml_coordinates");

        dummy.LoadXml(sbRequest.ToString());

        // get (single typename and) BBOX values
        XmlNode node = dummy.SelectSingleNode("//wfs_Query");
        if (node != null)
        {
          XmlAttribute xmlAtt = node.Attributes["typeName"];
          if (xmlAtt != null)
          {
            if (sGetBBox == null)
            {
              // The path starts at the document root, so it finds the first coordinates element
              // anywhere, not only inside the query.
              node = node.SelectSingleNode("//gml_coordinates");         
              if (node != null)
                sGetBBox = node.InnerText.Replace(' ', ',');
            }

            // Both a typeName and a box are needed; e.g. typeName t with coordinates "1 2 3 4"
            // gives "...?service=WFS&version=2.0.0&request=GetFeature&typeName=t&bbox=1,2,3,4".
            if (sGetBBox != null)
            {
              // rebuild GET WFS request to geodata.nationaalgeoregister.nl
              sGetWFS = string.Format("{0}?service=WFS&version=2.0.0&request=GetFeature&typeName={1}&bbox={2}", sUrl, xmlAtt.Value, sGetBBox);
            }
          }
        }

        // The body is replaced by the reserialized document even when no GET was formed, and then
        // the renamed tags are restored.
        sbRequest.Length = 0;
        sbRequest.Append(dummy.OuterXml);

        // restore ':'
        sbRequest.Replace("gml_coordinates", "gml:coordinates");
        sbRequest.Replace("wfs_Query", "wfs:Query");
      }
      return sGetWFS;
    }

    private string TransformWfsRequest(StringBuilder sbRequest, string sUrl, int iStartIndex)
    {
      string sRequest = sbRequest.ToString();

      if (iStartIndex > 0)
      {
        // add startIndex
        sRequest = sRequest.Replace(WFSGETFEATURE, WFSGETFEATURE + string.Format("startIndex=\"{0}\" ", iStartIndex));
      }

      return sRequest;
    }

    private bool TransformBBOX(StringBuilder sbRequest, EPSG iFromCS, string sUrl, out string sGetBBox)
    {
      sGetBBox = null;
      try
      {
        // Target URLs containing nationaalgeoregister.nl get ReCRSRD; every other target gets
        // WGS84.
        bool bToReCRSRD = sUrl.IndexOf("nationaalgeoregister.nl", StringComparison.InvariantCultureIgnoreCase) >= 0;
        string sFromCS = ((int)iFromCS).ToString();
        EPSG iTargetCS = bToReCRSRD ? EPSG.ReCRSRD : EPSG.WGS84;
        string sTargetCS = ((int)iTargetCS).ToString();

        // transform all occurrences (SLDs possibly contain multiple)
        sbRequest.Replace("EPSG:" + sFromCS, "EPSG:" + (sTargetCS));
        sbRequest.Replace("epsg.xml#" + sFromCS, "epsg.xml#" + sTargetCS);

        // necessary because XmlDocument doesn't handle ':' well
        // (batch) replace ':' with '_'
        sbRequest.Replace("gml:coordinates", "gml_coordinates");

        XmlDocument dummy = new XmlDocument();
        dummy.XmlResolver = null;
        dummy.LoadXml(sbRequest.ToString());

        // transform BBOX values, we're assuming the names are the same for POST (SLD) and GET (WMS) request
        XmlNodeList nodes = dummy.SelectNodes("//gml_coordinates");
        // Counts coordinate elements that pass the bounds checks below; zero valid elements blocks
        // the request.
        int validCoordinatesCount = 0;
        foreach (XmlNode node in nodes)
        {
          double[] ptLL = GeoCommon.ParseCoordinatesList(node.InnerText, 0);
          if (ptLL.Length >= 2)
          {
            // A list that cannot be converted to longitude/latitude blocks the whole request.
            if (!GeoCommon.ToLongLat(ptLL, iFromCS))
              return false;

            if (bToReCRSRD)
            {
              // lon/lat (as opposed to WFS lat/lon
              if (ptLL.Length < 4)
              {
                // POINT
                if (GeoCommon.PointInBBox(ptLL, GeoCommon.MaxRDWGS84BBox))
                  validCoordinatesCount++;
              }
              else if (ptLL.Length == 4)
              {
                // BBOX
                ptLL = GeoCommon.IntersectBBoxWithRD(ptLL);
                // A box that IntersectBBoxWithRD rejects blocks the whole request; otherwise the
                // clipped box is used from here on.
                if (ptLL == null)
                  return false;

                validCoordinatesCount++;
              }
            }
            else
              validCoordinatesCount++;

            // For WGS84 targets the longitude/latitude values are already final.
            if (bToReCRSRD)
              GeoCommon.FromLongLat(ptLL, iTargetCS);

            // BBOX as a set of comma seperated values (for WFS GET)
            sGetBBox = GeoCommon.FormatCoordinatesList(ptLL);

            // The element keeps the space-separated form while sGetBBox gets commas; with several
            // elements the last one wins.
            node.InnerText = sGetBBox;
            sGetBBox = sGetBBox.Replace(' ', ',');
          }
        }

        // only block is some filtering applied to geo.o.n.n.l, but has BBOX outside RD bounds
        if (nodes.Count > 0 && validCoordinatesCount == 0)
          return false;

        // The changed document is reserialized and the renamed tag restored, so the forwarded body
        // keeps its original element names.
        sbRequest.Length = 0;
        sbRequest.Append(dummy.OuterXml);

        // restore ':'
        sbRequest.Replace("gml_coordinates", "gml:coordinates");

        return true;
      }
      catch (Exception ex)
      {
        // Any exception, such as a body that is not XML, makes this return false, so the request
        // is blocked.
        System.Diagnostics.Trace.Write(ex);
      }
      return false;
    }

    private void GeoProxyLog(string sLogType, DateTime dtRequest, string sUrl, StringBuilder sbData)
    {
      try
      {
        // Each call writes one file named from the request time to the millisecond and the log
        // type, appending if it exists, in a DornenoGeoProxyLogs folder under the temp path.
        string sDir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "DornenoGeoProxyLogs");
        if (!System.IO.Directory.Exists(sDir))
          System.IO.Directory.CreateDirectory(sDir);

        using (System.IO.StreamWriter sw = new System.IO.StreamWriter(
                                             System.IO.Path.Combine(sDir, string.Format("Geo-{0:MMddHHmmss.fff}-{1}.txt", dtRequest, sLogType)),
                                                                    true, Encoding.GetEncoding(1252)))
        {
          sw.WriteLine("{0} {1:yyyyMMddHHmmss.fff}: {2}", sLogType, dtRequest, sUrl);
          sw.WriteLine(sbData.ToString());
        }
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.Write(ex);
      }
    }

		/// <summary>
		/// False makes ASP.NET create a new handler per request, so the cached fields above hold
		/// for one request only.
		/// </summary>
		public bool IsReusable
		{
			get
			{
				return false;
			}
		}

		#endregion
	}
}
