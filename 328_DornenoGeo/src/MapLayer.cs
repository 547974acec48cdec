/*
 * Describes one map layer (tile, image or vector feature service) and converts it between several
 * forms: XML nodes from a viewer configuration or a WFS GetCapabilities response, rows of the
 * generic ITEM table, SQL insert and update scripts, and JavaScript object literals for the
 * browser map. Two parallel static arrays pair each public field with an ITEM column by position,
 * and reflection uses that pairing in both directions when reading rows and writing SQL. New
 * user-defined WFS layers are built from posted form text, and the WFS service is queried over
 * HTTP for the geometry name and the feature count. Per-host lists and basic-authentication data
 * live in an expiring cache that is refilled from the database on a miss.
 */
namespace Dorneno.Geo
{
  using System;
  using System.Collections.Specialized;
  using System.ComponentModel;
  using System.Collections.Generic;
  using System.Data;
  using System.Diagnostics;
  using System.Globalization;
  using System.IO;
  using System.Net;
  using System.Reflection;
  using System.Text;
  using System.Web;
  using System.Web.Caching;
  using System.Xml;
  using Dorneno.DornenoApp;
  using Dorneno.DornenoApp.Db;
  using Dorneno.EvdaBex;
  using Dorneno.GaltaNia;

  public partial class MapLayer
  {
    #region consts

    /// <summary>
    /// Tree root given to a configuration layer whose outermost folder element has no folder
    /// element above it; see GetPdokTreeFolderName.
    /// </summary>
    private const string PDOKFOLDERNAME = "Nationaal Georegister";
    /// <summary>
    /// Tree root for WFS feature types whose name prefix is bag or bagviewer.
    /// </summary>
    private const string PDOKWFSFOLDERNAME = "Basisregistratie Adressen en Gebouwen (BAG)";
    /// <summary>
    /// Tree root for WFS feature types whose name prefix is joinwfs.
    /// </summary>
    private const string JOINWFSFOLDERNAME = "JOIN Zaak & Document";

    /// <summary>
    /// The flag column name (BOL5 or BOL6) is appended to this prefix, so each flag column gets its
    /// own cached, pipe-separated host list.
    /// </summary>
    private const string WFSDOMAINSCACHEKEYPREFIX = "WfsDomains.";
    /// <summary>
    /// Followed by the upper-cased scheme, host and path of a service url; the query string is
    /// never part of the key.
    /// </summary>
    private const string MLAUTHCACHEKEYPREFIX = "MLAuth.";

    /// <summary>
    /// Used when a WFS feature count cannot be obtained, and by GetMinZoom when a stored MinZoom is
    /// 0.
    /// </summary>
    private const uint WFS_MINZOOM_DEFAULT = 12;

    /// <summary>
    /// Only checked when new layer data carries a 'shown' count; at 50 or more the new layer is
    /// stored without ShowLayer set.
    /// </summary>
    private const int MAXSHOWNLAYERS = 50;

    /// <summary>
    /// IT_PARENT_KEY of every layer row and PARENT_KEY of each layer's ITEMREL row; GetJs also
    /// reads this item's timestamp to version its cached script.
    /// </summary>
    internal const string LAYERS_BOOK_KEY = "GEO_MAP_LAYERS";
    /// <summary>
    /// ITEMTYPE_KEY that every layer query here filters on.
    /// </summary>
    internal const string LAYER_ITEMTYPE = "GEOMAPLAYER";

    /// <summary>
    /// Lookup table keys are this prefix plus an upper-cased name, e.g. GEOTBL_TREE_ROOT for the
    /// Tree_Root field table.
    /// </summary>
    private const string TABLE_KEY_PREFIX = "GEOTBL_";
    private const string STYLES_TABLE_KEY = TABLE_KEY_PREFIX + "WFS_STYLES";
    /// <summary>
    /// Generated style rows get keys with this prefix; GetJsWfsLayerStyle uses it to tell a row key
    /// apart from a style name.
    /// </summary>
    private const string STYLE_ROW_KEY_PREFIX = "GEOSTYLE_";

    #endregion consts

    #region fields

    /// <summary>
    /// ITEM_KEY of the stored row; ToSqlInsert generates one when empty and ToSqlUpdate uses it as
    /// the WHERE key.
    /// </summary>
    public string Id;
    /// <summary>
    /// Stored as IT_SEQUENCE and as the ITEMREL SEQUENCE, and used modulo the style count to pick a
    /// fallback style.
    /// </summary>
    public int Sequence;
    public string Layer_Timestamp;
    /// <summary>
    /// Written to column SEX as the enum name, which is why FindWfsLayer filters on SEX='WFS'.
    /// </summary>
    public LayerType Layer_Type;
    public string Name;
    public string ShortName;
    public string Url;
    public string Tree_Root;
    /// <summary>
    /// With Tree_Root this forms the two-level grouping of the layer tree; both take part in Equals
    /// and GetHashCode.
    /// </summary>
    public string Tree_Folder;

    /// <summary>
    /// Service layer name(s) for TMS, WMS and WMTS; WFS layers use Wfs_FeatureType instead.
    /// </summary>
    public string Layers;
    /// <summary>
    /// Pipe-separated names such as EPSG:28992|EPSG:4326; MatrixSet falls back to the first entry.
    /// </summary>
    public string SrsNames;
    public double MinResolution;
    public double MaxResolution;
    /// <summary>
    /// Zoom level below which a WFS layer is not drawn; 0 means unset and is turned into 12 when
    /// JavaScript is written.
    /// </summary>
    public uint MinZoom;
    public bool SingleTile;
    public bool IsBaseLayer;

    /// <summary>
    /// Column TEXT7; NeedsBasicAuthentication only considers rows where both it and TEXT8 are
    /// filled.
    /// </summary>
    public string UserId;
    /// <summary>
    /// Holds the DornenoEncrypt2 result, not the plain password; the column map writes it to both
    /// TEXT8 and TEXT9.
    /// </summary>
    public string UserPwd;

    /// <summary>
    /// Feature type without its namespace prefix, stored in column PREFIX, which FindWfsLayer
    /// matches case-insensitively.
    /// </summary>
    public string Wfs_FeatureType;
    public string Wfs_FeatureNS;
    public string Wfs_GeometryName;
    /// <summary>
    /// Either a style row key starting with GEOSTYLE_ or a style name matched against TEXT1 of the
    /// style table.
    /// </summary>
    public string Wfs_LayerStyle_Id;
    public uint Wfs_StrokeWidth;
    /// <summary>
    /// Percentage; Wfs_FillOpacity clamps 100 minus this to 0..100, so 90 gives a fill opacity of
    /// 0.1.
    /// </summary>
    public uint Wfs_Transparency;
    public bool Wfs_UseMarker;
    /// <summary>
    /// GetJs sorts WFS layers by this value first, lowest first.
    /// </summary>
    public uint Wfs_ZOrder;

    /// <summary>
    /// Null means undecided and is not written; stored as BOL4, which GetJs and CountShown read as
    /// shown. Only true lets the JavaScript writers emit the layer.
    /// </summary>
    public bool? ShowLayer;
    /// <summary>
    /// Column BOL5; hosts of layers with this flag form the list from UserDefinedWfsServiceDomains.
    /// </summary>
    public bool UserDefined;
    /// <summary>
    /// Column BOL6; hosts of layers with this flag form the list from BypassProxyWfsServiceHosts.
    /// </summary>
    public bool BypassProxy;

    /// <summary>
    /// Four space-separated numbers with invariant decimals, as written by FromNewMapLayerData;
    /// AddPreviewJs zooms to it.
    /// </summary>
    public string WGS84BoundingBox;
    public bool NeedsAuthentication;

    /// <summary>
    /// Every SQL and style step goes through this; FieldValueToSqlString returns null without it,
    /// so a layer made with the parameterless constructor produces no SQL until DornenoApp is set.
    /// </summary>
    private Dorneno.DornenoApp.App m_app;
    /// <summary>
    /// Filled once on first read of LayerOrFeatureId and reused afterwards.
    /// </summary>
    private string m_sLayerOrFeatureId;
    /// <summary>
    /// -1 means not counted yet; CountShown() queries on first use, and FromNewMapLayerData can
    /// preset it from posted data.
    /// </summary>
    private int m_iCountShown = -1 ;

    #endregion consts

    #region constructor/destructor

    /// <summary>
    /// Used by the static factories, which leave DornenoApp null.
    /// </summary>
    public MapLayer() { }

    public MapLayer(Dorneno.DornenoApp.App app)
    {
      m_app = app;
    }

    #endregion constructor/destructor

    #region properties

    public Dorneno.DornenoApp.App DornenoApp
    {
      get { return m_app; }
      set { m_app = value; }
    }

    /// <summary>
    /// Larger feature counts and smaller covered areas both raise the result, so dense or local
    /// layers only appear when zoomed in; the result always lies between 2 and 13.
    /// </summary>
    public static int MinZoomFromFeatureCount(int iCount, EPSG iEpsg, double[] adblFeatureTypeWGS84BBox)
    {
      // 0.0005 is the area factor used when the box is not valid.
      double d, dblAreaFactor = 0.0005 ;
      if (GeoCommon.IsValidBBox(adblFeatureTypeWGS84BBox))
      {
        // Ratio of the feature type's box area to the full RD box area, clamped to 0.0001..1 so
        // the log term below stays finite and adds at most about 6.6.
        d = GeoCommon.BBoxSurface(adblFeatureTypeWGS84BBox) / GeoCommon.BBoxSurface(GeoCommon.MaxRDWGS84BBox);
        dblAreaFactor = Math.Max(0.0001, Math.Min(1, d));
      }
      // Example: 10000 features with no valid box gives round(13.29 / 2) = 7, minus log4(0.0005) =
      // -5.48, so d = 12.48; a single feature gives d = 5.48.
      d = Math.Round(Math.Log((double)Math.Max(iCount, 1.0), 2.0) / 2.0) - Math.Log(dblAreaFactor, 4.0);
      // Convert.ToInt32 rounds to nearest, then the value is capped at 14, reduced by one and
      // floored at 2; d = 12.48 yields 11 and d = 5.48 yields 4.
      int i = Math.Max(2, Math.Min(14, Convert.ToInt32(d)) - 1);
      return i;
    }

    #endregion properties

    #region [static] from PdokViewerConfig

    /// <summary>
    /// Accepts element names ending in "Layer" whose prefix parses case-insensitively as a
    /// LayerType, e.g. wmtsLayer gives WMTS, and fills fields from known child elements. Returns
    /// null for other elements, for a node without a tree root, for an invalid result and for any
    /// exception, which is traced.
    /// </summary>
    internal static MapLayer FromPdokViewerConfigXmlNode(string sBaseUrl, XmlNode xn, XmlNamespaceManager xnm)
    {
      try
      {
        if (xn.Name.EndsWith("Layer"))
        {
          string s = xn.Name.Substring(0, xn.Name.Length - "Layer".Length);
          LayerType enu;
          if (Enum.TryParse<LayerType>(s, true, out enu))
          {
            MapLayer ml = new MapLayer();
            ml.Layer_Type = enu;
            List<string> awmtssSrsNames = new List<string>();
            // Seeded first so EPSG:28992 stays the first SRS name and therefore the MatrixSet
            // fallback.
            AddSrsNames(awmtssSrsNames, "EPSG:28992");

            if (GetPdokTreeFolderName(ml, xn, xnm))
            {
              foreach (XmlNode xnChild in xn.ChildNodes)
              {
                switch (xnChild.Name)
                {
                  case "title":
                    // Drops the bracketed type tag spelled as in the element name, e.g. a title
                    // "Map [wmts]" from element wmtsLayer becomes "Map"; the match is
                    // case-sensitive.
                    ml.Name = xnChild.InnerText.Replace("[" + s + "]", string.Empty).TrimEnd();
                    break;
                  case "url":
                    // Substitutes the caller's base url for the {baseUrl} placeholder; WMS urls
                    // also lose trailing '?' characters.
                    ml.Url = xnChild.InnerText.Replace("{baseUrl}", sBaseUrl);
                    if (enu == LayerType.WMS)
                      ml.Url = ml.Url.TrimEnd('?');
                    break;
                  case "isBaseLayer":
                    ml.IsBaseLayer = DornenoGlobal.ConvertNullToBool(xnChild.InnerText);
                    break;
                  case "isSingleTile":
                    ml.SingleTile = DornenoGlobal.ConvertNullToBool(xnChild.InnerText);
                    break;
                  case "minResolution":
                    ml.MinResolution = DornenoGlobal.ConvertNullToDouble(xnChild.InnerText);
                    break;
                  case "maxResolution":
                    ml.MaxResolution = DornenoGlobal.ConvertNullToDouble(xnChild.InnerText);
                    break;
                  case "layer":
                  case "layers":
                    ml.Layers = xnChild.InnerText;
                    break;
                  case "layername":
                    // Keeps the text before the first '@', e.g. "layer@set" becomes "layer".
                    ml.Layers = xnChild.InnerText.Split('@')[0];
                    break;
                  case "matrixSet":
                  case "matrixIds":
                    AddSrsNames(awmtssSrsNames, xnChild.InnerText);
                    break;
                }
              }

              // Joined with '|', the same format MatrixSet and IsValidLayer expect.
              ml.SrsNames = string.Join("|", awmtssSrsNames);

              if (ml.IsValidLayer)
                return ml;
            }
          }
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
      return null;
    }

    /// <summary>
    /// Upper-cases the input, splits it on commas and keeps entries shaped PREFIX:number with
    /// prefix EPSG or WGS, normalised to "PREFIX:number". Example: "epsg:28992, EPSG:4326" adds
    /// EPSG:28992 and EPSG:4326 unless already present, while "urn:ogc:def:crs:EPSG::28992" is
    /// skipped because its second part is not numeric. Errors are traced and leave the list as it
    /// was.
    /// </summary>
    private static void AddSrsNames(List<string> lsSrsNames, string sSrsName)
    {
      try
      {
        string[] asSrs = sSrsName.ToUpper().Split(',');
        string sAdded = null ;

        foreach (string sSrs in asSrs)
        {
          // Parts after the second are ignored, so "EPSG:28992:x" becomes EPSG:28992.
          string[] asEpsg = sSrs.Trim().Split(':');
          if (asEpsg.Length >= 2 && DornenoGlobal.IsNumeric(asEpsg[1]))
          {
            if (asEpsg[0] == "EPSG" || asEpsg[0] == "WGS")
            {
              sSrsName = string.Format("{0}:{1}", asEpsg[0], asEpsg[1]);
              // sAdded skips the entry just added, and Contains skips any entry added earlier.
              if (sSrsName != sAdded && !lsSrsNames.Contains(sSrsName))
              {
                sAdded = sSrsName;
                lsSrsNames.Add(sSrsName);
              }
            }
          }
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
    }

    /// <summary>
    /// Sets Tree_Root and Tree_Folder from the enclosing context and contextFolder elements and
    /// returns whether a non-empty root was found; a layer whose parent is not a context element
    /// gets no root and is rejected by the caller.
    /// </summary>
    private static bool GetPdokTreeFolderName(MapLayer ml, XmlNode xn, XmlNamespaceManager xnm)
    {
      string sTreeFolder = string.Empty;
      string sTreeRoot = string.Empty;
      
      try
      {
        xn = xn.ParentNode;
        if (xn.Name == "context")
        {
          // TreeFolder
          sTreeFolder = GetChildNodeText(xn, xnm, "title");

          // Moves up at least once, then keeps climbing while the grandparent is still a
          // contextFolder, stopping on a folder just below the outermost folder level.
          do
          {
            xn = xn.ParentNode;
          } while (xn.ParentNode != null && xn.ParentNode.ParentNode != null && xn.ParentNode.ParentNode.Name == "contextFolder");

          // A folder nested in another folder supplies its own title as root; an outermost folder
          // uses the fixed root name.
          if (xn.Name == "contextFolder")
          {
            // TreeRoot
            sTreeRoot = (xn.ParentNode.Name == "contextFolder") ? GetChildNodeText(xn, xnm, "title") : PDOKFOLDERNAME;
          }
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
      // Without a root the context title is promoted to root and the folder becomes a single
      // space, so the layer still sits one level below a named root.
      if (sTreeRoot.Length > 0)
      {
        ml.Tree_Root = sTreeRoot;
        ml.Tree_Folder = sTreeFolder;
      }
      else
      {
        ml.Tree_Root = sTreeFolder;
        ml.Tree_Folder = " ";
      }
      return (ml.Tree_Root.Length > 0);
    }

    /// <summary>
    /// Matches the child by local name only, so any namespace prefix is ignored; a missing child
    /// yields an empty string.
    /// </summary>
    private static string GetChildNodeText(XmlNode xn, XmlNamespaceManager xnm, string sChildNodeName)
    {
      xn = xn.SelectSingleNode(string.Format("*[local-name()='{0}']", sChildNodeName), xnm);
      if (xn != null)
        return xn.InnerText;
      return string.Empty;
    }

    #endregion [static] from PdokViewerConfig

    #region [static] from WFS GetCapabilities for featuretypes

    /// <summary>
    /// Builds a WFS layer from a FeatureType element, one HTTP DescribeFeatureType request per Name
    /// child. Returns null when the node is not a FeatureType, when validation fails (e.g. no
    /// geometry name found) or on an exception.
    /// </summary>
    internal static MapLayer FromWfsFeatureTypeXmlNode(string sWfsUrl, XmlNode xn, XmlNamespaceManager xnm)
    {
      try
      {
        if (xn.Name == "FeatureType")
        {
          MapLayer ml = new MapLayer();
          ml.Layer_Type = LayerType.WFS;
          ml.MinZoom = WFS_MINZOOM_DEFAULT;
          ml.IsBaseLayer = false;
          ml.SingleTile = true;
          ml.Tree_Root = "WFS";
          ml.Url = sWfsUrl;
          ml.Tree_Folder = "Vectorlagen (WFS)";
          ml.Name = string.Empty;
          List<string> awmtssSrsName = new List<string>();
          foreach (XmlNode xnChild in xn.ChildNodes)
          {
            switch (xnChild.Name)
            {
              case "Name":
                // The name must be exactly "prefix:type"; otherwise this child is skipped and the
                // next one is read.
                string[] asName = xnChild.InnerText.Split(':');
                if (asName.Length != 2)
                  continue;
                // The prefix is resolved through the namespace manager of the capabilities
                // document.
                ml.Wfs_FeatureNS = xnm.LookupNamespace(asName[0]);
                ml.Wfs_FeatureType = asName[1];
                // Point-like types are drawn with a marker; other types get a 1-pixel stroke and
                // 90% transparency.
                ml.Wfs_UseMarker = (asName[0] == "joinwfs" || asName[1] == "verblijfsobject");
                if (!ml.Wfs_UseMarker)
                {
                  ml.Wfs_StrokeWidth = 1;
                  ml.Wfs_Transparency = 90;
                }
                switch (asName[0])
                {
                  case "joinwfs":
                    ml.Tree_Root = JOINWFSFOLDERNAME;
                    ml.Name = "JOIN";
                    AddSrsNames(awmtssSrsName, "EPSG:4326");
                    break;
                  case "bagviewer":
                  case "bag":
                    ml.Tree_Root = PDOKWFSFOLDERNAME;
                    ml.Name = "BAG";
                    // Rewrites the bagviewer service path and namespace host to their bag
                    // equivalents.
                    ml.Url = ml.Url.Replace("/bagviewer/wfs", "/bag/wfs");
                    ml.Wfs_FeatureNS = ml.Wfs_FeatureNS.Replace("bagviewer.geonovum.nl", "bag.geonovum.nl");
                    switch (ml.Wfs_FeatureType.ToLower())
                    {
                      case "verblijfsobject":
                        ml.MinZoom = 14;
                        break;
                      case "woonplaats":
                        ml.MinZoom = 6;
                        ml.Wfs_Transparency = 99;
                        ml.MinResolution = 0.84;  // issue 33457
                        break;
                    }
                    break;
                }
                // Asks the service for the geometry property name; an empty namespace may be
                // filled from the schema's targetNamespace through the ref argument.
                string sWfsName = WfsFeatureTypeGeometryName(sWfsUrl, xnChild.InnerText, null, null, ref ml.Wfs_FeatureNS);
                if (sWfsName != null)
                  ml.Wfs_GeometryName = sWfsName;
                break;
              case "Title":
                // Appended to any "BAG" or "JOIN" prefix, e.g. "BAG Pand"; the Name case
                // overwrites Name, so a Title that comes before Name is lost for those prefixes.
                ml.Name = (ml.Name + " " + xnChild.InnerText).Trim();
                break;
              case "SRS":
                AddSrsNames(awmtssSrsName, xnChild.InnerText);
                break;
            }
          }
          ml.SrsNames = string.Join("|", awmtssSrsName);
          if (ml.IsValidLayer)
            return ml;
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
      return null;
    }

    #endregion [static] from WFS GetCapabilities for featuretypes

    #region [static] helper functions

    /// <summary>
    /// Sends a WFS 1.0.0 DescribeFeatureType request and returns the name of the first schema
    /// element whose type starts with "gml:" and ends with "PropertyType", e.g. type
    /// gml:MultiSurfacePropertyType. Returns null when no such element exists or the request fails.
    /// </summary>
    private static string WfsFeatureTypeGeometryName(string sWfsUrl, string sFeatureTypeName, string sUserId, string sPassword, ref string sFeatureNamespace)
    {
      try
      {
        using (HttpWebResponse hwr = ImportLayers.GetWfsWebResponse(sWfsUrl + "?service=WFS&version=1.0.0&request=DescribeFeatureType&typeName=" + sFeatureTypeName, sUserId, sPassword))
        {
          XmlDocument xd = new XmlDocument();
          xd.Load(hwr.GetResponseStream());
          DbXml.GetNameSpaces(xd.DocumentElement);
          // Only elements that carry a type attribute are examined, in document order.
          foreach (XmlNode xn in xd.SelectNodes("//*[local-name()='element'][@*[local-name()='type']]"))
          {
            string sType = xn.Attributes["type"].Value;
            if (sType.StartsWith("gml:") && sType.EndsWith("PropertyType"))
            {
              // The namespace is only filled when the caller had none, so a namespace already
              // known from capabilities is kept.
              if (string.IsNullOrEmpty(sFeatureNamespace) && xd.DocumentElement.HasAttribute("targetNamespace"))
                sFeatureNamespace = xd.DocumentElement.Attributes["targetNamespace"].Value;
              return DornenoGlobal.GetAttributeValueFromNode(xn, "name");
            }
          }
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
      return null;
    }

    /// <summary>
    /// Sets each field that the column map pairs with a non-null column; unmapped columns such as
    /// IT_PARENT_KEY and ITEMTYPE_KEY are ignored. A conversion error skips that one field, so a
    /// layer is still returned; only a null row or an outer failure yields null.
    /// </summary>
    public static MapLayer FromDataRow(DataRow dr)
    {
      try
      {
        if (dr != null)
        {
          MapLayer ml = new MapLayer();
          foreach (DataColumn dc in dr.Table.Columns)
          {
            FieldInfo fi = GetFieldInfo(ItemFieldToMapLayerField(dc.ColumnName));
            if (fi != null && !dr.IsNull(dc))
            {
              try
              {
                object o = dr[dc];
                // Enums are parsed from their stored name, e.g. "WFS"; bool and bool? both go
                // through ConvertNullToBool.
                if (fi.FieldType.IsEnum)
                  o = TypeDescriptor.GetConverter(fi.FieldType).ConvertFromString((string)o);
                else if ((fi.FieldType == typeof(bool)) || (fi.FieldType == typeof(bool?)))
                  o = DornenoGlobal.ConvertNullToBool(o);
                else if (fi.FieldType == typeof(uint))
                  o = (uint)DornenoGlobal.ConvertNullToInt32(o);
                else if (fi.FieldType == typeof(int))
                {
                  int n = DornenoGlobal.ConvertNullToInt32(o);
                  // An int that converts to 0 is skipped, leaving the field at its default.
                  if (n == 0)
                    continue;
                  o = n;
                }
                else if (fi.FieldType == typeof(double))
                  o = DornenoGlobal.ConvertNullToDouble(o);
                fi.SetValue(ml, o);
              }
              catch (Exception e)
              {
                Trace.Write(e);
              }
            }
          }
          return ml;
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
      return null;
    }

    /// <summary>
    /// Finds a layer row by service url and feature type, both compared upper-cased, and returns
    /// the first match or null; PREFIX holds the feature type and SEX the layer type.
    /// </summary>
    public static MapLayer FindWfsLayer(Dorneno.DornenoApp.App app, string sUrl, string sFeatureType)
    {
      try
      {
        string sSql = string.Format(
          "SELECT {0} FROM ITEM WHERE IT_PARENT_KEY='{1}' AND ITEMTYPE_KEY='{2}' AND ITEM_DELETED IS NULL AND SEX='WFS' AND " +
          app.DataConn.UpperWhenNeeded("URL") + "={3} AND " +
          app.DataConn.UpperWhenNeeded("PREFIX") + "={4}",
          LayerItemFields, LAYERS_BOOK_KEY, LAYER_ITEMTYPE, app.DataConn.SqlEncode(sUrl.ToUpper()), app.DataConn.SqlEncode(sFeatureType.ToUpper()));
        DataRow dr = app.DataConn.SqlFirstRow(sSql, Index.AK_ITEM_PARENT);
        if (dr != null)
          return MapLayer.FromDataRow(dr);
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
      return null;
    }

    /// <summary>
    /// Translates a column name to a field name by position in the two parallel arrays, e.g. PREFIX
    /// at index 19 gives Wfs_FeatureType; an unknown column gives null.
    /// </summary>
    private static string ItemFieldToMapLayerField(string sItemField)
    {
      try
      {
        int i = Array.IndexOf(m_asMapLayerItemFields, sItemField);
        if (i >= 0 && i < m_asMapLayerClassFields.Length)
          return m_asMapLayerClassFields[i];
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
      return null;
    }

    /// <summary>
    /// The reverse lookup; Array.IndexOf returns the first hit, so UserPwd maps to TEXT8 and never
    /// to TEXT9.
    /// </summary>
    private static string MapLayerFieldToItemField(string sMapLayerField)
    {
      try
      {
        int i = Array.IndexOf(m_asMapLayerClassFields, sMapLayerField);
        if (i >= 0 && i < m_asMapLayerItemFields.Length)
          return m_asMapLayerItemFields[i];
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
      return null;
    }

    private static FieldInfo GetFieldInfo(string sClassField)
    {
      if (string.IsNullOrEmpty(sClassField))
        return null;
      // IgnoreCase lets the array entry Layer_TimeStamp find the field Layer_Timestamp.
      BindingFlags eFlags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;
      return typeof(MapLayer).GetField(sClassField, eFlags);
    }

    #endregion [static] helper functions

    #region member functions

    /// <summary>
    /// A non-empty ShortName wins over Name, for display and for sorting in GetJs.
    /// </summary>
    public string DisplayName
    {
      get
      {
        if (!string.IsNullOrEmpty(ShortName))
          return ShortName;
        return Name;
      }
    }

    /// <summary>
    /// Appends one object literal, optionally prefixed with "id: ", only for a shown and valid
    /// layer; otherwise nothing is written, which the caller must match with ToJsAddLayer. Example
    /// output starts "L0: {" followed by layertype, name, url and itemKey.
    /// </summary>
    public void ToJsLayerDef(StringBuilder sbJsLayerDefs, string sJsId, string sSrsName)
    {
      if (ShowLayer.HasValue && ShowLayer.Value && IsValidLayer)
      {
        if (sJsId != null)
          sbJsLayerDefs.AppendFormat("{0}: ", sJsId);
        sbJsLayerDefs.AppendFormat(
          "{{\r\n" +
          "  layertype: {0},\r\n" +
          "  name: {1},\r\n" +
          "  url: {2}, itemKey: {3}, \r\n" +
          "  visibility: true,\r\n" +
          "  isBaseLayer: {4},\r\n" +
          "  singleTile: {5},\r\n",
            DornenoGlobal.JSEncodeQuoted(Layer_Type.ToString()),
            DornenoGlobal.JSEncodeQuoted(DisplayName),
            DornenoGlobal.JSEncodeQuoted(Url), DornenoGlobal.JSEncodeQuoted(Id),
            IsBaseLayer ? "true" : "false", SingleTile ? "true" : "false");
        // The type-specific part; TMS and WMTS name the same value layername and layer
        // respectively, and both pick a matrix set for the requested SRS.
        switch (Layer_Type)
        {
          case LayerType.TMS:
            sbJsLayerDefs.AppendFormat(
          "  layername: {0},\r\n" +
          "  style: null,\r\n" +
          "  matrixSet: {1}", DornenoGlobal.JSEncodeQuoted(Layers), DornenoGlobal.JSEncodeQuoted(MatrixSet(sSrsName)));
            break;
          case LayerType.WMTS:
            sbJsLayerDefs.AppendFormat(
          "  layer: {0},\r\n" +
          "  style: null,\r\n" +
          "  matrixSet: {1}", DornenoGlobal.JSEncodeQuoted(Layers), DornenoGlobal.JSEncodeQuoted(MatrixSet(sSrsName)));
            break;
          case LayerType.WMS:
            sbJsLayerDefs.AppendFormat(
          "  layers: {0},\r\n" +
          "  transparent: 'true',\r\n" +
          "  format: 'image/png'", DornenoGlobal.JSEncodeQuoted(Layers));
            break;
          case LayerType.WFS:
            // This block ends with a comma because the style lines are appended after it.
            sbJsLayerDefs.AppendFormat(
          "  featureType: {0},\r\n" +
          "  featureNS: {1},\r\n" +
          "  geometryName: {2},\r\n" +
          "  minZoom: {3},\r\n" +
          "  minResolution: {4},\r\n",
                DornenoGlobal.JSEncodeQuoted(Wfs_FeatureType),
                DornenoGlobal.JSEncodeQuoted(Wfs_FeatureNS),
                DornenoGlobal.JSEncodeQuoted(Wfs_GeometryName),
                GetMinZoom(), GetMinResolution());
            sbJsLayerDefs.AppendLine(GetJsWfsLayerStyle());
            break;
        }
        // No trailing newline or comma; the caller adds separators between layers.
        sbJsLayerDefs.Append("}");
      }
    }

    /// <summary>
    /// Returns style lines for a WFS layer: colors and marker from the style table row named by
    /// Wfs_LayerStyle_Id, or a fixed default when there is no id, no row or an error.
    /// </summary>
    private string GetJsWfsLayerStyle()
    {
      try
      {
        if (!string.IsNullOrEmpty(Wfs_LayerStyle_Id))
        {
          Index idx;
          string s1;
          // A GEOSTYLE_ value is a row key looked up by ITEM_KEY; any other value is a style name
          // compared with TEXT1.
          if (Wfs_LayerStyle_Id.StartsWith(STYLE_ROW_KEY_PREFIX))
          {
            idx = Index.IK_ITEM_DEFAULT;
            s1 = "ITEM_KEY";
          }
          else
          {
            idx = Index.AK_ITEM_PARENT;
            s1 = "TEXT1";
          }

          DataRow dr = DornenoApp.DataConn.SqlFirstRow("SELECT TEXT2, TEXT3, TEXT4 FROM ITEM " +
            "WHERE IT_PARENT_KEY='" + STYLES_TABLE_KEY + "' AND ITEMTYPE_KEY='TABLECON'" +
            " AND ITEM_DELETED IS NULL" +
            string.Format(" AND {0}={1}", s1, DornenoApp.DataConn.SqlEncode(Wfs_LayerStyle_Id)), idx);
          if (dr != null)
          {
            // TEXT2 holds the marker image, TEXT3 the fill color and TEXT4 the stroke color, the
            // layout written by AddWfsStylesTableSql; opacities are computed here from
            // Wfs_Transparency with invariant decimals.
            string sJsLayerStyle =
              string.Format("  markerStyle: {{ id: 'Dorneno', name: 'Dorneno', externalGraphic: sDornenoAspxUrl + 'bag/{0}', graphicHeight: 8, graphicWidth: 8, graphicYOffset: -8, graphicOpacity: 1, pointRadius: 1 }},\r\n",
                DornenoGlobal.ConvertNullAndTrim(dr["TEXT2"])) +
              string.Format("  strokeColor: '{0}',\r\n" +
                "  strokeWidth: {1},\r\n" +
                "  strokeOpacity: {2},\r\n" +
                "  fillColor: '{3}',\r\n" +
                "  fillOpacity: {4}",
                DornenoGlobal.ConvertNullAndTrim(dr["TEXT4"]),
                Wfs_StrokeWidth,
                Wfs_StrokeOpacity.ToString("0.0#", CultureInfo.InvariantCulture),
                DornenoGlobal.ConvertNullAndTrim(dr["TEXT3"]),
                Wfs_FillOpacity.ToString("0.0#", CultureInfo.InvariantCulture));
            return sJsLayerStyle;
          }
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
      // Marker layers refer to a style object defined on the client; other layers get fixed
      // colors.
      if (Wfs_UseMarker)
        return "  markerStyle: oDornenoStyle3";
      else
        return "  strokeColor: '#2d3d53',\r\n" +
               "  strokeWidth: 1.0,\r\n" +
               "  strokeOpacity: 0.6,\r\n" +
               "  fillColor: '#0AA5C3',\r\n" +
               "  fillOpacity: 0.1";
    }

    /// <summary>
    /// Stores the default back into MinZoom when it is 0, so later reads see 12.
    /// </summary>
    private uint GetMinZoom()
    {
      if (MinZoom == 0)
        MinZoom = WFS_MINZOOM_DEFAULT;
      return MinZoom;
    }

    private string GetMinResolution()
    {
      // Zero or negative prints "0"; otherwise up to three decimals in invariant culture, e.g.
      // 0.84 gives "0.84".
      if (MinResolution <= 0)
        return "0";
      return MinResolution.ToString("0.0##", CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Returns the requested SRS when it occurs in SrsNames, otherwise the first listed one; e.g.
    /// with "EPSG:28992|EPSG:4326" a request for EPSG:3857 returns EPSG:28992.
    /// </summary>
    private string MatrixSet(string sSrsName)
    {
      if (SrsNames.IndexOf(sSrsName, StringComparison.InvariantCultureIgnoreCase) >= 0)
        return sSrsName;
      return SrsNames.Split('|')[0];
    }

    /// <summary>
    /// Applies the same show-and-valid check as ToJsLayerDef so the add list and the definitions
    /// stay in step; output looks like { id: 'L0', visible: false }.
    /// </summary>
    public void ToJsAddLayer(StringBuilder sbAddLayers, string sJsId, bool bInitiallyVisible = false)
    {
      if (ShowLayer.HasValue && ShowLayer.Value && IsValidLayer)
        sbAddLayers.AppendFormat("{{ id: {0}, visible: {1} }}", DornenoGlobal.JSEncodeQuoted(sJsId), bInitiallyVisible ? "true" : "false");
    }

    /// <summary>
    /// Builds an INSERT for ITEM followed by an INSERT for ITEMREL, generating Id and timestamp
    /// when missing; returns an empty string when no field values exist or on error.
    /// </summary>
    internal string ToSqlInsert()
    {
      try
      {
        if (string.IsNullOrEmpty(Id))
          Id = DornenoGlobal.DornenoGetUID();
        if (string.IsNullOrEmpty(Layer_Timestamp))
          Layer_Timestamp = DornenoGlobal.TimestampString();
        Dictionary<string, string> hashKeySqlString = ToSqlFieldValues();
        if (hashKeySqlString != null && hashKeySqlString.Count > 0)
        {
          hashKeySqlString.Add("IT_PARENT_KEY", DornenoApp.DataConn.SqlEncode(LAYERS_BOOK_KEY));
          hashKeySqlString.Add("ITEMTYPE_KEY", DornenoApp.DataConn.SqlEncode(LAYER_ITEMTYPE));
          // Unset ShowLayer writes no column, so BOL4 can be added here without a duplicate key;
          // pand and verblijfsobject layers are shown by default.
          if (!ShowLayer.HasValue && (Wfs_FeatureType == "pand" || Wfs_FeatureType == "verblijfsobject"))
            hashKeySqlString.Add(MapLayerFieldToItemField("ShowLayer"), "'1'");
          // When a default style was just assigned, its id and the z-order set alongside it are
          // written; the indexer is used for z-order because that column may already be present.
          if (SetStandardLayerStyle())
          {
            hashKeySqlString.Add(MapLayerFieldToItemField("Wfs_LayerStyle_Id"), DornenoApp.DataConn.SqlEncode(Wfs_LayerStyle_Id));
            string sZOrderField = MapLayerFieldToItemField("Wfs_ZOrder");
            string sZOrder = FieldValueToSqlString("Wfs_ZOrder", sZOrderField);
            if (sZOrder != null)
              hashKeySqlString[sZOrderField] = sZOrder;
          }
          StringBuilder sbFields = new StringBuilder();
          StringBuilder sbValues = new StringBuilder();
          foreach (KeyValuePair<string, string> kv in hashKeySqlString)
          {
            if (sbFields.Length > 0)
            {
              sbFields.Append(", ");
              sbValues.Append(", ");
            }
            sbFields.Append(kv.Key.ToUpper());
            sbValues.Append(kv.Value);
          }
          // Column names and values are emitted in the same dictionary enumeration order, so each
          // value lines up with its column.
          return string.Format("INSERT INTO ITEM ({0})\r\n VALUES ({1});\r\n{2}",
            sbFields.ToString(), sbValues.ToString(), ToItemRelInsert());
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
      return string.Empty;
    }

    /// <summary>
    /// Fills Wfs_LayerStyle_Id when empty and returns true; an existing id is kept and false
    /// returned. Known feature types, with or without a "bag_" prefix, get a fixed marker style,
    /// and all but woonplaats also get z-order 1.
    /// </summary>
    private bool SetStandardLayerStyle()
    {
      if (string.IsNullOrEmpty(Wfs_LayerStyle_Id))
      {
        string sStyleId = null;
        switch (Wfs_FeatureType)
        {
          case "ligplaats":
          case "bag_ligplaats":
            sStyleId = LookupWfsLayerStyle("sq8f.png");
            Wfs_ZOrder = 1;
            break;
          case "pand":
          case "bag_pand":
            sStyleId = LookupWfsLayerStyle("sq8h.png");
            Wfs_ZOrder = 1;
            break;
          case "standplaats":
          case "bag_standplaats":
            sStyleId = LookupWfsLayerStyle("sq8d.png");
            Wfs_ZOrder = 1;
            break;
          case "verblijfsobject":
          case "bag_verblijfsobject":
            sStyleId = LookupWfsLayerStyle("sq8c.png");
            Wfs_ZOrder = 1;
            break;
          case "woonplaats":
          case "bag_woonplaats":
            sStyleId = LookupWfsLayerStyle("sq8a.png");
            break;
        }
        // Other types rotate through the table by Sequence, e.g. Sequence 15 gives 15 % 13 = 2,
        // the third entry; the stored id is the style name before the first '|'.
        if (sStyleId == null)
          sStyleId = m_asWfsLayerStyles[Sequence % m_asWfsLayerStyles.Length].Split('|')[0];
        Wfs_LayerStyle_Id = sStyleId;
        return true;
      }
      return false;
    }

    /// <summary>
    /// Returns the name of the first style entry whose text contains the marker file name, ignoring
    /// case, or null.
    /// </summary>
    private string LookupWfsLayerStyle(string sMarkerName)
    {
      foreach (string s in m_asWfsLayerStyles)
      {
        if (s.IndexOf(sMarkerName, StringComparison.InvariantCultureIgnoreCase) > 0)
          return s.Split('|')[0];
      }
      return null;
    }

    /// <summary>
    /// The relation row reuses the layer Id as its own key and as the child key, linking the layer
    /// under the layers book item; the item type appears quoted as child type and, with a B prefix,
    /// as relation type.
    /// </summary>
    private string ToItemRelInsert()
    {
      return string.Format(
        "INSERT INTO ITEMREL (ITEMREL_KEY, PARENT_KEY, CHILD_KEY, SEQUENCE, PARENT_TYPE, CHILD_TYPE, RELTYPE_KEY, PRIMARY_REL)" +
        " VALUES ({0}, {1}, {0}, {2}, 'CONTAINER', '{3}', 'B{3}', '1');",
        DornenoApp.DataConn.SqlEncode(Id),
        DornenoApp.DataConn.SqlEncode(LAYERS_BOOK_KEY),
        Sequence.ToString(),
        DornenoApp.DataConn.SqlEncode(LAYER_ITEMTYPE, false));
    }

    /// <summary>
    /// Builds an UPDATE keyed on Id, or an empty string when Id is null, nothing is set or an error
    /// occurs. Null fields and uint or double fields equal to 0 are not written, so such values
    /// leave the existing column content as it was.
    /// </summary>
    internal string ToSqlUpdate()
    {
      try
      {
        if (Id != null)
        {
          if (Layer_Timestamp == null)
            Layer_Timestamp = DornenoGlobal.TimestampString();
          Dictionary<string, string> hashKeySqlString = ToSqlFieldValues();
          if (hashKeySqlString != null)
          {
            // The key is used in the WHERE clause and is not updated itself.
            hashKeySqlString.Remove("ITEM_KEY");
            if (hashKeySqlString.Count > 0)
            {
              StringBuilder sb = new StringBuilder();
              foreach (KeyValuePair<string, string> kv in hashKeySqlString)
              {
                if (sb.Length > 0)
                  sb.Append(", ");
                sb.AppendFormat("{0}={1}", kv.Key.ToUpper(), kv.Value);
              }
              return string.Format("UPDATE ITEM SET {0}\r\n WHERE ITEM_KEY={1};", sb.ToString(), DornenoApp.DataConn.SqlEncode(Id));
            }
          }
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
      return string.Empty;
    }

    /// <summary>
    /// Collects column-to-SQL-literal pairs for every mapped field that yields a value; returns
    /// null rather than an empty dictionary.
    /// </summary>
    private Dictionary<string, string> ToSqlFieldValues()
    {
      Dictionary<string, string> hashKeySqlString = new Dictionary<string, string>();
      for (int i = 0; i < Math.Min(m_asMapLayerItemFields.Length, m_asMapLayerClassFields.Length); i++)
      {
        string s1 = m_asMapLayerItemFields[i];
        string s2 = m_asMapLayerClassFields[i];
        string s3 = FieldValueToSqlString(s2, s1);
        if (s3 != null)
          hashKeySqlString.Add(s1, s3);
      }
      // NUM2 and NUM3 hold stroke width and transparency, which only apply to WFS layers.
      if (Layer_Type != LayerType.WFS)
      {
        if (hashKeySqlString.ContainsKey("NUM2"))
          hashKeySqlString.Remove("NUM2");
        if (hashKeySqlString.ContainsKey("NUM3"))
          hashKeySqlString.Remove("NUM3");
      }
      if (hashKeySqlString.Count > 0)
        return hashKeySqlString;
      return null;
    }

    /// <summary>
    /// Reads the field by reflection and returns its SQL literal, or null when DornenoApp is unset,
    /// the field is unknown, its value is null, or it is a uint or double equal to 0.
    /// </summary>
    private string FieldValueToSqlString(string sClassField, string sItemField)
    {
      try
      {
        if (DornenoApp != null)
        {
          FieldInfo fi = GetFieldInfo(sClassField);
          if (fi != null)
          {
            object o = fi.GetValue(this);
            if (fi.FieldType.IsEnum)
              o = TypeDescriptor.GetConverter(fi.FieldType).ConvertToString(o);
            // Plain bool fields become '1' or '0'; bool? fields skip this branch.
            if (fi.FieldType == typeof(bool))
              o = DornenoGlobal.ConvertNullToBool(o) ? "1" : "0";
            if (o != null && ((fi.FieldType == typeof(uint) && (uint)o == 0) || (fi.FieldType == typeof(double) && (double)o == 0)))
              o = null;
            if (o != null)
            {
              // Float columns get invariant decimals so a culture decimal comma does not end up in
              // the SQL.
              if (App.ItemFieldType(sItemField) == App.FieldType.Float && o is double)
                o = ((double)o).ToString(CultureInfo.InvariantCulture);
              return DornenoApp.DataConn.SqlEncode(o);
            }
          }
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
      return null;
    }

    /// <summary>
    /// Requires a url; TMS, WMS and WMTS also need layer names and SRS names, WFS needs feature
    /// type, namespace, geometry name and SRS names. Any other layer type is never valid.
    /// </summary>
    public bool IsValidLayer
    {
      get
      {
        if (!string.IsNullOrEmpty(Url))
        {
          switch (Layer_Type)
          {
            case LayerType.TMS:
            case LayerType.WMS:
            case LayerType.WMTS:
              return (!string.IsNullOrEmpty(Layers) && !string.IsNullOrEmpty(SrsNames));

            case LayerType.WFS:
              return (!string.IsNullOrEmpty(Wfs_FeatureType) && !string.IsNullOrEmpty(Wfs_FeatureNS) && !string.IsNullOrEmpty(Wfs_GeometryName) && !string.IsNullOrEmpty(SrsNames));
          }
        }
        return false;
      }
    }

    public string LayerOrFeatureId
    {
      get
      {
        if (string.IsNullOrEmpty(m_sLayerOrFeatureId))
        {
          try
          {
            string sLayerName = (Layer_Type == LayerType.WFS) ? Wfs_FeatureType : Layers;
            string s = sLayerName;
            if (!string.IsNullOrEmpty(Url) && Uri.IsWellFormedUriString(Url, UriKind.Absolute))
            {
              Uri uri = new Uri(Url);
              // The path is lower-cased, so removing the layer name below only matches a
              // lower-case layer name.
              StringBuilder sb = new StringBuilder(uri.PathAndQuery.Split('?')[0].ToLower());
              sb.Replace("/bagviewer", "/bag");
              sb.Replace("/wfs", string.Empty);
              sb.Replace("/wms", string.Empty);
              sb.Replace("/wmts", string.Empty);
              sb.Replace("/tms", string.Empty);
              sb.Replace("/tiles/service", string.Empty);
              sb.Replace(sLayerName, string.Empty);
              s = (sb.ToString().TrimEnd('/') + '/' + sLayerName).Trim('/');
            }
            m_sLayerOrFeatureId = s;
          }
          catch (Exception e)
          {
            Trace.Write(e);
          }
        }
        return m_sLayerOrFeatureId;
      }
    }

    /// <summary>
    /// Layers are equal when type, url, tree root and tree folder match ignoring case (null and
    /// empty count as equal for the tree fields), plus feature type, namespace and geometry name
    /// for WFS or Layers for the other types.
    /// </summary>
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;

      MapLayer ml = obj as MapLayer;
      if (ml == null)
        return false;

      bool bEquals = Layer_Type == ml.Layer_Type &&
                      (
                        string.Compare(Url, ml.Url, true) == 0 &&
                        (
                          string.Compare(Tree_Root, ml.Tree_Root, true) == 0 || string.IsNullOrEmpty(Tree_Root) && string.IsNullOrEmpty(ml.Tree_Root)
                        ) &&
                        (
                          string.Compare(Tree_Folder, ml.Tree_Folder, true) == 0 || string.IsNullOrEmpty(Tree_Folder) && string.IsNullOrEmpty(ml.Tree_Folder)
                        )
                      );

      if (bEquals)
      {
        if (Layer_Type == LayerType.WFS)
        {
          bEquals =
            string.Compare(Wfs_FeatureType, ml.Wfs_FeatureType, true) == 0 &&
            string.Compare(Wfs_FeatureNS, ml.Wfs_FeatureNS, true) == 0 &&
            string.Compare(Wfs_GeometryName, ml.Wfs_GeometryName, true) == 0;
        }
        else
        {
          bEquals = string.Compare(Layers, ml.Layers, true) == 0;
        }
      }

      return bEquals;
    }

    /// <summary>
    /// Hashes the lower-cased text of the same fields Equals compares, skipping null or empty tree
    /// fields, so layers that are equal get the same value.
    /// </summary>
    public override int GetHashCode()
    {
      StringBuilder sb = new StringBuilder(Layer_Type.ToString());
      if (Url != null)
        sb.AppendLine(Url.ToLower());
      if (!string.IsNullOrEmpty(Tree_Root))
        sb.AppendLine(Tree_Root.ToLower());
      if (!string.IsNullOrEmpty(Tree_Folder))
        sb.AppendLine(Tree_Folder.ToLower());
      if (Layer_Type == LayerType.WFS)
      {
        if (Wfs_FeatureType != null)
          sb.AppendLine(Wfs_FeatureType.ToLower());
        if (Wfs_FeatureNS != null)
          sb.AppendLine(Wfs_FeatureNS.ToLower());
        if (Wfs_GeometryName != null)
          sb.AppendLine(Wfs_GeometryName.ToLower());
      }
      else if (Layers != null)
        sb.AppendLine(Layers.ToLower());
      return DornenoGlobal.DornenoCrc32(sb.ToString());
    }

    #endregion member functions

    #region indexes

    /// <summary>
    /// Column list for SELECTs; the two extra columns have no field mapping and are ignored by
    /// FromDataRow.
    /// </summary>
    public static string LayerItemFields
    {
      get { return string.Join(", ", m_asMapLayerItemFields) + ", IT_PARENT_KEY, ITEMTYPE_KEY"; }
    }

    #endregion indexes

    #region XML and SQL table generation

    /// <summary>
    /// generate Geo WFS layer styles table
    /// </summary>
    private static int AddWfsStylesTableSql(Dorneno.DornenoApp.App app, StringBuilder sbSqlScript)
    {
      int iCount = 0;
      try
      {
        // One timestamp is shared by every row in this script.
        string sTime = app.DataConn.SqlEncode(DornenoGlobal.TimestampString());
        string sTable = app.DataConn.SqlEncode(STYLES_TABLE_KEY);
        
        sbSqlScript.AppendLine("\r\n-- Geo WFS layer style table");
        // Header row of the style lookup table: four columns titled name, marker, fill color and
        // stroke color.
        sbSqlScript.AppendLine("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEM_TIMESTAMP, IT_PARENT_KEY, BOL8, ITEMTYPE_KEY2, NUM1, TEXT1, TEXT2, TEXT3, TEXT4)");
        sbSqlScript.AppendLine(string.Format(
          " VALUES ({0}, 'CONTAINER', {1}, 'TABLEMENU', '0', 'TABLECON', 4, 'Geo WFS layer style', 'Marker', 'Fill color', 'Stroke color');",
          sTable, sTime));

        // One row and one ITEMREL link per style entry; entries with fewer than four parts are
        // skipped and do not advance the sequence.
        foreach (string sStyle in m_asWfsLayerStyles)
        {
          string[] asStyle = sStyle.Split('|');
          if (asStyle.Length >= 4)
          {
            iCount++;
            // Key from the marker file name, e.g. sq8a.png gives GEOSTYLE_SQ8A; keys are cut to 32
            // characters.
            string sRow = STYLE_ROW_KEY_PREFIX + Path.GetFileNameWithoutExtension(asStyle[1]).ToUpper();
            if (sRow.Length > 32)
              sRow = sRow.Substring(0, 32);
            sRow = app.DataConn.SqlEncode(sRow);
            sbSqlScript.AppendLine(@"INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEM_TIMESTAMP, IT_SEQUENCE, IT_PARENT_KEY, SUBJECT1, TEXT1, TEXT2, TEXT3, TEXT4)");
            // The style name is stored in both SUBJECT1 and TEXT1; GetJsWfsLayerStyle matches
            // names against TEXT1.
            sbSqlScript.AppendLine(string.Format(
              "VALUES ({0}, 'TABLECON', {1}, {2}, {3}, {4}, {4}, {5}, {6}, {7});", sRow,
              sTime, iCount, sTable, app.DataConn.SqlEncode(asStyle[0]), app.DataConn.SqlEncode(asStyle[1]), 
              app.DataConn.SqlEncode(asStyle[2]), app.DataConn.SqlEncode(asStyle[3])));
            sbSqlScript.AppendLine(@"INSERT INTO ITEMREL(ITEMREL_KEY, PARENT_KEY, CHILD_KEY, PARENT_TYPE, CHILD_TYPE, PRIMARY_REL, RELTYPE_KEY, SEQUENCE)" +
              string.Format(" VALUES ({0}, {1}, {0}, 'CONTAINER', 'TABLECON', '1', 'BTABLECON', {2});", sRow, sTable, iCount));
          }
        }
        // The returned count equals the number of style rows written.
        sbSqlScript.AppendLine("COMMIT;");
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
      return iCount;
    }

    /// <summary>
    /// generate Geo WFS lookup tables
    /// </summary>
    internal static int AddLookupTablesSql(Dorneno.DornenoApp.App app, StringBuilder sbSqlScript, List<MapLayer> lsMapLayers)
    {
      // track all rows created for all lookup tables
      int iCount = AddWfsStylesTableSql(app, sbSqlScript);

      // create rows for lookup tables
      foreach (string sFieldTable in m_asLayerFieldTables)
      {
        // Each entry is "field name|table title"; entries without a '|' are skipped.
        string[] asFieldTable = sFieldTable.Split('|');
        if (asFieldTable.Length >= 2)
          iCount += AddLayerFieldTable(app, sbSqlScript, lsMapLayers, asFieldTable[0], asFieldTable[1]);
      }
      return iCount;
    }

    /// <summary>
    /// generate class field lookup table
    /// </summary>
    /// <returns>number of table rows created</returns>
    private static int AddLayerFieldTable(Dorneno.DornenoApp.App app, StringBuilder sbSqlScript, List<MapLayer> lmlMapLayers, string sFieldName, string sTableName)
    {
      int iCount = 0;
      // A field name that does not resolve writes nothing and counts 0 rows.
      FieldInfo fi = GetFieldInfo(sFieldName);
      if (fi != null)
      {
        // create the lookup table
        string sTime = app.DataConn.SqlEncode(DornenoGlobal.TimestampString());
        // E.g. Tree_Root gives table key GEOTBL_TREE_ROOT and row key prefix GEO_TREE_ROOT_.
        string sTable = app.DataConn.SqlEncode(TABLE_KEY_PREFIX + sFieldName.ToUpper());
        string sRowKeyPrefix = string.Format("GEO_{0}_", sFieldName.ToUpper());

        sbSqlScript.AppendLine(string.Format("\r\n-- {0} table", sTableName));
        sbSqlScript.AppendLine("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEM_TIMESTAMP, IT_PARENT_KEY, BOL8, ITEMTYPE_KEY2, NUM1, TEXT1)");
        sbSqlScript.AppendLine(string.Format(
          " VALUES ({0}, 'CONTAINER', {1}, 'TABLEMENU', '0', 'TABLECON', 4, {2});",
          sTable, sTime, app.DataConn.SqlEncode(sTableName)));

        // sort unique
        DornenoSortedList sorted = new DornenoSortedList();
        foreach (MapLayer ml in lmlMapLayers)
        {
          // Values are trimmed text of the field, so an enum field contributes names such as
          // "WFS"; empty values are left out.
          string s = DornenoGlobal.ConvertNullAndTrim(fi.GetValue(ml));
          if (s.Length > 0)
            sorted.Add(s);
        }

        // create matching rows for lookup table items
        foreach (string s in sorted.List)
        {
          iCount++;
          // Row key = prefix + eight hex digits of the value's CRC + the row number in hex, e.g.
          // GEO_TREE_ROOT_ + 8 digits + "1", cut to 32 characters.
          string sRowKey = string.Format("{0}{1:X8}{2:X}", sRowKeyPrefix, DornenoGlobal.DornenoCrc32(s.ToUpper()), iCount);
          if (sRowKey.Length > 32)
            sRowKey = sRowKey.Substring(0, 32);
          sRowKey = app.DataConn.SqlEncode(sRowKey);

          sbSqlScript.AppendLine(@"INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEM_TIMESTAMP, IT_SEQUENCE, IT_PARENT_KEY, SUBJECT1, TEXT1)");
          sbSqlScript.AppendLine(
            string.Format("VALUES ({0}, 'TABLECON', {1}, {2}, {3}, {4}, {4});",
            sRowKey, sTime, iCount, sTable, app.DataConn.SqlEncode(s)));
          sbSqlScript.AppendLine(@"INSERT INTO ITEMREL(ITEMREL_KEY, PARENT_KEY, CHILD_KEY, PARENT_TYPE, CHILD_TYPE, PRIMARY_REL, RELTYPE_KEY, SEQUENCE)" +
            string.Format(" VALUES ({0}, {1}, {0}, 'CONTAINER', 'TABLECON', '1', 'BTABLECON', {2});", sRowKey, sTable, iCount));
        }

        sbSqlScript.AppendLine("COMMIT;");
      }

      // return number of rows created
      return iCount;
    }

    #endregion XML and SQL table generation

    #region JavaScript for client

    /// <summary>
    /// client JavaScript strings and shown map layer definitions, cached by the layers timestamp
    /// </summary>
    public static StringBuilder GetJs(Dorneno.DornenoApp.App app)
    {
      StringBuilder sbJs = new StringBuilder("\r\nvar DornenoGeoStrings = DornenoGeoStrings || {};\r\n");
      try
      {
        AddJsString(app, sbJs, "BUSY");
        AddJsString(app, sbJs, "LOCATION");
        AddJsString(app, sbJs, "MAP_FEATUREINFO");
        AddJsString(app, sbJs, "MAP_WAITING_ON_SERVER");
        AddJsString(app, sbJs, "MAP_BG");
        AddJsString(app, sbJs, "MAP_AERIAL");
        AddJsString(app, sbJs, "MAP_SEARCHBTN");
        AddJsString(app, sbJs, "MAP_NOTFOUND");
        sbJs.AppendLine(string.Format("var sDornenoLangCode = {0};", DornenoGlobal.JSEncodeQuoted(app.User.Language.ToLower())));
        AddJsString(app, sbJs, "MAP_ADDRESS");
        AddJsString(app, sbJs, "MAP_UNLINK");
        AddJsString(app, sbJs, "MAP_LIST_HEADERS");

        // The layers book item's timestamp is passed with the cache key and stored with the entry
        // when it is added.
        string sTimestamp = app.Item.GetItemTimeStamp(MapLayer.LAYERS_BOOK_KEY);
        StringBuilder sbLayerJs = new StringBuilder(app.Cache.Get("MAPLAYERSJS", "ALL", 15000, sTimestamp));
        // An empty result means no usable cache entry, so the layer script is rebuilt from the
        // database.
        if (sbLayerJs.Length == 0)
        {
          sbLayerJs.Append("\r\nvar bDornenoGeoLayers = true;\r\nvar Pdok = Pdok || {};");

          // next copy geo layer records from database
          List<MapLayer> lsMapLayers = null;
          DataSet ds = new DataSet();
          // Only rows with BOL4='1', the ShowLayer column, are loaded; invalid layers are then
          // dropped.
          string sSql = string.Format("SELECT {0} FROM ITEM", MapLayer.LayerItemFields) +
            " WHERE IT_PARENT_KEY='GEO_MAP_LAYERS' AND ITEMTYPE_KEY='GEOMAPLAYER' AND BOL4='1' AND ITEM_DELETED IS NULL";
          app.DataConn.SqlQuery(sSql, ds, "ITEM", Index.AK_ITEM_PARENT);
          int iCount;
          if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
          {
            lsMapLayers = new List<MapLayer>(ds.Tables[0].Rows.Count);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
              MapLayer layer = MapLayer.FromDataRow(dr);
              if (layer != null && layer.IsValidLayer)
              {
                layer.DornenoApp = app;
                lsMapLayers.Add(layer);
              }
            }
          }
          ds.Dispose();
          iCount = (lsMapLayers != null) ? lsMapLayers.Count : 0;
          if (lsMapLayers != null && iCount > 0)
          {
            // WFS layers sort by z-order, then all layers by display name ignoring case.
            lsMapLayers.Sort(new CompareMapLayersByDisplayName());
            StringBuilder sbSelectedJs = new StringBuilder("var aDornenoGeoSelectedLayers = [\r\n");
            sbLayerJs.AppendLine("Pdok.Api.prototype.defaultLayers = {");
            for (int i = 0; i < iCount; i++)
            {
              if (i > 0)
              {
                sbLayerJs.AppendLine(",");
                sbSelectedJs.AppendLine(",");
              }
              // Ids L0, L1 and so on tie each layer definition to its entry in the selected-layers
              // array.
              string sJsId = string.Format("L{0}", i);
              MapLayer layer = lsMapLayers[i];
              // Definitions are requested for EPSG:28992, which picks the matrix set of tile
              // layers.
              layer.ToJsLayerDef(sbLayerJs, sJsId, "EPSG:28992");
              layer.ToJsAddLayer(sbSelectedJs, sJsId);
            }
            sbLayerJs.AppendLine("};");
            sbSelectedJs.AppendLine("];");
            sbLayerJs.Append(sbSelectedJs);
          }
          // The same replacement runs on both paths, so the output carries /bag urls whether it
          // was built or taken from the cache.
          sbLayerJs.Replace("/bagviewer", "/bag");  // issue 42451 change existing db BAGviewer service urls
          app.Cache.Add(sbLayerJs.ToString(), "MAPLAYERSJS", "GEO", "ALL", sTimestamp);
        }
        else
        {
          sbLayerJs.Replace("/bagviewer", "/bag");  // issue 42451 change existing db BAGviewer service urls
        }

        sbJs.Append(sbLayerJs);
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
      return sbJs;
    }

    /// <summary>
    /// Only the localized strings for the new-layer dialog; no layer data is produced.
    /// </summary>
    public static string GetJsNewMapLayers(Dorneno.DornenoApp.App app)
    {
      StringBuilder sbJs = new StringBuilder("\r\nvar DornenoGeoStrings = DornenoGeoStrings || {};\r\n");
      try
      {
        AddJsString(app, sbJs, "BUSY");
        AddJsString(app, sbJs, "NML_ABORTED");
        AddJsString(app, sbJs, "NML_DUPLICATE");
        AddJsString(app, sbJs, "NML_LAYERS");
        AddJsString(app, sbJs, "NML_PROCESSED");
        AddJsString(app, sbJs, "NML_TOOLTIP_DUPLICATE");
        AddJsString(app, sbJs, "NML_TOOLTIP_IMPORT");
        AddJsString(app, sbJs, "NML_TOOLTIP_PREVIEW");
        AddJsString(app, sbJs, "SCANTREE_BUSY");
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
      return sbJs.ToString();
    }

    private static void AddJsString(Dorneno.DornenoApp.App app, StringBuilder sbJs, string sId)
    {
      try
      {
        // Emits a line such as DornenoGeoStrings.BUSY = '…'; a failing lookup is traced and the
        // string is left out.
        sbJs.AppendLine(string.Format("DornenoGeoStrings.{0} = {1};", sId, DornenoGlobal.JSEncodeQuoted(app.LoadString(sId))));
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
    }

    // https://geoforum.nl/t/set-opacity-openlayers-geometry-is-getting-weired/4212
    // return the component alpha value to make for opacity;
    // it is product of the component alpha times the layer opacity (e.g. .5 * .5 = .25);
    // Math.sqrt((Math.sqrt(.25))) = .7071068  therefore:
    // fillOpacity: .7071068 * .7071068 = .5        and strokeOpacity: .7071068
    // fillOpacity: .9054822 * .9054822 = .8199069  and strokeOpacity: .9054883
    #region helper functions for OL WFS styling

    public double Wfs_StrokeOpacity
    {
      // Fourth root of the fill opacity, e.g. transparency 90 gives fill 0.1 and stroke about
      // 0.56; a fill of 0 keeps stroke 0.
      get
      {
        double o = Wfs_FillOpacity;
        if (o > 0) 
          o = Math.Sqrt(Math.Sqrt(o));
        return o;
      }
    }

    public double Wfs_FillOpacity
    {
      // The subtraction of a uint from 100 is done in long arithmetic, so a transparency over 100
      // gives a negative value that clamps to 0 rather than wrapping; transparency 99 gives 0.01.
      get { return (.01 * Math.Max(0, Math.Min(100, 100 - Wfs_Transparency))); }
    }
    #endregion helper functions for OL WFS styling

    #endregion JavaScript for client

    #region load new map layers, preview, import, set WGS84 bounding box
    /// <summary>
    /// adds JavaScript to preview Geo WFS map layer that has not been added
    /// </summary>
    public static void AddPreviewJs(App app, string sMapLayerItemKey, StringBuilder sbJs)
    {
      // The argument is first read as posted new-layer data; when that yields no layer it is
      // treated as the item key of a stored layer.
      MapLayer ml = MapLayer.FromNewMapLayerData(app, sMapLayerItemKey);
      if (ml != null)
      {
        // A new layer gets a generated Id, and the preview id below is built from it.
        sMapLayerItemKey = ml.Id;
      }
      else
      {
        string sWhere = string.Format("SELECT {0} FROM ITEM WHERE ITEM_KEY={1} AND ITEMTYPE_KEY='{2}' AND ITEM_DELETED IS NULL",
          MapLayer.LayerItemFields, app.DataConn.SqlEncode(sMapLayerItemKey), MapLayer.LAYER_ITEMTYPE);
        DataRow dr = app.DataConn.SqlFirstRow(sWhere);
        if (dr != null)
          ml = MapLayer.FromDataRow(dr);
      }

      if (ml != null && ml.IsValidLayer)
      {
        // Forced on so the JavaScript writers emit the layer whatever its stored flag.
        ml.ShowLayer = true;
        ml.DornenoApp = app;

        sbJs.AppendLine("if (window.PdokInstance && window.PdokInstance.defaultLayers) {");
        string sTempId = "PREVIEW_" + sMapLayerItemKey;

        // Replaces the client's default layer set with only this preview layer, added as visible.
        sbJs.Append("  window.PdokInstance.defaultLayers = {");
        ml.ToJsLayerDef(sbJs, sTempId, "EPSG:28992");
        sbJs.AppendLine("};");

        sbJs.Append("  window.PdokInstance.addLayers([");
        ml.ToJsAddLayer(sbJs, sTempId, true);
        sbJs.AppendLine("], api.map);\r\n}");

        if (!string.IsNullOrEmpty(ml.WGS84BoundingBox))
        {
          // The layer box is intersected with the RD area; null means no overlap.
          double[] adblWGS84BBox = GeoCommon.IntersectBBoxWithRD(GeoCommon.ParseBBoxValues(ml.WGS84BoundingBox));
          if (adblWGS84BBox == null)
          {
            // fallback zoom to max bounding box if layer does not intersect in Dutch rijksdriehoek WGS84 bounding box
            sbJs.AppendLine(string.Format("  api.map.zoomToExtent([{0}], true);", GeoCommon.RDBBoxString(GeoCommon.MaxRDWGS84BBox).Replace(' ', ',')));
          }
          else
          {
            sbJs.AppendLine(string.Format("  api.map.zoomToExtent([{0}], true);", GeoCommon.RDBBoxString(adblWGS84BBox).Replace(' ', ',')));
            // After zooming to the box, a zoom still below MinZoom is raised by centering on the
            // box center, converted to RD coordinates, at MinZoom.
            sbJs.AppendLine(string.Format("  if (api.map.getZoom() < {0})", ml.MinZoom));
            double[] adblWGS84Center = GeoCommon.GetBBoxCenter(adblWGS84BBox);
            int iRdx, iRdy;
            GeoBAG.LatLongToRD(adblWGS84Center[1], adblWGS84Center[0], out iRdx, out iRdy);
            sbJs.AppendLine(string.Format("    api.map.setCenter(new OpenLayers.LonLat({0},{1}),{2});",
              iRdx, iRdy, ml.MinZoom));
          }
        }
      }
    }

    /// <summary>
    /// creates a new user defined WFS map layer from new map layer data
    /// </summary>
    public static MapLayer FromNewMapLayerData(App app, string sNewMapLayerData)
    {
      try
      {
        // The data is name-value form text, then "|LAYER:" and pipe-separated layer fields:
        // feature name, title, SRS names, box, an unused field and an optional namespace. Text
        // without the marker, or with it at position 0, yields null.
        int iBarIndex = sNewMapLayerData.IndexOf("|LAYER:");
        if (iBarIndex > 0)
        {
          StringDictionary nvc = ImportLayers.NameValueDictionary(sNewMapLayerData.Substring(0, iBarIndex));
          string[] asLayerData = sNewMapLayerData.Substring(iBarIndex + "|LAYER:".Length).Split('|');
          if (nvc.Count > 0 && asLayerData.Length >= 5)
          {
            string sUrl = DornenoGlobal.ConvertNullAndTrim(nvc["txturl"]);
            bool bTempBypassProxy = DornenoGlobal.ConvertNullToBool(nvc["chkbypassproxy"]);
            string sWfsUserId = DornenoGlobal.ConvertNullAndTrim(nvc["txtwfsuser"]);
            string sWfsPassword = DornenoGlobal.ConvertNullAndTrim(nvc["txtwfspassword"]);
            string sTimestamp = DornenoGlobal.ConvertNullAndTrim(nvc["timestamp"]);
            if (string.IsNullOrEmpty(sTimestamp))
              sTimestamp = DornenoGlobal.TimestampString();

            // for new Geo WFS layer possibly add authentication data to temporary cache
            if (sWfsUserId.Length > 0)
              AddBasicAuthenticationDataToExpiringCache(app, sUrl, sWfsUserId, sWfsPassword);

            // for new Geo WFS layer possibly configure temporary optimizations
            if (Uri.IsWellFormedUriString(sUrl, UriKind.Absolute))
            {
              Uri uriWfs = new Uri(sUrl);
              if (bTempBypassProxy)
                TemporarilyBypassProxy(app, uriWfs);
              // Adds the host to the cached user-defined domain list, and optionally to the proxy
              // bypass list, ahead of storing the layer.
              TemporarilyAddWfsPreviewToAllowedDomains(app, uriWfs);
            }

            string sFeatureName = asLayerData[0];
            string sLayerTitle = asLayerData[1];
            string sSrc = asLayerData[2];
            double[] adblWGS84BBox = GeoCommon.ParseBBoxValues(asLayerData[3]);
            string sFeatureNS = asLayerData.Length > 5 ? asLayerData[5] : string.Empty;
            // Two HTTP requests follow: DescribeFeatureType for the geometry name and a hit count
            // for the minimum zoom.
            string sWfsName = WfsFeatureTypeGeometryName(sUrl, sFeatureName, sWfsUserId, sWfsPassword, ref sFeatureNS);
            MapLayer ml = new MapLayer(app);
            ml.Id = DornenoGlobal.DornenoGetUID();
            ml.Layer_Type = LayerType.WFS;
            ml.MinZoom = WfsFeatureTypeMinZoom(sUrl, sFeatureName, sWfsUserId, sWfsPassword, adblWGS84BBox);
            ml.IsBaseLayer = false;
            ml.SingleTile = true;
            ml.Name = sLayerTitle;
            ml.Url = sUrl;
            ml.SrsNames = sSrc;
            // Strips a namespace prefix, e.g. "bag:pand" gives "pand"; without a colon IndexOf
            // returns -1 and the whole name is kept.
            ml.Wfs_FeatureType = sFeatureName.Substring(sFeatureName.IndexOf(':') + 1);
            ml.Wfs_FeatureNS = sFeatureNS;
            ml.Wfs_GeometryName = sWfsName;
            ml.Wfs_StrokeWidth = 2;
            ml.Wfs_Transparency = 90;
            ml.Wfs_UseMarker = true;
            ml.Sequence = 0;
            // With Sequence 0 an unknown feature type gets the first style of the table.
            ml.SetStandardLayerStyle();
            ml.UserDefined = true;
            string sAddedOn = app.LoadString("WFS_ADDED_ON");
            // The localized "added on" text has %1 replaced by the formatted timestamp date, so
            // each import day gets its own tree root.
            ml.Tree_Root = sAddedOn.Replace("%1", DornenoDate.CustomDateFormat(DornenoGlobal.TimestampToDate(sTimestamp), app.User.Language, true));
            ml.Tree_Folder = app.LoadString("WFS_VECTORLAYERS");
            if (nvc.ContainsKey("shown"))
            {
              ml.m_iCountShown = DornenoGlobal.ConvertNullToInt32(nvc["shown"]);
              // m_iCountShown was just preset, so no query runs; e.g. shown=49 is below 50, so the
              // layer is shown and the count becomes 50.
              if (ml.CountShown() < MAXSHOWNLAYERS)
              {
                ml.ShowLayer = true;
                ml.m_iCountShown++;
              }
              // The text before '%' is added to the tree-root lookup table when no row with that
              // subject exists yet.
              sAddedOn = sAddedOn.Split('%')[0].Trim();
              if (sAddedOn.Length > 0 && app.DataConn.SqlFirstString("SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY='GEOTBL_TREE_ROOT' AND ITEMTYPE_KEY='TABLECON' AND ITEM_DELETED IS NULL AND SUBJECT1=" + app.DataConn.SqlEncode(sAddedOn), Index.AK_ITEM_PARENT).Length == 0)
              {
                IGaltaNiaTable idit = GaltaNia.GetIGaltaNiaFromExpiringCache("GEOTBL_TREE_ROOT", app) as IGaltaNiaTable;
                if (idit != null)
                  idit.AddTableValue(sAddedOn, sAddedOn);
              }
            }
            // The box must parse into four values; otherwise indexing throws and the catch makes
            // the method return null.
            ml.WGS84BoundingBox = string.Format(CultureInfo.InvariantCulture, "{0:0.0#######} {1:0.0#######} {2:0.0#######} {3:0.0#######}", adblWGS84BBox[0], adblWGS84BBox[1], adblWGS84BBox[2], adblWGS84BBox[3]);
            ml.Layer_Timestamp = sTimestamp;
            if (sWfsUserId.Length > 0)
            {
              ml.NeedsAuthentication = true;
              ml.UserId = sWfsUserId;
              // Stored encrypted; NeedsBasicAuthentication decrypts it when reading.
              ml.UserPwd = DornenoGlobal.DornenoEncrypt2(sWfsPassword);
            }
            return ml;
          }
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
      return null;
    }

    /// <summary>
    /// number of geo map layers that are shown
    /// </summary>
    public static int CountShown(Dorneno.DornenoApp.App app)
    {
      // Counts stored layers with BOL4='1', the column ShowLayer is written to.
      return app.DataConn.SqlFirstNum(
        "SELECT COUNT(*) FROM ITEM WHERE IT_PARENT_KEY='" + LAYERS_BOOK_KEY + "' AND ITEMTYPE_KEY='" + LAYER_ITEMTYPE + "'" +
        " AND ITEM_DELETED IS NULL AND BOL4='1'", Index.AK_ITEM_PARENT);
    }

    /// <summary>
    /// number of geo map layers that are shown
    /// </summary>
    public int CountShown()
    {
      // Counted once per instance; later calls return the stored value, which FromNewMapLayerData
      // also increments.
      if (m_iCountShown < 0)
        m_iCountShown = CountShown(m_app);
      return m_iCountShown;
    }

    /// <summary>
    /// minimum zoom level derived from the feature count of the WFS feature type
    /// </summary>
    private static uint WfsFeatureTypeMinZoom(string sWfsUrl, string sFeatureTypeName, string sUserId, string sPassword, double[] adblWGS84BBox)
    {
      try
      {
        int iCountFeatures = -1;
        bool bNoResult = false;
        // First tries a WFS 2.0.0 hits request; a missing or non-numeric numberMatched, such as
        // "unknown", triggers the 1.1.0 request.
        using (HttpWebResponse hwr = ImportLayers.GetWfsWebResponse(sWfsUrl + "?service=WFS&version=2.0.0&request=GetFeature&resultType=hits&typeName=" + sFeatureTypeName, sUserId, sPassword))
        {
          XmlDocument xd = new XmlDocument();
          xd.Load(hwr.GetResponseStream());
          bNoResult = !xd.DocumentElement.HasAttribute("numberMatched") || !int.TryParse(xd.DocumentElement.Attributes["numberMatched"].Value, out iCountFeatures);
        }
        if (bNoResult)
        {
          using (HttpWebResponse hwr = ImportLayers.GetWfsWebResponse(sWfsUrl + "?service=WFS&version=1.1.0&request=GetFeature&resultType=hits&typeName=" + sFeatureTypeName, sUserId, sPassword))
          {
            XmlDocument xd = new XmlDocument();
            xd.Load(hwr.GetResponseStream());
            // WFS 1.1.0 reports the count in numberOfFeatures.
            if (xd.DocumentElement.HasAttribute("numberOfFeatures"))
              int.TryParse(xd.DocumentElement.Attributes["numberOfFeatures"].Value, out iCountFeatures);
          }
        }
        // A count of 0 or less, or any failure, gives the default minimum zoom of 12.
        if (iCountFeatures > 0)
          return (uint)MinZoomFromFeatureCount(iCountFeatures, EPSG.RD, adblWGS84BBox);
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
      return WFS_MINZOOM_DEFAULT;
    }

    public static string UserDefinedWfsServiceDomains(Dorneno.DornenoApp.App app)
    {
      return GetWfsDomainsList(app, "BOL5");
    }

    /// <summary>
    /// Adds the host to the cached user-defined domain list and returns true, also when it was
    /// already there. A null uri drops the cache entry, so the next read rebuilds the list from the
    /// database.
    /// </summary>
    internal static bool TemporarilyAddWfsPreviewToAllowedDomains(Dorneno.DornenoApp.App app, Uri uri)
    {
      try
      {
        if (uri == null)
        {
          app.Cache.ExpiringCache.Remove(WFSDOMAINSCACHEKEYPREFIX + "BOL5");
        }
        else
        {
          string sDomains = UserDefinedWfsServiceDomains(app);
          // Wrapping list and host in '|' makes the match whole-host, e.g. "b.nl" is found in
          // "|a.nl|b.nl|" but not inside "|sub.b.nl|".
          if (("|" + sDomains + "|").IndexOf("|" + uri.Host + "|", StringComparison.InvariantCultureIgnoreCase) >= 0)
            return true;
          if (sDomains.Length > 0)
            sDomains += "|";
          sDomains += uri.Host;
          app.Cache.ExpiringCache[WFSDOMAINSCACHEKEYPREFIX + "BOL5"] = sDomains;
        }
        return true;
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
      return false;
    }

    public static string BypassProxyWfsServiceHosts(Dorneno.DornenoApp.App app)
    {
      return GetWfsDomainsList(app, "BOL6");
    }

    /// <summary>
    /// Same as the domain method above, for the proxy bypass host list kept under the BOL6 key.
    /// </summary>
    internal static bool TemporarilyBypassProxy(Dorneno.DornenoApp.App app, Uri uri)
    {
      try
      {
        if (uri == null)
        {
          app.Cache.ExpiringCache.Remove(WFSDOMAINSCACHEKEYPREFIX + "BOL6");
        }
        else
        {
          string sDomains = BypassProxyWfsServiceHosts(app);
          if (("|" + sDomains + "|").IndexOf("|" + uri.Host + "|", StringComparison.InvariantCultureIgnoreCase) >= 0)
            return true;
          if (sDomains.Length > 0)
            sDomains += "|";
          sDomains += uri.Host;
          app.Cache.ExpiringCache[WFSDOMAINSCACHEKEYPREFIX + "BOL6"] = sDomains;
        }
        return true;
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
      return false;
    }

    /// <summary>
    /// Returns the cached pipe-separated host list for the flag column, or on a miss reads distinct
    /// urls of flagged layers, keeps hosts of well-formed http and https urls, sorts them and
    /// caches the result.
    /// </summary>
    private static string GetWfsDomainsList(Dorneno.DornenoApp.App app, string sBolField)
    {
      string sDomains = string.Empty;
      try
      {
        string sCacheKey = WFSDOMAINSCACHEKEYPREFIX + sBolField;
        sDomains = app.Cache.ExpiringCache[sCacheKey] as string;
        if (sDomains == null)
        {
          sDomains = string.Empty;
          DataSet ds = new DataSet();
          string sql = "SELECT DISTINCT URL FROM ITEM WHERE IT_PARENT_KEY='GEO_MAP_LAYERS' AND ITEMTYPE_KEY='GEOMAPLAYER'" +
            " AND ITEM_DELETED IS NULL AND URL IS NOT NULL" + string.Format(" AND {0}='1'", sBolField);
          app.DataConn.SqlQuery(sql, ds, "ITEM", Index.AK_ITEM_PARENT);
          if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
          {
            DornenoSortedList sorted = new DornenoSortedList();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
              string sUrl = DornenoGlobal.ConvertNullAndTrim(dr[0]);
              if (sUrl.Length > 3 && Uri.IsWellFormedUriString(sUrl, UriKind.Absolute))
              {
                Uri uri = new Uri(sUrl);
                if (string.Compare(uri.Scheme, Uri.UriSchemeHttp, true) == 0 ||
                    string.Compare(uri.Scheme, Uri.UriSchemeHttps, true) == 0)
                  sorted.Add(uri.Host);
              }
            }
            sDomains = string.Join("|", sorted.List);
          }
          ds.Dispose();
          // An empty list is cached too, so repeated misses do not query again while the entry
          // lives.
          app.Cache.ExpiringCache[sCacheKey] = sDomains;
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
      return sDomains;
    }

    #endregion load new map layers, preview, import, set WGS84 bounding box

    #region basic authentication helpers

    /// <summary>
    /// look up the basic authentication data for a service url
    /// </summary>
    public static bool NeedsBasicAuthentication(Dorneno.DornenoApp.App app, string sUrl, out string sUserId, out string sUserPwd)
    {
      try
      {
        if (!string.IsNullOrEmpty(sUrl) && Uri.IsWellFormedUriString(sUrl, UriKind.Absolute))
        {
          Uri uri = new Uri(sUrl);
          sUrl = uri.GetLeftPart(UriPartial.Path).ToUpper();
          string sCacheKey = MLAUTHCACHEKEYPREFIX + sUrl;
          string sAuth = app.Cache.ExpiringCache[sCacheKey] as string;
          if (sAuth == null)
          {
            sAuth = string.Empty;
            // Takes the first layer whose url starts with that path and has both user and password
            // columns filled.
            string sql = "SELECT TEXT7, TEXT8 FROM ITEM" +
              " WHERE IT_PARENT_KEY='GEO_MAP_LAYERS' AND ITEMTYPE_KEY='GEOMAPLAYER'" +
              " AND ITEM_DELETED IS NULL AND TEXT7 IS NOT NULL AND TEXT8 IS NOT NULL" +
              " AND " + app.DataConn.UpperWhenNeeded("URL") + " LIKE " + app.DataConn.SqlEncode(uri.GetLeftPart(UriPartial.Path).ToUpper() + "%");
            DataRow dr = app.DataConn.SqlFirstRow(sql, Index.AK_ITEM_PARENT);
            if (dr != null)
              sAuth = DornenoGlobal.ConvertNullAndTrim(dr[1]) + '|' + DornenoGlobal.ConvertNullAndTrim(dr[0]);
            // Kept with a 30-second sliding expiration, so changes in the database show up after
            // at most that idle time.
            app.Cache.ExpiringCache.Insert(sCacheKey, sAuth, null, Cache.NoAbsoluteExpiration, new TimeSpan(0,0,30));
          }
          if (!string.IsNullOrEmpty(sAuth))
          {
            // Split at the first '|'; the password part is decrypted, and true is returned only
            // when the user id is non-empty.
            int i = sAuth.IndexOf('|');
            if (i >= 0)
            {
              sUserPwd = DornenoGlobal.DornenoDecrypt2(sAuth.Substring(0, i));
              sUserId = sAuth.Substring(i + 1);
              return sUserId.Length > 0;
            }
          }
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
      // Both out values are null whenever false is returned.
      sUserId = sUserPwd = null;
      return false;
    }

    /// <summary>
    /// always overwrite any existing data, even when empty
    /// </summary>
    private static bool AddBasicAuthenticationDataToExpiringCache(Dorneno.DornenoApp.App app, string sUrl, string sUserId, string sUserPwd)
    {
      try
      {
        if (!string.IsNullOrEmpty(sUrl) && Uri.IsWellFormedUriString(sUrl, UriKind.Absolute))
        {
          Uri uri = new Uri(sUrl);
          sUrl = uri.GetLeftPart(UriPartial.Path).ToUpper();
          string sCacheKey = MLAUTHCACHEKEYPREFIX + sUrl;
          // Same "encrypted password|user id" format NeedsBasicAuthentication parses; the method
          // returns false in every case.
          app.Cache.ExpiringCache[sCacheKey] = DornenoGlobal.DornenoEncrypt2(sUserPwd) + '|' + sUserId;
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
      return false;
    }
    #endregion basic authentication helpers

    #region tables and schema
    /// <summary>
    /// Field names paired by position with the column names below; both arrays have 32 entries and
    /// must stay aligned when either changes.
    /// </summary>
    private static string[] m_asMapLayerClassFields = new string[] {
      "Id", "Sequence", "Layer_TimeStamp", "Layer_Type", "Name", 
      "ShortName", "Url", "Tree_Root", "Tree_Folder", "Layers", 
      "SrsNames", "MinResolution", "MaxResolution", "MinZoom", "SingleTile", 
      "IsBaseLayer", "UserId", "UserPwd", "UserPwd", "Wfs_FeatureType", 
      "Wfs_FeatureNS", "Wfs_GeometryName", "Wfs_LayerStyle_Id", "Wfs_StrokeWidth", "Wfs_Transparency", 
      "Wfs_UseMarker", "Wfs_ZOrder", "ShowLayer", "UserDefined", "BypassProxy",
      "WGS84BoundingBox", "NeedsAuthentication"};

    /// <summary>
    /// Column names paired by position with the field names above, e.g. index 27 pairs ShowLayer
    /// with BOL4.
    /// </summary>
    private static string[] m_asMapLayerItemFields = new string[] {
      "ITEM_KEY", "IT_SEQUENCE", "ITEM_TIMESTAMP", "SEX", "TEXT1",
      "SUBJECT1", "URL", "TEXT2", "TEXT3", "MARK", 
      "TITLE", "PHONE1", "PHONE2", "NUM1", "BOL1",
      "BOL2", "TEXT7", "TEXT8", "TEXT9", "PREFIX",
      "SURNAME", "SALUTATION", "INITIALS", "NUM2", "NUM3", 
      "BOL3", "NUM4", "BOL4", "BOL5", "BOL6",
      "SUBJECT2", "BOL7"};

    /// <summary>
    /// "field name|table title" entries for which AddLayerFieldTable builds lookup tables.
    /// </summary>
    private static string[] m_asLayerFieldTables =
    { "Layer_Type|Geo map layer type",
      "Tree_Root|Geo map layer category",
      "Tree_Folder|Geo map layer group" };

    /// <summary>
    /// Each entry is "name|marker image|fill color|stroke color"; the name is the style id, the
    /// image name finds a style, and order drives the Sequence rotation.
    /// </summary>
    private static string[] m_asWfsLayerStyles = 
    {
      "Red (rood)|sq8a.png|#ff0e13|#990003",
      "Lavender (lavendel)|sq8b.png|#a69dff|#544c99",
      "Yellow (geel)|sq8c.png|#fff30a|#b3aa00",
      "Green (groen)|sq8d.png|#4fff03|#2f9902",
      "Pink (roze)|sq8e.png|#ffbfbf|#bf7373",
      "Sky blue (hemelsblauw)|sq8f.png|#4de3ff|#0098b3",
      "Orange (oranje)|sq8g.png|#ff7f16|#bf5600",
      "Blue (blauw)|sq8h.png|#0036dd|#002699",
      "Light green (lichtgroen)|sq8i.png|#bbff9a|#88cc66",
      "Magenta (magenta)|sq8j.png|#ff0dc0|#b30083",
      "Azure (lichtblauw)|sq8k.png|#c7f5ff|#3db2cc",
      "Light yellow (lichtgeel)|sq8l.png|#fffabe|#ccc57a",
      "Gray (grijs)|sq8m.png|#f0f0f0|#bfbfbf"
    };
    #endregion tables

    /// <summary>
    /// Orders layers for GetJs: both WFS by z-order ascending, then by display name ignoring case.
    /// </summary>
    private class CompareMapLayersByDisplayName : IComparer<MapLayer>
    {
      public int Compare(MapLayer x, MapLayer y)
      {
        int n = 0;
        if (x != null && y != null && x.Layer_Type == LayerType.WFS && y.Layer_Type == LayerType.WFS)
          n = (int)x.Wfs_ZOrder - (int)y.Wfs_ZOrder;
        // Null layers compare through a null display name.
        if (n == 0)
          n = string.Compare(x == null ? null : x.DisplayName, y == null ? null : y.DisplayName, true);
        return n;
      }
    }
  }

}
