/*
 * Serves an HTTP Web Feature Service endpoint that returns capabilities, feature type schemas and
 * point features for case folders as XML. ProcessRequest resolves the application, authenticates
 * the caller through the login session or a Basic header checked against a connect system, then
 * sets up compression and passes control to CreateResponse. CreateResponse reads the operation
 * from the parameters that GetRequestParams collected from the query string or the POST body.
 * Feature types are taken from the books under a configured root book, and each may be filtered
 * through the connect system's entity definitions. Per-request state lives in instance fields, so
 * GetDornenoApp and GetRequestParams must run before any operation method.
 */
using System;
using System.IO;
using System.Xml;
using System.IO.Compression;
using System.Text;
using System.Globalization;
using System.Web;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;
using VelviVia.Mapping;

namespace Dorneno.Geo
{
  /// <summary>
  /// Because IsReusable returns false, ASP.NET creates a fresh handler for each request, so the
  /// instance fields and memo dictionaries below last for one request only.
  /// </summary>
  public class WFSHandler : IHttpHandler
  {
    /// <summary>
    /// Chunk size in bytes for reading a POST body in GetRequestParams.
    /// </summary>
    private const int BUFFERSIZE = 16384;
    /// <summary>
    /// Feature types with at most this many matching folders skip the surface check in
    /// BBoxSurfaceTooLarge.
    /// </summary>
    private const int UNLIMITEDBBOXFEATURECOUNT = 4096;
    /// <summary>
    /// Prefix that turns a book key into a feature type name, and that is stripped again to recover
    /// the book key.
    /// </summary>
    private const string CASETYPEPREFIX = "CT.";
    /// <summary>
    /// Prefix that turns an item key into a feature id.
    /// </summary>
    private const string CASEPREFIX = "C.";
    /// <summary>
    /// Item type of the features, used in the query filter, in hit counts and in the count SQL.
    /// </summary>
    private const string FEATUREITEMTYPE = "FOLDER";
    /// <summary>
    /// Fixed width limit for an RD box, applied in GetFeature only when no typeName narrows the
    /// query.
    /// </summary>
    private const int BBOX_MAX_DX = 18000;
    private const int BBOX_MAX_DY = 10000;
    private const double BBOX_MIN_SURFACE_CHECK = 1800000.0; // 1800000 = 1000 * 1800 square meters
    /// <summary>
    /// Upper bound on the features written by one GetFeature response; it also caps the
    /// StringBuilder capacity estimate.
    /// </summary>
    private const int MAXFEATURES = 1000;
    private const double BBOX_MAX_DLNG = 0.052627; // approximation of 1000 * BBOX_MAX_DX meters
    private const double BBOX_MAX_DLAT = 0.017964; // approximation of 1000 * BBOX_MAX_DY meters

    /// <summary>
    /// Well-known EPSG code for the Dutch RD New grid, and the default when srsName is missing.
    /// </summary>
    private const int EPSG_RD = 28992;
    /// <summary>
    /// Well-known EPSG code for WGS 84 latitude/longitude.
    /// </summary>
    private const int EPSG_LATLONG = 4326;

    /// <summary>
    /// Set by GetWFSVersion only after authorization succeeds; until then it holds the enum
    /// default, and ErrorResponse and the templates read it.
    /// </summary>
    private WFSVersion Version;
    /// <summary>
    /// Memo of book key to book name used by GetBookName, so each parent book is looked up once per
    /// request.
    /// </summary>
    private Dictionary<string, string> m_dsBookNames = new Dictionary<string, string>();
    /// <summary>
    /// Operation parameters filled by GetRequestParams; the operation methods read them.
    /// </summary>
    Dictionary<WFSReqParam, string> RequestParams;
    /// <summary>
    /// Memo of upper-cased book key to the FeatureAllowed result.
    /// </summary>
    private Dictionary<string, bool> m_dicBooksAllowed = new Dictionary<string, bool>();
    private DornenoApp.App m_App;
    /// <summary>
    /// Stays null for users who are already logged in; it is set only by Basic authentication, and
    /// FeatureAllowed then filters nothing.
    /// </summary>
    private VelviVia.Mapping.ConnectSystem m_ConnectSystem = null;

    public bool IsReusable
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Entry point: returns 404 when the app is missing or the folder map is off, and otherwise
    /// authorizes and then writes the WFS response. Any exception is only traced.
    /// </summary>
    public void ProcessRequest(HttpContext context)
    {
      try
      {
        DornenoApp.App app = GetDornenoApp(context);
        if (app == null || !app.Config.ShowFolderMap)
        {
          context.Response.StatusCode = 404;
        }
        else
        {
          if (app.Config.GeoWfsServiceLogging)
            Trace.WriteLine("WFS: " + context.Request.RawUrl);
          RequestParams = GetRequestParams(context);
          string sAuthorizationHeader = null;
          // A caller logged in through the normal session is accepted without a connect system
          // check.
          bool bAuthorized = context.User.Identity.IsAuthenticated;
          if (!bAuthorized)
          {
            sAuthorizationHeader = context.Request.Headers["Authorization"];
            if (sAuthorizationHeader != null && sAuthorizationHeader.StartsWith("Basic "))
            {
              try
              {
                // Extract system (or usersystem) and user name from authorization header
                // Curl example: curl -u <sUserSystemName>\<sUserName>:0=<sUserEncryptedPassword> GET http://server.example/WFS.aspx?request=GetCapabilities
                string sCredentials = Encoding.GetEncoding(1252).GetString(Convert.FromBase64String(sAuthorizationHeader.Substring("Basic ".Length)));
                int i = sCredentials.IndexOf(':');
                // Both parts must be non-empty. For "SYS\bob:x", i=7 and Length-1=9, so the check
                // passes; for "SYS\bob:" it fails.
                if (i > 0 && i < sCredentials.Length - 1)
                {
                  string sUserSystemAndUser = sCredentials.Substring(0, i);
                  string sEncryptedPassword = sCredentials.Substring(i + 1);
                  if (m_ConnectSystem == null)
                    m_ConnectSystem = new ConnectSystem(app);
                  string sSystemCode, sUserName;
                  m_ConnectSystem.SplitSystemAndUserName(sUserSystemAndUser, out sSystemCode, out sUserName, false);
                  if (!string.IsNullOrEmpty(sSystemCode))
                  {
                    m_ConnectSystem = ConnectSystem.GetSystemByCode(app, sSystemCode);
                    bAuthorized = m_ConnectSystem.ValidateSystem(sSystemCode, sEncryptedPassword, sUserName);
                    if (app.Config.GeoWfsServiceLogging)
                    {
                      Trace.WriteLine(string.Format("WFS: Connect system {0} user {1} validated: {2}", sSystemCode, sUserName, bAuthorized));
                      if (!bAuthorized)
                        Trace.WriteLine("WFS: authorization header rejected");
                    }
                    if (bAuthorized)
                      CheckOutdatedCache(app); // Do NOT call this method if bAuthorized==false
                  }
                }
              }
              catch (Exception ex)
              {
                Trace.Write(ex);
              }
            }
            else if (app.Config.GeoWfsServiceLogging)
            {
              if (sAuthorizationHeader == null)
                Trace.WriteLine("WFS: No authorization header");
              else
                Trace.WriteLine("WFS: Unexpected authorization header");
            }
          }
          if (bAuthorized)
          {
            // Version is read before compression and before any output, because every template and
            // error body depends on it.
            Version = GetWFSVersion();
            // Installs the compression filter before CreateResponse writes anything, so the whole
            // body goes through it.
            GZipEncodePage(context);
            CreateResponse(context); // Create actual XML response
            context.Response.Flush();
          }
          else
          {
            // User not authorized, so prepare response
            context.Response.ClearContent();
            // No header at all gets a 401 challenge that asks for Basic credentials; a header that
            // was present but rejected gets 403.
            if (sAuthorizationHeader == null)
            {
              context.Response.StatusCode = 401;
              // Keeps forms authentication from turning the 401 into a redirect to a login page.
              context.Response.SuppressFormsAuthenticationRedirect = true;
              context.Response.AddHeader("WWW-Authenticate", "Basic");
            }
            else
              context.Response.StatusCode = 403;
            context.Response.End();
            context.ApplicationInstance.CompleteRequest();
          }
        }
        context.ApplicationInstance.CompleteRequest();
      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }
    }

    private int m_iEntityDefinitions = -1;

    // If Entity Definitions are created, modified or published, clear cache
    private void CheckOutdatedCache(DornenoApp.App app)
    {
      try
      {
        string sCacheVar = "WFSED." + m_ConnectSystem.SystemKey;
        string sCount = app.Cache.ExpiringCache[sCacheVar] as string;
        if (sCount != null)
          m_iEntityDefinitions = DornenoGlobal.ConvertNullToInt32(sCount);
        else
        {
          // Stays 0 if the query returns no row; in that case nothing is cached, so the next
          // request queries again.
          m_iEntityDefinitions = 0;
          DataRow drow = app.DataConn.SqlFirstRow(string.Format("SELECT COUNT(*), MAX(ED_TIMESTAMP) FROM ENTITYDEFINITION WHERE SYSTEM_KEY={0}", app.DataConn.SqlEncode(m_ConnectSystem.SystemKey)));
          if (drow != null)
          {
            m_iEntityDefinitions = DornenoGlobal.ConvertNullToInt32(drow[0]);
            sCount = m_iEntityDefinitions.ToString();
            string sLastUpdate = DornenoGlobal.ConvertNullAndTrim(drow[1]); // YYYYMMDDHHMMSS Zulu time
            // Only a full 14-character timestamp is converted; any other length skips the purge,
            // but the count is still cached.
            if (sLastUpdate.Length == 14)
              app.DataConn.SqlExec("DELETE FROM DECOSCACHE WHERE CACHE_VARIABLE LIKE 'BOOK-HDB|WFSF%' AND CACHE_DATE < " + app.DataConn.DateToSqlRaw(DornenoGlobal.TimestampToDate(sLastUpdate), true, app.DataConn.DbType)); // Must purge localized BOOK-HDB cache for other languages
            app.Cache.ExpiringCache.Add(sCacheVar, sCount, null, DateTime.Now.AddMinutes(15), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
          }
        }
      }
      catch (Exception exc)
      {
        Trace.Write(exc);
      }
    }

    #region WFS operations

    /// <summary>
    /// True when Accept-Encoding mentions gzip or deflate anywhere in the header; no quality values
    /// are parsed.
    /// </summary>
    private static bool IsGZipSupported(HttpContext context)
    {
      string sAcceptEncoding = context.Request.Headers["Accept-Encoding"];
      return (!string.IsNullOrEmpty(sAcceptEncoding) && (sAcceptEncoding.Contains("gzip") || sAcceptEncoding.Contains("deflate")));
    }

    /// <summary>
    /// Wraps the response filter in a compressing stream and sets Content-Encoding. Gzip is chosen
    /// when both are offered. Vary is always added, so caches keep a separate copy per encoding.
    /// </summary>
    private static void GZipEncodePage(HttpContext context)
    {
      HttpResponse response = context.Response;

      if (IsGZipSupported(context))
      {
        if (context.Request.Headers["Accept-Encoding"].Contains("gzip"))
        {
          response.Filter = new GZipStream(response.Filter, CompressionMode.Compress);
          if (HttpRuntime.UsingIntegratedPipeline)
            response.Headers.Remove("Content-Encoding");
          response.AppendHeader("Content-Encoding", "gzip");
        }
        else
        {
          response.Filter = new DeflateStream(response.Filter, CompressionMode.Compress);
          if (HttpRuntime.UsingIntegratedPipeline)
            response.Headers.Remove("Content-Encoding");
          response.AppendHeader("Content-Encoding", "deflate");
        }
      }
      response.AppendHeader("Vary", "Accept-Encoding");
    }

    /// <summary>
    /// Turns the version parameter into an enum by dropping the dots and comparing the number.
    /// "1.1.0" becomes 110 (v110) and "2.0.0" becomes 200 (v200). "2.0" becomes 20, and that, like
    /// a missing or non-numeric value, falls back to v100.
    /// </summary>
    private WFSVersion GetWFSVersion()
    {
      string sVersion;
      int iVersion;
      if ((RequestParams.TryGetValue(WFSReqParam.version, out sVersion)) &&
          Int32.TryParse(sVersion.Replace(".", string.Empty), out iVersion))
      {
        if (iVersion >= 200)
          return WFSVersion.v200;
        if (iVersion >= 110)
          return WFSVersion.v110;
      }
      return WFSVersion.v100;
    }

    /// <summary>
    /// Dispatches on the request parameter without regard to case. Each branch returns the length
    /// of the XML it wrote, and -1 is returned only when an exception escapes.
    /// </summary>
    private int CreateResponse(HttpContext context)
    {
      try
      {
        string sRequest;
        if (RequestParams.TryGetValue(WFSReqParam.request, out sRequest))
        {
          WFSOperation wop;
          if (Enum.TryParse<WFSOperation>(sRequest, true, out wop))
            switch (wop)
            {
              case WFSOperation.GetCapabilities:
                return GetCapabilities(context);
              case WFSOperation.DescribeFeatureType:
                return DescribeFeatureType(context);
              case WFSOperation.GetFeature:
                return GetFeature(context);
            }
          return ErrorResponse(context, WFSExceptionCode.OperationNotSupported, sRequest);
        }
        else
          return ErrorResponse(context, WFSExceptionCode.MissingParameterValue, "request", "");
      }
      catch (Exception exc)
      {
        Trace.Write(exc);
      }
      return -1;
    }

    /// <summary>
    /// Resolves the application once per handler instance; if that lookup throws, null is returned
    /// and ProcessRequest answers 404.
    /// </summary>
    private DornenoApp.App GetDornenoApp(HttpContext context)
    {
      if (m_App == null)
      {
        try
        {
          m_App = CommonWeb.GetDornenoApp(context);
        }
        catch (Exception exc)
        {
          Trace.Write(exc);
        }
      }
      return m_App;
    }

    /// <summary>
    /// Fills the capabilities template with the feature type list and the base URL. The template is
    /// always the default version's, but the version macro is filled with the requested version.
    /// </summary>
    private int GetCapabilities(HttpContext context)
    {
      DornenoApp.App app = GetDornenoApp(context);
      StringBuilder sbResponse = WFSGlobal.GetXmlTemplate(WFSGlobal.XmlTemplate.GetCapabilities, WFSVersion.Default);
      WFSGlobal.ReplaceXmlTemplateMacro(sbResponse, WFSGlobal.XmlTemplateMacro.FEATURETYPES, GetFeatureTypes(app));
      WFSGlobal.ReplaceXmlTemplateMacro(sbResponse, WFSGlobal.XmlTemplateMacro.ASPX, app.Config.BaseUrl);
      WFSGlobal.ReplaceXmlTemplateMacro(sbResponse, WFSGlobal.XmlTemplateMacro.WFSVERSION, Version.EnumToString());
      context.Response.Write(sbResponse.ToString());
      if (sbResponse.Length > 0)
        context.Response.AddHeader("Content-Type", "text/xml");
      return sbResponse.Length;
    }

    /// <summary>
    /// Builds the FeatureType elements for every allowed book under the root book, or an empty
    /// string when no root book is set.
    /// </summary>
    private string GetFeatureTypes(DornenoApp.App app)
    {
      try
      {
        if (app.Config.ZtcRootBookKey.Length > 0)
        {
          // The key combines the entity definition count with a CRC of the template, so a changed
          // template or a changed set of definitions never reuses an old entry; it is further
          // stored per user.
          string sCacheVar = "BOOK-HDB|WFSFT-" + m_iEntityDefinitions.ToString() + "-" + DornenoGlobal.DornenoCrc32(WFSGlobal.GetXmlTemplateString(WFSGlobal.XmlTemplate.FeatureType, WFSVersion.Default)).ToString();
          string sFeatureTypes = app.Cache.Get(sCacheVar, app.UserNameOrAppId);
          // An empty cached value counts as a miss, so a user with no allowed books recomputes the
          // list on every request.
          if (sFeatureTypes.Length == 0)
          {
            app.Cache.Rights.CacheAllUserRights();
            string[] asBBox = GetBoundingBox(app);
            StringBuilder sbFeatureTypes = new StringBuilder();
            string[] asBookKeys = app.Item.GetHierachicalBookKeys(app.Config.ZtcRootBookKey, ((app.User.UserName.Length > 0) ? "R" : "N"));
            foreach (string sBookKey in asBookKeys)
              if (FeatureAllowed(app, sBookKey))
                AddFeatureType(sbFeatureTypes, app, sBookKey, CASETYPEPREFIX, asBBox, asBookKeys.Length <= 100);
            sFeatureTypes = sbFeatureTypes.ToString();
            app.Cache.Add(sFeatureTypes, sCacheVar, "BOOK-HDB", app.UserNameOrAppId, null);
          }
          return sFeatureTypes;
        }
      }
      catch (Exception exc)
      {
        Trace.Write(exc);
      }
      return string.Empty;
    }

    /// <summary>
    /// Lazily builds the entity definition helper for the current connect system; it returns null
    /// while no connect system is set.
    /// </summary>
    private EntityDefinition EntityDefinition(DornenoApp.App app)
    {
      if (m_ConnectSystem != null && m_EntityDefinition == null)
      {
        m_EntityDefinition = new VelviVia.Mapping.EntityDefinition(app);
        m_EntityDefinition.ConnectSystem = m_ConnectSystem;
      }
      return m_EntityDefinition;
    }

    /// <summary>
    /// Without a connect system every book is allowed. With one, a book is allowed only if an
    /// entity definition key exists for it, and the answer is memoized per upper-cased key. An
    /// exception makes the book not allowed.
    /// </summary>
    private bool FeatureAllowed(DornenoApp.App app, string sBookKey)
    {
      try
      {
        bool bAllowed = true;
        if (!string.IsNullOrEmpty(sBookKey) && m_ConnectSystem != null)
        {
          sBookKey = sBookKey.ToUpper();
          // On a miss, TryGetValue sets bAllowed to false; it stays false if no entity definition
          // helper is available.
          if (!m_dicBooksAllowed.TryGetValue(sBookKey, out bAllowed))
          {
            EntityDefinition entityDefinition = EntityDefinition(app);
            if (entityDefinition != null)
            {
              bAllowed = (!String.IsNullOrEmpty(entityDefinition.GetEntityDefinitionKey(sBookKey)));
              m_dicBooksAllowed.Add(sBookKey, bAllowed);
            }
          }
        }
        return bAllowed;
      }
      catch (Exception exc)
      {
        Trace.Write(exc);
      }
      return false;
    }

    /// <summary>
    /// Like GetFeatureTypes, but puts only each allowed feature type name into the given element
    /// template. The CRC of that template goes into the cache key, so the two DescribeFeatureType
    /// templates are cached apart.
    /// </summary>
    private string GetFeatureTypeNames(DornenoApp.App app, string sFeatureTypeTemplate)
    {
      try
      {
        if (app.Config.ZtcRootBookKey.Length > 0)
        {
          string sCacheVar = "BOOK-HDB|WFSFN-" + m_iEntityDefinitions.ToString() + "-" + DornenoGlobal.DornenoCrc32(sFeatureTypeTemplate).ToString();
          string sFeatureTypeNames = app.Cache.Get(sCacheVar, app.UserNameOrAppId);
          if (sFeatureTypeNames.Length == 0)
          {
            app.Cache.Rights.CacheAllUserRights();
            StringBuilder sbFeatureTypeName = new StringBuilder();
            string[] asBookKeys = app.Item.GetHierachicalBookKeys(app.Config.ZtcRootBookKey, ((app.User.UserName.Length > 0) ? "R" : "N"));
            foreach (string sBookKey in asBookKeys)
              if (FeatureAllowed(app, sBookKey))
                sbFeatureTypeName.Append(WFSGlobal.ReplaceXmlTemplateMacro(sFeatureTypeTemplate, WFSGlobal.XmlTemplateMacro.FNAME, CASETYPEPREFIX + sBookKey).ToString());
            sFeatureTypeNames = sbFeatureTypeName.ToString();
            app.Cache.Add(sFeatureTypeNames, sCacheVar, "BOOK-HDB", app.UserNameOrAppId, null);
          }
          return sFeatureTypeNames;
        }
      }
      catch (Exception exc)
      {
        Trace.Write(exc);
      }
      return string.Empty;
    }

    /// <summary>
    /// Returns two strings, "lng lat" for the lower corner and "lng lat" for the upper corner. With
    /// no book key it covers all geo rows; with a book key it covers the folders of that book
    /// through their address or object parents.
    /// </summary>
    private string[] GetBoundingBox(DornenoApp.App app, string sBookKey = null)
    {
      // Fallback returned when there is no book key and the query gives no usable row.
      string sBoundingBox = "3.485 51.03|6.986 53.411";
      string sSQL = "SELECT MIN(G.NUMXLNG), MIN(G.NUMYLAT), MAX(G.NUMXLNG), MAX(G.NUMYLAT) FROM DECOSGEO G";
      if (!string.IsNullOrEmpty(sBookKey))
      {
        sSQL += ", ITEMREL A, ITEMREL C WHERE C.PARENT_KEY=" + app.DataConn.SqlEncode(sBookKey) + " AND C.CHILD_TYPE='FOLDER' AND C.ITEMREL_DELETED IS NULL AND C.CHILD_KEY=A.CHILD_KEY AND A.PARENT_TYPE IN ('ADDRESS', 'COBJECT') AND A.ITEMREL_DELETED IS NULL AND G.ITEM_KEY = A.PARENT_KEY";
        sSQL = app.DataConn.AddIndexHint(app.DataConn.AddIndexHint(sSQL, Index.ItemRelParentChild, "C"), Index.ItemRelChildKey, "A");
      }
      bool bEmpty = true;
      DataRow drow = app.DataConn.SqlFirstRow(sSQL);
      if (drow != null)
      {
        bEmpty = false;
        // Each result is widened to at least this box and then padded by 0.0001. A minimum
        // longitude of 4.2 gives Min(4.2, 3.486) - 0.0001 = 3.4859, so a computed box is never
        // smaller than this one.
        double[] dBBox = new double[] { 3.486, 51.031, 6.985, 53.410 };
        for (int i = 0; i < 4; i++)
        {
          // A NULL aggregate, meaning no matching rows, marks the result as empty and stops the
          // loop.
          if (DornenoGlobal.ConvertNullAndTrim(drow[i]).Length == 0)
          {
            bEmpty = true;
            break;
          }
          if (i < 2)
            dBBox[i] = Math.Min(DornenoGlobal.ConvertNullToDouble(drow[i]), dBBox[i]) - 0.0001;
          else
            dBBox[i] = Math.Max(DornenoGlobal.ConvertNullToDouble(drow[i]), dBBox[i]) + 0.0001;
        }
        if (!bEmpty)
          sBoundingBox = string.Format(CultureInfo.InvariantCulture, "{0:0.####} {1:0.####}|{2:0.####} {3:0.####}", dBBox[0], dBBox[1], dBBox[2], dBBox[3]);
      }
      // Only a book-specific lookup returns null for no data, so the caller can keep the overall
      // box.
      if (bEmpty && !string.IsNullOrEmpty(sBookKey))
        return null;
      return sBoundingBox.Split(new char[] { '|' });
    }

    /// <summary>
    /// Appends one FeatureType element. If asBoundingBox has fewer than two entries, the box macros
    /// are left as they are in the template.
    /// </summary>
    private void AddFeatureType(StringBuilder sbFeatureTypes, DornenoApp.App app, string sBookKey, string sFeatureTypePrefix, string[] asBoundingBox, bool bUseFeatureTypeBoundingBox)
    {
      string sTitle = app.Item.BookName(sBookKey);
      StringBuilder sbExtraFieldTypes = WFSGlobal.GetXmlTemplate(WFSGlobal.XmlTemplate.FeatureType, WFSVersion.Default);
      WFSGlobal.ReplaceXmlTemplateMacro(sbExtraFieldTypes, WFSGlobal.XmlTemplateMacro.FNAME, sFeatureTypePrefix + sBookKey);
      WFSGlobal.ReplaceXmlTemplateMacro(sbExtraFieldTypes, WFSGlobal.XmlTemplateMacro.FTITLE, sTitle.XmlEncode());
      WFSGlobal.ReplaceXmlTemplateMacro(sbExtraFieldTypes, WFSGlobal.XmlTemplateMacro.FABSTRACT, "");
      if (asBoundingBox.Length >= 2)
      {
        if (bUseFeatureTypeBoundingBox)
        {
          string[] asBBox = GetBoundingBox(app, sBookKey);
          if (asBBox != null)
            asBoundingBox = asBBox;
        }
        WFSGlobal.ReplaceXmlTemplateMacro(sbExtraFieldTypes, WFSGlobal.XmlTemplateMacro.BBOXLOWER, asBoundingBox[0]);
        WFSGlobal.ReplaceXmlTemplateMacro(sbExtraFieldTypes, WFSGlobal.XmlTemplateMacro.BBOXUPPER, asBoundingBox[1]);
      }
      sbFeatureTypes.Append(sbExtraFieldTypes.ToString());
    }

    /// <summary>
    /// Writes the schema for one valid case feature type, or for all allowed types when typeName is
    /// missing, unknown or not allowed; an invalid name gives no exception report here.
    /// </summary>
    private int DescribeFeatureType(HttpContext context)
    {
      try
      {
        StringBuilder sbDescribeResponse = WFSGlobal.GetXmlTemplate(WFSGlobal.XmlTemplate.DescribeCT, Version);
        // Versions 1.0 and 1.1 use the GML 3.1 head element gml:_Feature, and 2.0 uses GML 3.2's
        // gml:AbstractFeature.
        string sFeatureTemplate = Version <= WFSVersion.v110 ?
          "<xsd:element name=\"%FNAME%\" substitutionGroup=\"gml:_Feature\" type=\"joinwfs:caseType\"/>" :
          "<xsd:element name=\"%FNAME%\" substitutionGroup=\"gml:AbstractFeature\" type=\"joinwfs:caseType\"/>";
        string sTypeName;
        if (RequestParams.TryGetValue(WFSReqParam.typeName, out sTypeName))
          sTypeName = WFSGlobal.StripNameSpacePrefix(sTypeName);
        DornenoApp.App app = GetDornenoApp(context);
        string sFeatureTypes = ValidateCaseFeatureType(app, sTypeName) ?
          WFSGlobal.ReplaceXmlTemplateMacro(sFeatureTemplate, WFSGlobal.XmlTemplateMacro.FNAME, sTypeName) :
          GetFeatureTypeNames(app, sFeatureTemplate);
        WFSGlobal.ReplaceXmlTemplateMacro(sbDescribeResponse, WFSGlobal.XmlTemplateMacro.FEATURETYPES, sFeatureTypes);
        WFSGlobal.ReplaceXmlTemplateMacro(sbDescribeResponse, WFSGlobal.XmlTemplateMacro.EXTRAFIELDS, DescribeExtraFields(app));
        context.Response.Write(sbDescribeResponse.ToString());
        context.Response.AddHeader("Content-Type", "text/xml");
        return sbDescribeResponse.Length;
      }
      catch (Exception exc)
      {
        Trace.Write(exc);
      }
      return 0;
    }

    /// <summary>
    /// Makes an optional schema element for each configured extra field. The two comma lists are
    /// paired by position, so entries beyond the shorter list are ignored, and fields whose type
    /// falls outside the four mapped kinds are left out.
    /// </summary>
    private string DescribeExtraFields(DornenoApp.App app)
    {
      StringBuilder sbExtraFields = new StringBuilder();
      string sFields = app.Config.GeoWfsExtraFields;
      string sFieldNames = app.Config.GeoWfsExtraFieldNames;
      if (!string.IsNullOrEmpty(sFields) && !string.IsNullOrEmpty(sFieldNames))
      {
        string[] asFields = sFields.Split(new char[] { ',' });
        string[] asFieldNames = sFieldNames.Split(new char[] { ',' });
        int iFields = Math.Min(asFieldNames.Length, asFields.Length);
        for (int i = 0; i < iFields; i++)
        {
          string sField = asFields[i];
          string sFieldName = asFieldNames[i];
          string sType = null;
          switch (DornenoApp.App.ItemFieldType(sField))
          {
            case DornenoApp.App.FieldType.Boolean:
              sType = "boolean";
              break;
            case DornenoApp.App.FieldType.Date:
              sType = "dateTime";
              break;
            case DornenoApp.App.FieldType.Number:
              sType = "double";
              break;
            case DornenoApp.App.FieldType.Text:
              sType = "string";
              break;
          }
          if (sType != null)
          {
            string sExtraField = string.Format("<xsd:element maxOccurs=\"1\" minOccurs=\"0\" name=\"{0}\" nillable=\"true\" type=\"xsd:{1}\"/>", sFieldName, sType);
            sbExtraFields.AppendLine(sExtraField);
          }
        }
      }
      return sbExtraFields.ToString();
    }

    /// <summary>
    /// A type name qualifies only if it has the CT. prefix, names a container that is found in the
    /// expiring cache, belongs to the configured root book and passes FeatureAllowed.
    /// </summary>
    private bool ValidateCaseFeatureType(DornenoApp.App app, string sTypeName)
    {
      if (sTypeName != null && sTypeName.StartsWith(CASETYPEPREFIX) && app.Config.ZtcRootBookKey.Length > 0)
      {
        var container = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sTypeName.Substring(CASETYPEPREFIX.Length), app, "CONTAINER") as IGaltaNiaContainer;
        if (container != null && container.HierarchicalRootBookKey == app.Config.ZtcRootBookKey)
          return FeatureAllowed(app, container.ItemKey);
      }
      return false;
    }

    /// <summary>
    /// Returns point features inside a bbox, optionally limited to one case type, or with
    /// resultType=hits returns only a count. The bbox is checked for size in the requested
    /// reference system and converted to WGS 84 before the query.
    /// </summary>
    private int GetFeature(HttpContext context)
    {
      bool bCountHitsInBBox = false;
      string sResultType;
      if (RequestParams.TryGetValue(WFSReqParam.resultType, out sResultType) && string.Compare(sResultType, "hits", true) == 0)
        bCountHitsInBBox = true;
      string sBoundingBox;
      // The bbox may be missing only for a hits request.
      if (!RequestParams.TryGetValue(WFSReqParam.bbox, out sBoundingBox) && !bCountHitsInBBox)
        return ErrorResponse(context, WFSExceptionCode.MissingParameterValue, "bbox", "");
      EPSG iEpsg = (EPSG)EPSG_RD; // default EPSG
      string sSrsName;
      int iEpsgTry;
      // Only the plain "EPSG:n" form is parsed. A URN such as "urn:ogc:def:crs:EPSG::4326" does
      // not start with "EPSG:" and keeps the RD default.
      if (RequestParams.TryGetValue(WFSReqParam.srsName, out sSrsName) &&
          sSrsName.StartsWith("EPSG:") &&
          int.TryParse(WFSGlobal.StripNameSpacePrefix(sSrsName), out iEpsgTry))
      {
        if (iEpsgTry == EPSG_RD || iEpsgTry == EPSG_LATLONG)
          iEpsg = (EPSG)iEpsgTry;
        else
          return ErrorResponse(context, WFSExceptionCode.InvalidParameterValue, "srsName", "Supported coordinate systems are EPSG:" + EPSG_RD + " (default) and EPSG:" + EPSG_LATLONG + ".");
      }
      DornenoApp.App app = GetDornenoApp(context);
      string sTypeName;
      if (RequestParams.TryGetValue(WFSReqParam.typeName, out sTypeName))
      {
        sTypeName = WFSGlobal.StripNameSpacePrefix(sTypeName);
        if (!string.IsNullOrEmpty(sTypeName) && !ValidateCaseFeatureType(app, sTypeName))
          return ErrorResponse(context, WFSExceptionCode.InvalidParameterValue, "typeName", "Invalid or unknown type: " + sTypeName);
      }
      double[] adblBBox = GeoCommon.ParseBBoxValues(sBoundingBox);
      // A hits request goes to CountHits even when the bbox is missing or does not parse, in which
      // case adblBBox is null.
      if (adblBBox == null || bCountHitsInBBox)
      {
        if (bCountHitsInBBox)
          return CountHits(context, app, sTypeName, iEpsg, adblBBox);
        else
          return ErrorResponse(context, WFSExceptionCode.InvalidParameterValue, "bbox", string.Format("Invalid bounding box: {0}.", sBoundingBox));
      }
      string sSurfaceTooLarge;
      string sDistanceTooLarge;
      if ((int)iEpsg == EPSG_RD)
      {
        // Without a type, the fixed 18000 by 10000 limit applies; with a type, the allowed area
        // depends on how many features that type holds.
        sSurfaceTooLarge = string.IsNullOrEmpty(sTypeName) ?
          BBoxTooLarge(adblBBox, BBOX_MAX_DX, BBOX_MAX_DY, "meters") :
          BBoxSurfaceTooLarge(adblBBox, app, sTypeName);
        if (sSurfaceTooLarge != null)
          return ErrorResponse(context, WFSExceptionCode.InvalidParameterValue, "bbox", sSurfaceTooLarge);
        // Converts the array in place, so from here on adblBBox holds WGS 84 values.
        GeoCommon.ConvertBBoxFromRDToWGS84(adblBBox);
      }
      else
      {
        sDistanceTooLarge = BBoxTooLarge(adblBBox, BBOX_MAX_DLAT, BBOX_MAX_DLNG, "degrees");
        if (sDistanceTooLarge != null)
          return ErrorResponse(context, WFSExceptionCode.InvalidParameterValue, "bbox", sDistanceTooLarge);
      }
      // Query filter for folder items with the listed fields; the book key is the typeName without
      // CT., which ValidateCaseFeatureType has already checked.
      string sItemTypeFilter = "<F T='" + FEATUREITEMTYPE + "' IF='" + ItemFields + "' DF='DATE5' ";
      if (!string.IsNullOrEmpty(sTypeName))
        sItemTypeFilter += "BK='" + sTypeName.Substring(CASETYPEPREFIX.Length) + "' ";
      sItemTypeFilter += "/>";
      DataSet dataSet = DornenoGMap.QueryItemsForLatLongCoordinates(app, adblBBox[1], adblBBox[2], adblBBox[3], adblBBox[0], sItemTypeFilter);
      int iNumberReturned = 0;
      StringBuilder sbFeatures = null;
      if (dataSet != null)
      {
        const double AVERAGEFEATUREXMLLENGTH = 150d;
        string sFeatureTemplate = WFSGlobal.GetXmlTemplateString(WFSGlobal.XmlTemplate.Feature, Version);
        // Capacity estimate: with a 400-character template and 3000 rows, (400 + 150) * Min(3000,
        // 1000) = 550000 characters.
        sbFeatures = new StringBuilder((int)((sFeatureTemplate.Length + AVERAGEFEATUREXMLLENGTH) * Math.Min(dataSet.Tables[0].Rows.Count, MAXFEATURES)));
        foreach (DataRow drFeature in dataSet.Tables[0].Rows)
        {
          // Rows that fail in AddFeature are skipped and not counted, so the cap counts written
          // features only.
          if (AddFeature(sbFeatures, app, drFeature, sFeatureTemplate, ItemFields, FieldNames, iEpsg))
            iNumberReturned++;
          if (iNumberReturned == MAXFEATURES)
          {
            Trace.WriteLine(string.Format("Only the first {0} of {1} features will be returned", MAXFEATURES, dataSet.Tables[0].Rows.Count));
            break;
          }
        }
      }
      StringBuilder sbGetResponse = WFSGlobal.GetXmlTemplate(WFSGlobal.XmlTemplate.GetFeature, Version);
      WFSGlobal.ReplaceXmlTemplateMacro(sbGetResponse, WFSGlobal.XmlTemplateMacro.FEATURES, sbFeatures == null ? "" : sbFeatures.ToString());
      WFSGlobal.ReplaceXmlTemplateMacro(sbGetResponse, WFSGlobal.XmlTemplateMacro.ASPX, app.Config.BaseUrl);
      // Version 1.0 responses carry the reference system and a bounding box, while later versions
      // carry a feature count and a UTC timestamp instead.
      if (Version == WFSVersion.v100)
      {
        WFSGlobal.ReplaceXmlTemplateMacro(sbGetResponse, WFSGlobal.XmlTemplateMacro.EPSG, ((int)iEpsg).ToString());
        if ((int)iEpsg == EPSG_RD)
        {
          int iLng_rd, iLat_rd;
          // The box is in WGS 84 after the earlier conversion, so it is projected back to RD for
          // the response.
          GeoBAG.LatLongToRD(adblBBox[0], adblBBox[1], out iLat_rd, out iLng_rd);
          WFSGlobal.ReplaceXmlTemplateMacro(sbGetResponse, WFSGlobal.XmlTemplateMacro.BBOXLOWER, string.Format(CultureInfo.InvariantCulture, "{0},{1}", iLat_rd, iLng_rd));
          GeoBAG.LatLongToRD(adblBBox[2], adblBBox[3], out iLat_rd, out iLng_rd);
          WFSGlobal.ReplaceXmlTemplateMacro(sbGetResponse, WFSGlobal.XmlTemplateMacro.BBOXUPPER, string.Format(CultureInfo.InvariantCulture, "{0},{1}", iLat_rd, iLng_rd));
        }
        else
        {
          WFSGlobal.ReplaceXmlTemplateMacro(sbGetResponse, WFSGlobal.XmlTemplateMacro.BBOXLOWER, string.Format(CultureInfo.InvariantCulture, "{0},{1}", adblBBox[0], adblBBox[1]));
          WFSGlobal.ReplaceXmlTemplateMacro(sbGetResponse, WFSGlobal.XmlTemplateMacro.BBOXUPPER, string.Format(CultureInfo.InvariantCulture, "{0},{1}", adblBBox[2], adblBBox[3]));
        }
      }
      else
      {
        WFSGlobal.ReplaceXmlTemplateMacro(sbGetResponse, WFSGlobal.XmlTemplateMacro.FCOUNT, iNumberReturned.ToString());
        WFSGlobal.ReplaceXmlTemplateMacro(sbGetResponse, WFSGlobal.XmlTemplateMacro.TS, DateTime.UtcNow.ToString("s") + "Z");
      }
      // The value is already XML-escaped as &amp;, because it is inserted into the XML template as
      // a query string fragment.
      string sTypeFilter = string.IsNullOrEmpty(sTypeName) ? string.Empty : "&amp;typeName=" + ("joinwfs:" + sTypeName).UrlEncode();
      WFSGlobal.ReplaceXmlTemplateMacro(sbGetResponse, WFSGlobal.XmlTemplateMacro.FEATURETYPES, sTypeFilter);
      context.Response.Write(sbGetResponse.ToString());
      if (sbGetResponse.Length > 0)
        context.Response.AddHeader("Content-Type", "text/xml");
      return sbGetResponse.Length;
    }
    /// <summary>
    /// Lazy caches for the two comma lists that AddFeature pairs by position.
    /// </summary>
    private string m_sItemFields;
    private string m_sFieldNames;
    private EntityDefinition m_EntityDefinition;

    /// <summary>
    /// The ten standard item columns, followed by the configured extra fields. It reads m_App, so
    /// GetDornenoApp must already have run.
    /// </summary>
    private string ItemFields
    {
      get
      {
        if (m_sItemFields == null)
        {
          const string STDFIELDS = "ITEM_KEY,IT_PARENT_KEY,IT_SEQUENCE,MARK,SUBJECT1,DOCUMENT_DATE,DATE5,PROCESSED,TITLE,FUNCTION";
          m_sItemFields = STDFIELDS;
          string sGeoWfsExtraFieldsField = m_App.Config.GeoWfsExtraFields;
          if (!string.IsNullOrEmpty(sGeoWfsExtraFieldsField))
            m_sItemFields += "," + sGeoWfsExtraFieldsField;
        }
        return m_sItemFields;
      }
    }
    /// <summary>
    /// Output element names that match ItemFields position by position; the configured extra names
    /// are appended in the same order as the extra fields.
    /// </summary>
    private string FieldNames
    {
      get
      {
        if (m_sFieldNames == null)
        {
          const string STDNAMES = "UniqueID,CaseType,Sequence,Mark,Description,StartDate,EndDate,IsProcessed,Status,Result";
          m_sFieldNames = STDNAMES;
          string sGeoWfsExtraFieldNamesField = m_App.Config.GeoWfsExtraFieldNames;
          if (!string.IsNullOrEmpty(sGeoWfsExtraFieldNamesField))
            m_sFieldNames += "," + sGeoWfsExtraFieldNamesField;
        }
        return m_sFieldNames;
      }
    }

    /// <summary>
    /// Writes a hits-only count. It needs version 1.1 or later, and a bbox may not be combined with
    /// a type. With no bbox, it counts all non-deleted geo items, or the folder children of the
    /// given book.
    /// </summary>
    private int CountHits(HttpContext context, DornenoApp.App app, string sTypeName, EPSG iEpsg, double[] adblBBox)
    {
      if (Version < WFSVersion.v110)
        return ErrorResponse(context, WFSExceptionCode.InvalidParameterValue, "version", "resultType=hits not supported in WFS version 1.0.0");
      int iFeatureCount = -1;
      if (adblBBox != null)
      {
        if (!string.IsNullOrEmpty(sTypeName))
          return ErrorResponse(context, WFSExceptionCode.OperationNotSupported, "resultType", "Calculating hits for a bounding box is only supported if no typeName is given.");
        if ((int)iEpsg == EPSG_RD)
          GeoCommon.ConvertBBoxFromRDToWGS84(adblBBox);
        iFeatureCount = DornenoGMap.CountItemsForLatLongCoordinates(app, adblBBox[1], adblBBox[2], adblBBox[3], adblBBox[0]);
      }
      else if (string.IsNullOrEmpty(sTypeName))
        iFeatureCount = app.DataConn.SqlFirstNum("SELECT COUNT(*) FROM DECOSGEO G, ITEM I WHERE G.ITEM_KEY=I.ITEM_KEY AND I.ITEM_DELETED IS NULL");
      else
        iFeatureCount = app.Item.CountChildren(sTypeName.Substring(CASETYPEPREFIX.Length), FEATUREITEMTYPE, true);
      StringBuilder sbCountResponse = WFSGlobal.GetXmlTemplate(WFSGlobal.XmlTemplate.GetFeatureCount, Version);
      WFSGlobal.ReplaceXmlTemplateMacro(sbCountResponse, WFSGlobal.XmlTemplateMacro.FCOUNT, iFeatureCount.ToString());
      WFSGlobal.ReplaceXmlTemplateMacro(sbCountResponse, WFSGlobal.XmlTemplateMacro.TS, DateTime.UtcNow.ToString("s") + "Z");
      context.Response.Write(sbCountResponse.ToString());
      if (sbCountResponse.Length > 0)
        context.Response.AddHeader("Content-Type", "text/xml");
      return sbCountResponse.Length;
    }

    /// <summary>
    /// Fills the feature template for one result row and appends it. It returns false when an
    /// exception occurs, and then nothing is appended for that row.
    /// </summary>
    private bool AddFeature(StringBuilder sbFeatures, DornenoApp.App app, DataRow drFeature, string sFeatureTemplate, string sItemFields, string sFieldNames, EPSG iEpsg)
    {
      try
      {
        StringBuilder sbItemLocation = new StringBuilder(sFeatureTemplate);
        WFSGlobal.ReplaceXmlTemplateMacro(sbItemLocation, WFSGlobal.XmlTemplateMacro.EPSG, ((int)iEpsg).ToString());
        string sItemKey = DornenoGlobal.ConvertNullAndTrim(drFeature["ITEM_KEY"]);
        WFSGlobal.ReplaceXmlTemplateMacro(sbItemLocation, WFSGlobal.XmlTemplateMacro.FID, CASEPREFIX + sItemKey);
        string sParentKey;
        // The parent key comes from the row when that column was selected, and otherwise from an
        // extra item lookup.
        if (drFeature.Table.Columns.Contains("IT_PARENT_KEY"))
          sParentKey = DornenoGlobal.ConvertNullAndTrim(drFeature["IT_PARENT_KEY"]);
        else
          sParentKey = app.Item.GetItemParent(sItemKey);
        WFSGlobal.ReplaceXmlTemplateMacro(sbItemLocation, WFSGlobal.XmlTemplateMacro.FNAME, CASETYPEPREFIX + sParentKey);
        // Version 1.0 separates the coordinate pair with a comma, and later versions with a space.
        char sepCoordinates = (Version == WFSVersion.v100) ? ',' : ' ';
        double dblLng = DornenoGlobal.ConvertNullToDouble(drFeature["NUMXLNG"]);
        double dblLat = DornenoGlobal.ConvertNullToDouble(drFeature["NUMYLAT"]);
        if ((int)iEpsg == EPSG_RD)
        {
          int iLng_rd, iLat_rd;
          // RD output is written as integer grid values.
          GeoBAG.LatLongToRD(dblLat, dblLng, out iLat_rd, out iLng_rd);
          WFSGlobal.ReplaceXmlTemplateMacro(sbItemLocation, WFSGlobal.XmlTemplateMacro.FLOC, string.Concat(iLat_rd, sepCoordinates, iLng_rd));
        }
        else
        {
          WFSGlobal.ReplaceXmlTemplateMacro(sbItemLocation, WFSGlobal.XmlTemplateMacro.FLOC, string.Format(CultureInfo.InvariantCulture, "{0}{1}{2}", dblLat, sepCoordinates, dblLng));
        }
        if (!string.IsNullOrEmpty(sItemFields) && !string.IsNullOrEmpty(sFieldNames))
        {
          StringBuilder sbItemFields = new StringBuilder();
          string[] asFields = sItemFields.Split(new char[] { ',' });
          string[] asFieldNames = sFieldNames.Split(new char[] { ',' });
          int iFields = Math.Min(asFieldNames.Length, asFields.Length);
          for (int i = 0; i < iFields; i++)
          {
            string sField = asFields[i].Trim().ToUpper();
            // On Access the FUNCTION column is read as DFUNCTION.
            if (app.DataConn.DbType == DbProvider.Access && sField == "FUNCTION")
              sField = "DFUNCTION";
            string sFieldName = asFieldNames[i].Trim();
            DornenoApp.App.FieldType fieldType = DornenoApp.App.ItemFieldType(sField);
            string sFieldValue = null; // NULL
            // A NULL column becomes xsi:nil, except for Boolean fields, which are always converted
            // and written as true or false.
            if (!drFeature.IsNull(sField) || fieldType == DornenoApp.App.FieldType.Boolean)
              switch (fieldType)
              {
                case DornenoApp.App.FieldType.Boolean:
                  sFieldValue = DornenoGlobal.ConvertNullToBool(drFeature[sField]) ? "true" : "false";
                  break;
                case DornenoApp.App.FieldType.Date:
                  DateTime dtValue = DornenoGlobal.ConvertNullToDate(drFeature[sField]);
                  // A date that converts to DateTime.MinValue is written as nil.
                  if (dtValue != DateTime.MinValue)
                    sFieldValue = System.Xml.XmlConvert.ToString(dtValue, XmlDateTimeSerializationMode.Local);
                  break;
                case DornenoApp.App.FieldType.Number:
                  sFieldValue = DornenoGlobal.ConvertNumToStr(drFeature[sField], ".");
                  break;
                default:
                  // The parent key is shown as its book name, taken from the per-request memo.
                  if (sField == "IT_PARENT_KEY")
                    sFieldValue = GetBookName(app, sParentKey);
                  else
                    sFieldValue = DornenoGlobal.ConvertNullAndTrim(drFeature[sField]);
                  break;
              }
            if (sFieldValue == null)
              sbItemFields.AppendLine(string.Format("<joinwfs:{0} xsi:nil=\"1\" />", sFieldName));
            else
              sbItemFields.AppendLine(string.Format("<joinwfs:{0}>{1}</joinwfs:{0}>", sFieldName, sFieldValue.XmlEncode()));
          }
          WFSGlobal.ReplaceXmlTemplateMacro(sbItemLocation, WFSGlobal.XmlTemplateMacro.FIELDS, sbItemFields.ToString());
        }
        else
        {
          WFSGlobal.ReplaceXmlTemplateMacro(sbItemLocation, WFSGlobal.XmlTemplateMacro.FIELDS, string.Empty);
        }
        // add this feature to the list of features
        sbFeatures.AppendLine(sbItemLocation.ToString());
        return true;
      }
      catch (Exception exc)
      {
        Trace.Write(exc);
      }
      return false;
    }

    /// <summary>
    /// Returns the book name for a key, querying it only the first time the key is seen in this
    /// request.
    /// </summary>
    private string GetBookName(DornenoApp.App app, string sItParentKey)
    {
      string sBookName;
      if (m_dsBookNames.TryGetValue(sItParentKey, out sBookName))
        return sBookName;
      sBookName = app.Item.BookName(sItParentKey);
      m_dsBookNames.Add(sItParentKey, sBookName);
      return sBookName;
    }

    /// <summary>
    /// Returns a message when the box width (index 2 minus 0) or height (index 3 minus 1) exceeds
    /// its limit, and null otherwise. With RD limits, a box 20000 wide fails against 18000.
    /// </summary>
    private string BBoxTooLarge(double[] adblBBox, double dblMaxDX, double dblMaxDY, string sUnit)
    {
      if (adblBBox[2] - adblBBox[0] > dblMaxDX ||
          adblBBox[3] - adblBBox[1] > dblMaxDY)
        return string.Format(CultureInfo.InvariantCulture, "Bounding box [{0},{1} {2},{3}] too large. The maximum allowed bounding box size is {4} by {5} {6}.",
          adblBBox[0], adblBBox[1], adblBBox[2], adblBBox[3], dblMaxDX, dblMaxDY, sUnit);
      return null;
    }

    /// <summary>
    /// Returns a message when an RD box is too large for the given feature type, and null
    /// otherwise, including when the check is disabled or an exception occurs. Boxes up to
    /// BBOX_MIN_SURFACE_CHECK, and types with at most UNLIMITEDBBOXFEATURECOUNT features, are never
    /// refused.
    /// </summary>
    public static string BBoxSurfaceTooLarge(double[] adblBBox, DornenoApp.App app, string sFeatureType, int iFeatureCount = -1)
    {
      try
      {
        if (!app.Config.GeoWfsDisableBBoxCheck) // default this setting is not available, so we do the check
        {

          double dSurface = (adblBBox[2] - adblBBox[0]) * (adblBBox[3] - adblBBox[1]);
          // for small client side surfaces don't bother to check the number of records in the selected bounding box, because that would also cost time
          if (dSurface > BBOX_MIN_SURFACE_CHECK)
          {
            if (iFeatureCount < 0)
              iFeatureCount = GetFeatureCount(app, sFeatureType);
            // If a feature type contains more records than UNLIMITEDBBOXFEATURECOUNT,
            // check if the client side bounding box is not too large surface wise.
            if (iFeatureCount > UNLIMITEDBBOXFEATURECOUNT)
            {
              const double FEATURECOUNTSCALE = 19.0; // log2 of the reference record count
              // The allowed surface shrinks by a factor 4 each time the number of records doubles
              double dSurfaceMax = Math.Max(BBOX_MIN_SURFACE_CHECK, BBOX_MIN_SURFACE_CHECK * Math.Pow(2.0, 2.0 * (FEATURECOUNTSCALE - Math.Log(Math.Max(iFeatureCount, 1), 2))));
              if (dSurface > dSurfaceMax)
                return string.Format(CultureInfo.InvariantCulture,
                  "Bounding box [{0},{1} {2},{3}] ({4} square km) too large. Maximum allowed for feature type {5} (count {6}) is {7} square km.",
                  adblBBox[0], adblBBox[1], adblBBox[2], adblBBox[3], (dSurface / 1000000).ToString("0.0", CultureInfo.InvariantCulture), sFeatureType, iFeatureCount, (dSurfaceMax / 1000000).ToString("0.0", CultureInfo.InvariantCulture));
            }
          }
        }
      }
      catch (Exception exc)
      {
        Trace.Write(exc);
      }
      return null;
    }

    /// <summary>
    /// Counts the type's open folders, meaning no DATE5 or a DATE5 within the last year, that are
    /// linked to an address or object. The count is cached for one hour per feature type name, and
    /// 0 is returned on error.
    /// </summary>
    private static int GetFeatureCount(DornenoApp.App app, string sFeatureType)
    {
      try
      {
        string sCacheVar = "WFSFC." + sFeatureType;
        string sCount = app.Cache.ExpiringCache[sCacheVar] as string;
        if (sCount != null)
          return DornenoGlobal.ConvertNullToInt32(sCount);
        string sSQL = string.Format("SELECT COUNT(*) FROM ITEM I, ITEMREL R WHERE I.IT_PARENT_KEY={0} AND I.ITEMTYPE_KEY='{1}' AND I.ITEM_DELETED IS NULL AND(I.DATE5 IS NULL OR I.DATE5 > {2}) AND R.CHILD_KEY = I.ITEM_KEY AND R.PARENT_TYPE IN ('ADDRESS','COBJECT') AND R.ITEMREL_DELETED IS NULL",
          app.DataConn.SqlEncode(sFeatureType.Substring(CASETYPEPREFIX.Length)), FEATUREITEMTYPE, app.DataConn.DateToSqlRaw(DateTime.Today.AddYears(-1), false, app.DataConn.DbType));
        int iCount = app.DataConn.SqlFirstNum(sSQL, Index.ItemSubItem, "I");
        app.Cache.ExpiringCache.Add(sCacheVar, iCount.ToString(), null, DateTime.Now.AddHours(1), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
        return iCount;
      }
      catch (Exception exc)
      {
        Trace.Write(exc);
      }
      return 0;
    }

    /// <summary>
    /// Writes an exception report from the version's template, whose format placeholders take the
    /// code, the XML-encoded locator and the text. The content type names the GML version that
    /// matches Version. It returns the length written.
    /// </summary>
    private int ErrorResponse(HttpContext context, WFSExceptionCode wec, string sLocator, string sExplanation = "")
    {
      string sResponse = WFSGlobal.GetXmlTemplateString(WFSGlobal.XmlTemplate.Exception, Version);
      string sContextType;
      switch (Version)
      {
        case WFSVersion.v110:
          sContextType = "text/xml; subtype=gml/3.1.1";
          break;
        case WFSVersion.v200:
          sContextType = "text/xml; subtype=gml/3.2";
          break;
        default:
          sContextType = "text/xml; subtype=gml/2.1.2";
          break;
      }
      string sExceptionCode = wec.ToString();
      string sErrorResponse = string.Format(sResponse, sExceptionCode, sLocator.XmlEncode(), GetExceptionText(wec, sLocator, sExplanation));
      context.Response.Write(sErrorResponse);
      Trace.WriteLine(string.Format("{0} [{1}] \t{2}", sExceptionCode, sLocator, sExplanation), "WARNING");
      context.Response.AddHeader("Content-Type", sContextType);
      return sErrorResponse.Length;
    }

    /// <summary>
    /// Builds the exception message text. TrimEnd drops the trailing line break when sExplanation
    /// is empty, and the result is XML-encoded.
    /// </summary>
    private string GetExceptionText(WFSExceptionCode wec, string sLocator, string sExplanation)
    {
      string sVersion = Version.EnumToString();
      string sWfsExceptionCode = wec.EnumToString();
      return string.Format("{0} WFS {1} {2}.\r\n{3}", sWfsExceptionCode, sVersion, sLocator, sExplanation).TrimEnd().XmlEncode();
    }

    #endregion

    #region Private methods

    /// <summary>
    /// Collects the recognized parameters. A POST body is parsed as XML, and any other method reads
    /// the query string. An exception stops collection and is traced, and whatever was gathered so
    /// far is returned.
    /// </summary>
    private Dictionary<WFSReqParam, string> GetRequestParams(HttpContext context)
    {
      Dictionary<WFSReqParam, string> dicRequestParams = new Dictionary<WFSReqParam, string>();
      try
      {
        if (context.Request.RequestType == "POST")
        {
          // operation passed in XML body
          // <?xml version="1.0" encoding="ISO-8859-1"?>
          // <wfs:GetCapabilities xmlns:wfs="http://www.opengis.net/wfs" service="WFS" />
          StringBuilder sbXml = new StringBuilder();
          using (Stream input = context.Request.GetBufferlessInputStream())
          {
            int iRead;
            byte[] buffer = new byte[BUFFERSIZE];
            while ((iRead = input.Read(buffer, 0, BUFFERSIZE)) > 0)
              sbXml.Append(Encoding.GetEncoding(1252).GetString(buffer, 0, iRead));
          }
          if (IsXml(sbXml))
          {
            XmlDocument xmlRequest = new XmlDocument();
            // With no resolver, the parser loads no external DTDs or entities.
            xmlRequest.XmlResolver = null;
            xmlRequest.LoadXml(sbXml.ToString());
            IterateXmlParams(xmlRequest.ChildNodes, dicRequestParams);
            // When the body gives no request parameter, the operation is taken from the root
            // element name without its prefix.
            if (!dicRequestParams.ContainsKey(WFSReqParam.request))
              dicRequestParams.Add(WFSReqParam.request, WFSGlobal.StripNameSpacePrefix(xmlRequest.DocumentElement.Name)); // Some clients send <wfs:GetCapabilities xmlns:wfs="http://www.opengis.net/wfs" service="WFS"/> without request attribute
          }
        }
        else
          foreach (string sKey in context.Request.QueryString.Keys)
          {
            WFSReqParam reqParam = EnumReqParam(sKey);
            if (reqParam != WFSReqParam.none)
              dicRequestParams.Add(reqParam, context.Request.QueryString[sKey]); // No need to test if parameter is already in dictionary, because field names in query string are unique.
          }
      }
      catch (Exception exc)
      {
        Trace.Write(exc);
      }
      return dicRequestParams;
    }

    /// <summary>
    /// Walks the nodes depth first, children before their parent. A node whose name maps to a
    /// parameter gives its InnerText; otherwise its attributes are checked. A duplicate key makes
    /// Add throw for that node only, so the first value found is kept.
    /// </summary>
    private void IterateXmlParams(XmlNodeList xmlNodeList, Dictionary<WFSReqParam, string> dicRequestParams)
    {
      foreach (XmlNode xmlNode in xmlNodeList)
        try
        {
          if (xmlNode.ChildNodes.Count > 0)
            IterateXmlParams(xmlNode.ChildNodes, dicRequestParams);
          // Get Request Parameters from XmlNodes
          WFSReqParam reqParam = EnumReqParam(xmlNode.Name);
          if (reqParam != WFSReqParam.none)
            dicRequestParams.Add(reqParam, xmlNode.InnerText);
          else if (xmlNode.Attributes != null)
            // Get Request Parameters from XmlAttributes
            foreach (XmlAttribute xmlAttribute in xmlNode.Attributes)
            {
              reqParam = EnumReqParam(xmlAttribute.Name);
              if (reqParam != WFSReqParam.none)
                dicRequestParams.Add(reqParam, xmlAttribute.Value);
            }
        }
        catch (Exception exc)
        {
          Trace.Write(exc);
        }
    }

    /// <summary>
    /// Maps a name to a parameter using only its trailing run of letters, digits and underscores,
    /// compared without regard to case. For "wfs:TypeName" the scan stops at the colon and parses
    /// "TypeName". A name with no such trailing run gives none.
    /// </summary>
    private WFSReqParam EnumReqParam(string sName)
    {
      if (sName.Length > 0)
      {
        WFSReqParam reqParam;
        int i = sName.Length - 1;
        while (i >= 0)
        {
          char c = sName[i];
          if (c != '_' && !char.IsLetterOrDigit(c))
            break;
          i--;
        }
        if (Enum.TryParse<WFSReqParam>(sName.Substring(i + 1), true, out reqParam))
          return reqParam;
      }
      return WFSReqParam.none;
    }

    /// <summary>
    /// Treats the text as XML when it starts with '&lt;' and its last non-whitespace character is
    /// '&gt;', trimming the whitespace in place. "&lt;a/&gt;\r\n" (length 6) steps back to index 3,
    /// finds '&gt;', and is cut to length 4.
    /// </summary>
    private bool IsXml(StringBuilder sb)
    {
      if (sb.Length > 3 && sb[0] == '<')
      {
        int i = sb.Length - 1;
        if (i > 2)
        {
          while (i > 3 && Char.IsWhiteSpace(sb[i]))
            i--;
          if (sb[i] == '>')
          {
            sb.Length = i + 1; // convert to a string of proper length
            return true;
          }
        }
      }
      return false;
    }
    #endregion
  }
}
