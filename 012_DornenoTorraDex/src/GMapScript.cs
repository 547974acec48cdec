/*
 * Builds the JavaScript and HTML that a page embeds to show a Google Maps v3 map of item points
 * and its legend, plus static helpers that build "key=text" option lists. An instance wraps a
 * DornenoGMap and the HttpContext. When the map has no points, ScaleMap, LoadPoints and
 * CreateIcons each fall back to the list stored in the session under SessionStateKey, which
 * carries the current page number. The script from LoadControls creates the global `map` variable,
 * so it must run before the script from ScaleMap and LoadPoints, which call methods on `map`.
 * ListItemProfiles leaves per-thread results that FirstNonFixedProfileIdx and
 * FirstNonFixedProfileKey read back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.Globalization;
using System.Data;
using System.Data.OleDb;
using System.Web;
using Dorneno.GaltaNia;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.TorraDex
{
  public class GMapScript
  {
    #region Constructor
    /// <summary>
    /// gmap may be null, and then every script and legend property returns null. The session
    /// fallbacks read context.Session, so context must be non-null whenever the map has no points.
    /// </summary>
    public GMapScript(DornenoGMap gmap, HttpContext context)
    {
      m_GMap = gmap;
      m_HttpContext = context;
    }
    #endregion

    #region Public Member Methods
    /// <summary>
    /// Inline style that LoadControls writes onto the element with id 'gmap'.
    /// </summary>
    public string CssStyle
    {
      get { return m_sCssStyle; }
      set { m_sCssStyle = value; }
    }

    /// <summary>
    /// Overview has the same value as OverviewResultWindow, so comparisons treat them as one case.
    /// Only FullTextSearchFrame changes the script that LoadControls emits.
    /// </summary>
    public enum GMapStyle
    {
      FullTextSearchFrame = 0,
      OverviewResultWindow,
      // the map web service's (011) style for links from other sites (no file numbers it)
      ExternalLinks = 2,
      // the map page's (234, DornenoGMap.aspx) name of the overview result window
      Overview = OverviewResultWindow
    };
    public GMapStyle MapStyle
    {
      set { m_MapStyle = value; }
      get { return m_MapStyle; }
    }

    /// <summary>
    /// Matched against each point's PageNumbers list, and also used as the suffix of
    /// SessionStateKey.
    /// </summary>
    public int CurrentPageNumber
    {
      set { m_iCurrentPageNumber = value; }
      get { return m_iCurrentPageNumber; }
    }

    /// <summary>
    /// The getter appends "_" and the page number, clamped to at least 1. For example, base "res"
    /// with page 0 or 1 gives "res_1", and page 3 gives "res_3". Session entries add
    /// "_GMAP_POINTS", "_GMAP_MIN" or "_GMAP_MAX" to this, and assigning a value read from the
    /// getter adds the suffix a second time.
    /// </summary>
    public virtual string SessionStateKey
    {
      set { m_sSessionStateKey = value; }
      get { return m_sSessionStateKey + "_" + Math.Max(m_iCurrentPageNumber, 1).ToString(); }
    }

    /// <summary>
    /// Produces statements for the page's load handler: style the map element, create `map` with
    /// terrain type, zoom 7, a fixed center and no map-type or Street View controls, and wire up
    /// the search control when requested.
    /// </summary>
    public string LoadControls
    {
      get
      {
        string sJs =
                    "  var oGMap = document.getElementById('gmap');\r\n" +
                    "  if(oGMap)\r\n" +
                    "    oGMap.setAttribute('style', " + DornenoGlobal.JSEncodeQuoted(CssStyle) + ");\r\n";

        // GSearchOnLoad is emitted before the map exists, so it cannot depend on `map`.
        if (MapStyle == GMapStyle.FullTextSearchFrame)
        {
          sJs +=
                    "      GSearchOnLoad();\r\n";
        }

        sJs +=
                    "  var mapoptions = {center: new google.maps.LatLng(52.08396617757429,5.132353614739947),zoom:7,mapTypeId:google.maps.MapTypeId.TERRAIN,mapTypeControl:false,streetViewControl:false};\r\n" +
                    "  map = new google.maps.Map(oGMap,mapoptions);\r\n";

        // This part must come after the map is created, because GSearchControl.initialize receives
        // `map`.
        switch (MapStyle)
        {
          case GMapScript.GMapStyle.FullTextSearchFrame:
            sJs +=
              "var gs = new GSearchControl();\r\n" +
              "gs.initialize(map);\r\n";
            break;
        }

        return sJs;
      }
    }

    /// <summary>
    /// Returns one statement that either centers the map or fits it to a bounding box. Configured
    /// zoom limits take priority over the bounds stored in the session.
    /// </summary>
    public string ScaleMap
    {
      get
      {
        if (m_GMap != null)
        {
          if (m_GMap.Points == null || m_GMap.Points.Count == 0)
          {
            m_GMap.Points = GetGMapPointsFromSession;
          }
          DornenoGMapPoint oMin = null, oMax = null;
          // Locked zoom is used only when the configured rectangle has nonzero width and height.
          // For example, ZoomMinXLng equal to ZoomMaxXLng makes it degenerate, and the session
          // bounds are used instead.
          if (m_GMap.Options != null && m_GMap.Options.LockZoom && m_GMap.Options.ZoomMinXLng != m_GMap.Options.ZoomMaxXLng && m_GMap.Options.ZoomMinYLat != m_GMap.Options.ZoomMaxYLat)
          {
            oMin = new DornenoGMapPoint(double.MaxValue);
            oMin.XLng = m_GMap.Options.ZoomMinXLng;
            oMin.YLat = m_GMap.Options.ZoomMinYLat;
            oMax = new DornenoGMapPoint(double.MinValue);
            oMax.XLng = m_GMap.Options.ZoomMaxXLng;
            oMax.YLat = m_GMap.Options.ZoomMaxYLat;
          }
          else
          {
            // Bounds found in the session overwrite m_GMap.Min and Max before they are read.
            if (m_HttpContext.Session != null)
            {
              if (m_HttpContext.Session[SessionStateKey + "_GMAP_MIN"] != null)
                m_GMap.Min = (DornenoGMapPoint)m_HttpContext.Session[SessionStateKey + "_GMAP_MIN"];
              if (m_HttpContext.Session[SessionStateKey + "_GMAP_MAX"] != null)
                m_GMap.Max = (DornenoGMapPoint)m_HttpContext.Session[SessionStateKey + "_GMAP_MAX"];
            }
            oMin = m_GMap.Min;
            oMax = m_GMap.Max;
          }

          // With no points, the center comes from the "LastMapLocation" cookie, stored as
          // "lng,lat" in invariant culture. For example, "5.1,52.0" becomes LatLng(52,5.1),
          // because LatLng takes latitude first.
          if (m_GMap.Points == null || m_GMap.Points.Count == 0)
          {
            string sLoc = DornenoGlobal.ConvertNullAndTrim(DornenoGlobal.GetCookie("LastMapLocation", true));
            // IndexOf > 0 rejects a value that starts with a comma. An empty, malformed or
            // unparsable cookie drops through to the fixed center.
            if (sLoc.IndexOf(',') > 0)
            {
              string[] sArr = sLoc.Split(',');
              if (sArr.Length > 1)
              {
                double dLng, dLat;
                if (double.TryParse(sArr[0], NumberStyles.Float, CultureInfo.InvariantCulture, out dLng) &&
                    double.TryParse(sArr[1], NumberStyles.Float, CultureInfo.InvariantCulture, out dLat))
                  return "map.setCenter(new google.maps.LatLng(" + dLat.ToString("R", CultureInfo.InvariantCulture) + "," + dLng.ToString("R", CultureInfo.InvariantCulture) + "),7);";
              }
            }
            return "map.setCenter(new google.maps.LatLng(52.08396617757429,5.132353614739947),7);";
          }
          else
          {
            // Points exist, so the map is fitted to the Min/Max corners.
            return "var bounds = new google.maps.LatLngBounds(new google.maps.LatLng(" + oMin.LatLng + ",false),new google.maps.LatLng(" + oMax.LatLng + "));\r\n" +
                   "map.fitBounds(bounds);";
          }
        }
        else
          return null;
      }
    }

    /// <summary>
    /// Emits one LdPt call per point shown on the current page, in list order.
    /// </summary>
    public string LoadPoints
    {
      get
      {
        if (m_GMap != null)
        {
          StringBuilder oSb = new StringBuilder();
          // Read once here rather than once per point inside the loop.
          string sItemPageShortUrl = Common.DornenoApp.Config.ItemPageShortUrl;
          // Any exception is traced and the script built so far is returned, so the output can be
          // partial.
          try
          {
            if (m_GMap.Points == null || m_GMap.Points.Count <= 0)
            {
              m_GMap.Points = GetGMapPointsFromSession;
            }
            if (m_GMap != null && m_GMap.Points != null)
            {
              foreach (DornenoGMapPoint point in m_GMap.Points)
              {
                // Wrapping both sides in pipes forces a whole-number match. For example,
                // PageNumbers "1|12" becomes "|1|12|", which does not contain "|2|" for page 2 but
                // does contain "|12|" for page 12.
                if (("|" + point.PageNumbers + "|").IndexOf("|" + DornenoGlobal.ConvertNumToStr(m_iCurrentPageNumber) + "|") >= 0)
                {
                  oSb.AppendLine("LdPt(" + point.LatLng + "," +
                                            point.MarkerId + "," +
                                            DornenoGlobal.JSEncodeQuoted(point.MarkerToolTip) + "," +
                                            point.HtmlInfo(sItemPageShortUrl) + ");");
                }
              }
              // The location-saving call is scheduled 100 ms later, and only when at least one
              // point was emitted.
              if (oSb.Length > 0)
              {
                oSb.AppendLine("window.setTimeout(function () { SaveGoogleMapLocation(map); }, 100);");
              }
            }
          }
          catch (Exception ex)
          {
            Trace.WriteLine(ex);
          }

          return (oSb.ToString());
        }
        else
          return null;
      }
    }

    /// <summary>
    /// Emits one window-level icon assignment per distinct MarkerId among the points on the current
    /// page, with a line break after every fourth assignment.
    /// </summary>
    public string CreateIcons
    {
      get
      {
        //http://code.google.com/intl/en-EN/apis/maps/documentation/v3/services.html#Geocoding
        if (m_GMap != null)
        {
          string sJs = string.Empty;
          int iCount = 0;
          if (m_GMap.Points == null || m_GMap.Points.Count <= 0)
          {
            m_GMap.Points = GetGMapPointsFromSession;
          }
          if (m_GMap.Points != null)
          {
            foreach (DornenoGMapPoint point in m_GMap.Points)
            {
              if (("|" + point.PageNumbers + "|").IndexOf("|" + DornenoGlobal.ConvertNumToStr(m_iCurrentPageNumber) + "|") >= 0)
              {
                string sMarkerId = point.MarkerId;
                string sSearch = "window." + sMarkerId + "=";
                // The "window.<id>=" prefix already in the output acts as the duplicate check.
                if (sJs.IndexOf(sSearch) < 0)
                {
                  // The constructor name is the first character in upper case plus "Ic", and the
                  // second character is its first argument. For example, "mr" gives
                  // window.mr=MIc(r); and "dbx" with MarkerCat > 0 gives window.dbx=DIc(b,"x");.
                  // MarkerId needs at least two characters, or three when a category letter is
                  // taken.
                  sSearch += sMarkerId.Substring(0, 1).ToUpper() + "Ic(" + sMarkerId.Substring(1, 1);
                  if (sMarkerId.StartsWith("m"))
                    sSearch += ");";
                  else
                  {
                    sSearch += ",\"";
                    if (point.MarkerCat > 0)
                      sSearch += sMarkerId.Substring(2, 1).ToLower();
                    sSearch += "\");";
                  }
                  sJs += sSearch;
                  iCount += 1;
                  if (iCount % 4 == 0)
                    sJs += "\r\n  ";
                }
              }
            }
          }
          // TrimEnd removes the break left after a multiple of four entries.
          return sJs.TrimEnd();
        }
        else
          return null;
      }
    }

    /// <summary>
    /// Renders the legend items in the given order, with a separator row between runs of the same
    /// Type. Returns an empty string when there are no items.
    /// </summary>
    public string LegendHtml
    {
      get
      {
        if (m_GMap != null)
        {
          StringBuilder oSb = new StringBuilder();
          DornenoGMap.GMapLegendItem[] items = m_GMap.GetLegend();
          if (items != null && items.Length > 0)
          {
            oSb.Append("<table id='tblGMapLegend' class='GMapLegendTable'><tr><td>\r\n");
            // 0 stands for "no group yet", so no separator is written before the first run.
            DornenoGMap.GMapLegendItemType lastType = 0;
            for (int i = 0; i < items.Length; i++)
            {
              if (items[i].Type != lastType)
              {
                if (lastType != 0)
                  oSb.Append("</td></tr><tr><td class='GMapLegendSeparator'><hr></td></tr><tr><td>\r\n");
                lastType = items[i].Type;
              }
              // The CSS class and the click-handler name come from the type's enum name. For
              // example, type Category gives class 'GMapLegendCategory' and handler
              // GMapLegendCategory_OnClick(id, filterKey).
              oSb.Append("<div id='div" + items[i].ID + "' class='GMapLegend" + lastType.ToString() + "'>");
              // The description is HTML-encoded once and reused for both the title text and the
              // visible label. The visible label turns spaces into &nbsp; so it never wraps.
              string sDesc = HttpUtility.HtmlEncode(items[i].Description);
              oSb.Append("<a href='#' onclick='return GMapLegend" + lastType.ToString() + "_OnClick(\"" + items[i].ID + "\",\"" + items[i].FilterKey + "\")'>" +
                  "<img id='img" + items[i].ID + "' " +
                      "src=" + DornenoGlobal.JSEncodeQuoted(items[i].MarkerImageUrl) + " " +
                      "alt=" + DornenoGlobal.JSEncodeQuoted(items[i].ID) + " " +
                      "title=" + DornenoGlobal.JSEncodeQuoted(sDesc + " (" + items[i].Count + ")") + " " +
                      "border='0' />" +
                  "</a>");
              oSb.Append("&nbsp;" + sDesc.Replace(" ", "&nbsp;") + "</div>\r\n");
            }
            oSb.Append("</td></tr></table>");
          }
          return oSb.ToString();
        }
        else
          return null;
      }
    }
    #endregion

    #region Private Data Members
    private DornenoGMap m_GMap = null;
    private HttpContext m_HttpContext = null;
    private int m_iCurrentPageNumber = 0;
    private string m_sSessionStateKey = string.Empty;
    /// <summary>
    /// The default style makes the map full width and 250 px high, centered horizontally.
    /// </summary>
    private string m_sCssStyle = "width: 100%; height: 250px; margin-left: auto; margin-right: auto";
    private GMapStyle m_MapStyle;
    #endregion

    #region helpers
    /// <summary>
    /// These statics are kept per thread. They hold the result of the most recent
    /// ListItemProfiles call on the current thread, whatever its item type.
    /// </summary>
    [ThreadStatic]
    private static int m_iFirstNonFixedProfileIdx;
    [ThreadStatic]
    private static string m_sFirstNonFixedProfileKey;
    /// <summary>
    /// Needed because a fresh thread sees 0 in the int field. Without the flag,
    /// FirstNonFixedProfileIdx would report 0 instead of -1 before any listing.
    /// </summary>
    [ThreadStatic]
    private static bool m_bProfilesListed;
    /// <summary>
    /// Returns the point list stored under SessionStateKey + "_GMAP_POINTS", or null when there is
    /// no session or no entry. Callers assign the result to m_GMap.Points.
    /// </summary>
    internal List<DornenoGMapPoint> GetGMapPointsFromSession
    {
      get { List<DornenoGMapPoint> oGMapPoints = null; if (m_HttpContext.Session != null) { if (m_HttpContext.Session[SessionStateKey + "_GMAP_POINTS"] != null) oGMapPoints = (List<DornenoGMapPoint>)m_HttpContext.Session[SessionStateKey + "_GMAP_POINTS"]; } return oGMapPoints; }
    }
    #endregion

    #region Static Helper Methods
    public static string ListItemTypes()
    {
      return ListItemTypes(Common.DornenoApp.User.Language);
    }
    /// <summary>
    /// Builds "NAME=Label|NAME=Label" from every ItemType enum name whose singular label is
    /// non-empty. Any '&amp;' is removed and the first letter is raised, for example
    /// "DOCUMENT=Document".
    /// </summary>
    public static string ListItemTypes(string sUserLang)
    {
      string sRes = string.Empty;
      foreach (string name in Enum.GetNames(typeof(DornenoGlobal.ItemType)))
      {
        string id = Common.DornenoApp.GetDornenoStringFromTable("ITEMTYPE", name, "SINGULAR");
        if (id != null && id.Length > 0)
          DornenoGlobal.AddStringToList(ref sRes, name + "=" + DornenoGlobal.FirstUpper(id.Replace("&", string.Empty)), "|");
      }
      return sRes;
    }
    public static string ListItemProfiles(string sItemType)
    {
      return ListItemProfiles(sItemType, Common.DornenoApp.User.Language);
    }
    /// <summary>
    /// Resets the thread statics first, so they describe this call even when it returns empty.
    /// Returns "key=name|key=name" with fixed profiles first.
    /// </summary>
    public static string ListItemProfiles(string sItemType, string sUserLang)
    {
      m_iFirstNonFixedProfileIdx = -1;
      m_sFirstNonFixedProfileKey = string.Empty;
      m_bProfilesListed = true;
      // An empty or unknown item type yields an empty string with index -1.
      if (!string.IsNullOrEmpty(sItemType) && DornenoGlobal.ItemTypeIndex(sItemType) >= 0)
      {
        string sql = "SELECT ITEMPROFILE_KEY, PROFILE_NAME, STRING_KEY, FIXED FROM ITEMPROFILE WHERE ITEMTYPE_KEY=" + Common.DornenoApp.DataConn.SqlEncode(sItemType) + " ORDER BY FIXED DESC, PROFILE_NAME";
        DataSet dsProfiles = new DataSet("ItemProfile");
        Common.DornenoApp.DataConn.SqlQuery(sql, dsProfiles, "ItemProfile");
        if (dsProfiles.Tables != null && dsProfiles.Tables.Count > 0 && dsProfiles.Tables[0].Rows.Count > 0)
        {
          // The capacity estimate assumes about 32 characters per profile.
          StringBuilder sbProfiles = new StringBuilder(32 * dsProfiles.Tables[0].Rows.Count);
          for (int iRow = 0; iRow < dsProfiles.Tables[0].Rows.Count; iRow++)
          {
            DataRow drProfile = dsProfiles.Tables[0].Rows[iRow];
            string sProfileKey = DornenoGlobal.ConvertNullAndTrim(drProfile["ITEMPROFILE_KEY"]);
            string sProfile = DornenoGlobal.ConvertNullAndTrim(drProfile["PROFILE_NAME"]);
            string sStringKey = DornenoGlobal.ConvertNullAndTrim(drProfile["STRING_KEY"]);
            int iFixed = DornenoGlobal.ConvertNullToInt32(drProfile["FIXED"]);
            // Because rows are ordered FIXED DESC, the first row with FIXED = 0 marks where the
            // fixed profiles end. For example, fixed, fixed, non-fixed gives index 2.
            if (m_iFirstNonFixedProfileIdx == -1 && iFixed == 0)
            {
              m_iFirstNonFixedProfileIdx = iRow;
              m_sFirstNonFixedProfileKey = sProfileKey;
            }
            // A non-empty STRING_KEY replaces the stored name with the localized string.
            if (sStringKey.Length > 0)
              sProfile = Common.DornenoApp.GetDornenoString(sStringKey, sUserLang);
            if (sbProfiles.Length > 0)
              sbProfiles.Append("|");
            sbProfiles.Append(sProfileKey + "=" + sProfile);
          }
          return sbProfiles.ToString();
        }
      }
      return string.Empty;
    }
    /// <summary>
    /// -1 when nothing was listed on this thread or every profile was fixed.
    /// </summary>
    public static int FirstNonFixedProfileIdx
    {
      get { return m_bProfilesListed ? m_iFirstNonFixedProfileIdx : -1; }
    }
    public static string FirstNonFixedProfileKey
    {
      get { return m_sFirstNonFixedProfileKey ?? string.Empty; }
    }
    public static string ListItemFields(string sItemProfile, string sUserLang)
    {
      return ListItemFields(new DornenoProfile(Common.DornenoApp, sItemProfile, DornenoProfile.ProfileType.Browser) { Language = sUserLang });
    }
    /// <summary>
    /// Loads the profile only when it has no fields yet, then joins them as "field=description"
    /// with pipes. A null profile gives an empty string.
    /// </summary>
    public static string ListItemFields(DornenoProfile dp)
    {
      StringBuilder sbFields = new StringBuilder();
      if (dp != null)
      {
        if (dp.Count == 0)
          dp.Load();
        for (int i = 0; i < dp.Count; i++)
        {
          if (sbFields.Length > 0)
            sbFields.Append("|");
          sbFields.Append(dp[i].Field + "=" + dp[i].Description);
        }
      }
      return sbFields.ToString();
    }
    public static string ListTables()
    {
      return ListTables(Common.DornenoApp.User.Language);
    }
    /// <summary>
    /// GetBooksAsText fills the builder after a leading "=". The text is split into records on '\r'
    /// and each record on '|', keeping fields 1 and 3 as "|key=name" per record, for example
    /// "|K1=Loans|K2=Returns". Records with fewer than four fields are dropped, and any '\n' left
    /// at a record's start stays in field 0, which is unused.
    /// </summary>
    public static string ListTables(string sUserLang)
    {
      StringBuilder sbBoxItems = new StringBuilder();
      sbBoxItems.Append("=");
      Common.DornenoApp.Item.GetBooksAsText("TABLEMENU", Common.DornenoApp.User.UserName, "R", false, ref sbBoxItems);
      string[] arrFields = sbBoxItems.ToString().Split('\r');
      sbBoxItems = new StringBuilder();
      foreach (string strField in arrFields)
      {
        string[] arrItem = strField.Split('|');
        if (arrItem.Length > 3)
        {
          sbBoxItems.Append("|" + arrItem[1] + "=" + arrItem[3]);
        }
      }
      return sbBoxItems.ToString();
    }
    /// <summary>
    /// Returns "value=display" lines for a table.
    /// </summary>
    public static string GetMarkCategoryTableValues(string sTableKey, string sUserLang)
    {
      StringBuilder sb = new StringBuilder();
      try
      {
        if (!string.IsNullOrEmpty(sTableKey))
        {
          bool bFoundNullKey = false;
          GaltaNiaTable it = new GaltaNiaTable(sTableKey, Common.DornenoApp);
          foreach (DataRow dr in it.GetTableValues().Tables[0].Rows)
          {
            string sValueMember = DornenoGlobal.ConvertNullAndTrim(dr["VALUEMEMBER"]);
            string sDisplayMember = DornenoGlobal.ConvertNullAndTrim(dr["DISPLAYMEMBER"]);
            //correct prefix if we use [KEY _ TEXT] instead of the order[TEXT TKEY]
            if (sDisplayMember.StartsWith(sValueMember + '\u00a0'))
              sDisplayMember = sDisplayMember.Substring(sValueMember.Length + 1);
            if (sValueMember.Length == 0)
              bFoundNullKey = true;
            sb.Append(sValueMember + "=" + sDisplayMember + Environment.NewLine);
          }
          // If no row has an empty key, an empty-key line with the localized GMAPOPT_NULL text
          // goes first, so the list always offers a blank choice. Exceptions are traced and the
          // partial list is returned.
          if (!bFoundNullKey)
            sb.Insert(0, "=" + Common.DornenoApp.LoadString("GMAPOPT_NULL", sUserLang) + Environment.NewLine);
        }
      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }
      return sb.ToString();
    }
    #endregion
  }
}
