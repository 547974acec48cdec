/*
 * Static helpers for the web pages: per-user settings kept as user variables, cookie-based
 * sign-in, page header tags, cache timestamps, upload limits, thumbnail and workflow buttons, and
 * URL building. Most members either forward to CommonShared, CommonWeb or DornenoGlobal, or read
 * and write values through the App returned by DornenoApp, which is looked up again on each
 * access. Almost everything reads HttpContext.Current, so callers must be inside a request. Two
 * static fields cache per-process values: the health monitor server id and the configured request
 * length. Cookie parsing in GetDornenoCookieData feeds both LoginWithDornenoCookies and
 * MideTecIsLoggedIn, and CacheSetValid writes the timestamp that CacheIsValid later checks.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;         
using System.Web.UI.HtmlControls;
using System.Data;               
using System.Data.SqlClient;     
using System.IO;
using System.Xml;
using System.Diagnostics;
using System.Configuration;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Security;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp; 
using Dorneno.BackgroundServices;
using Dorneno.ADFS;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Microsoft.Security.Application;
using Microsoft.Win32;
using Dorneno.EvdaBex.Ztc;

namespace Dorneno.TorraDex
{
  public partial class Common
  {
    public Common()
    {
    }

    #region Constants and enums

    /// <summary>
    /// Search modes stored per user; the aliases share numeric values with the three main members,
    /// so Expert and AdvancedDatabaseSearch behave exactly like AdvancedSearch everywhere,
    /// including SetSelectedSearchMode.
    /// </summary>
    public enum SearchMode : int
    {
      AdvancedSearch,
      CatchwordSearch,
      SimpleSearch,
      AdvancedDatabaseSearch = AdvancedSearch,
      CatchwordsSearch = CatchwordSearch,
      SimpleDatabaseSearch = SimpleSearch,
      Expert = AdvancedSearch,
      SEARCHENGINE = SimpleSearch
    }

    /// <summary>
    /// Modes for the file list view; the numeric values matter because AddThumbnailViewerModeButton
    /// flips between Thumbnails and List with an XOR and stores the mode in a cookie as an integer.
    /// </summary>
    public enum ThumbnailViewerMode : int
    {
      Disabled,
      Thumbnails,
      List,
      None = Disabled
    }

    /// <summary>
    /// Style names used by AddStyle, which writes the member name itself as the CSS class, so
    /// renaming a member changes the class emitted to the browser.
    /// </summary>
    public enum Styles : int
    {
      Abstract,
      InnerPanelCaption,
      PanelCaption,
      InnerResults,
      Results,
      SearchResult,
      CurrentSearchPage,
      SearchPage,
      AdvSearchForm,
      AdvSearchControlsTable,
      AdvSearchControlCell,
      AdvSearchControl,
      AdvSearchCheckbox,
      AdvSearchCell,
      CatchwordResultCell,
      CatchwordDescriptionResultCell,
      SearchResultPanelCaption,
      SearchResultPanel
    }

    #endregion
    /// <summary>
    /// Name of the cookie holding the encrypted session id plus checksum, read by
    /// GetDornenoCookieData and cleared by MideTecForceLogout.
    /// </summary>
    const string SESSIONID_COOKIE = "D5SessionId";
    /// <summary>
    /// Prefix of navigation cookies; ClearTabletHistory expires every cookie whose name starts with
    /// this value.
    /// </summary>
    const string WEBAPPNAVIGATION_COOKIE = "D53TNav";

    /// <summary>
    /// User-variable names for the list filter text; ProcessGlobalFilter writes them and
    /// ClearGlobalFilter empties them and removes their cached copies.
    /// </summary>
    public const string GLOBALFILTER_VARIABLE = "GLOBALFILTER_VALUE";
    public const string EDITFORM_LIST_FILTER_VARIABLE = "EDITFORMFILTER_VALUE";
    const string SESSION_SEARCHMODE = "CUR_SEARCHMODE";
    public const string DEFAULT_WEBPARTS_CONFIG = "DEFAULT_WEBPARTS_CONFIG";
    /// <summary>
    /// Pipe-separated list of custom part property names, exposed as one string.
    /// </summary>
    public const string CustomPartProperties = "ShowMenu|MaxColumns|MaxRows|SelectedItemKey|ShowLimitedEntryOnly|SelectedParentKey|Reportkey|DornenoMode|URL|LimitedEntry|LastPubDate|MaxRows|TotalItems";

    /// <summary>
    /// Health monitor server id read once from the registry: null means not read yet (or the key
    /// was missing, so it is read again next time), empty means the key exists but holds no id.
    /// </summary>
    private static string m_sHealthMonitorServerId = null;

    /// <summary>
    /// Appends a hidden notification panel to phNotification whose text depends on the decision
    /// type; the panel and label carry static client ids so client script can find and show them.
    /// </summary>
    internal static void AddDecisionNotification(
      System.Web.UI.WebControls.PlaceHolder phNotification, 
      Dorneno.GaltaNia.LinkDecisionType decisionType, 
      string sLockedByUserName = "")
    { 
      try
      {
        System.Web.UI.WebControls.Panel divPanelStatusNotification = new System.Web.UI.WebControls.Panel();
        divPanelStatusNotification.ID = "divDecisionNotification";
        divPanelStatusNotification.CssClass = "columnsfordecisioncontrol defaultfontforhandlerui";
        divPanelStatusNotification.ClientIDMode = System.Web.UI.ClientIDMode.Static;
        // Rendered with display none; it becomes visible only through client-side code that looks
        // it up by its static id.
        divPanelStatusNotification.Style.Add(System.Web.UI.HtmlTextWriterStyle.Display, "none");

        // A checked-out decision gets its own column class; every other type keeps the class
        // already set above.
        if (decisionType != Dorneno.GaltaNia.LinkDecisionType.CheckedOut)
          divPanelStatusNotification.CssClass = "columnsfordecisioncontrol defaultfontforhandlerui";
        else
          divPanelStatusNotification.CssClass = "columnsforCheckedOutdecisioncontrol defaultfontforhandlerui";

        System.Web.UI.HtmlControls.HtmlGenericControl ul_notification = new System.Web.UI.HtmlControls.HtmlGenericControl("ul");
        ul_notification.Attributes.Add("class", "toast active");
        ul_notification.Style.Add(System.Web.UI.HtmlTextWriterStyle.PaddingLeft, "35px");
        ul_notification.Style.Add(System.Web.UI.HtmlTextWriterStyle.Position, "static");

        System.Web.UI.HtmlControls.HtmlGenericControl li_information = new System.Web.UI.HtmlControls.HtmlGenericControl("li");
        li_information.Attributes.Add("class", "info");


        System.Web.UI.HtmlControls.HtmlGenericControl divIcon = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
        divIcon.Attributes.Add("class", "notificon");

        System.Web.UI.HtmlControls.HtmlImage imgIcon = new System.Web.UI.HtmlControls.HtmlImage();
        imgIcon.Src = "images/notificon_info.png";

        divIcon.Controls.Add(imgIcon);

        System.Web.UI.WebControls.Label lblMessage = new System.Web.UI.WebControls.Label();
        lblMessage.ID = "divDecisionNotificationlbl";

        // Only the three listed decision types set a message; any other type leaves the label
        // empty. Texts are JS-encoded because the label is later handled by client script.
        switch (decisionType)
        {
          case Dorneno.GaltaNia.LinkDecisionType.PreDecision:
            lblMessage.Text = Dorneno.EvdaBex.DornenoGlobal.JSEncode(DornenoApp.LoadString("DECISIONNOTIFCATIONMESSAGE"));
            break;
          case Dorneno.GaltaNia.LinkDecisionType.Checklist:
            lblMessage.Text = Dorneno.EvdaBex.DornenoGlobal.JSEncode(DornenoApp.LoadString("CHECKLISTNOTIFCATIONMESSAGE"));

            break;
          case Dorneno.GaltaNia.LinkDecisionType.CheckedOut:
            // When a locker's name is given, %USER% in the localized text is replaced with it;
            // with an empty name the placeholder is left as it is.
            if (sLockedByUserName.Length > 0)
              lblMessage.Text = Dorneno.EvdaBex.DornenoGlobal.JSEncode(DornenoApp.LoadString("DMDLOCKEDNOTIFCATIONMESSAGE").Replace("%USER%", sLockedByUserName));
            else
              lblMessage.Text = Dorneno.EvdaBex.DornenoGlobal.JSEncode(DornenoApp.LoadString("DMDLOCKEDNOTIFCATIONMESSAGE"));
            break;


        }

        divIcon.Controls.Add(lblMessage);
        li_information.Controls.Add(divIcon);

        ul_notification.Controls.Add(li_information);

        divPanelStatusNotification.Controls.Add(ul_notification);

        phNotification.Controls.Add(divPanelStatusNotification);

      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }

    }
    
    /// <summary>
    /// Fill style attribute for different browser types
    /// </summary>
    public static void AddStyle( System.Web.UI.IAttributeAccessor oWebControl, Styles webStyle)
    {
      // The enum member name is used verbatim as the class attribute, for example Styles.Results
      // gives class "Results"; failures from the control are ignored.
      try
      {
        oWebControl.SetAttribute("class", webStyle.ToString());
      }
      catch
      {
      }
    }

    /// <summary>
    /// Get environment variable or web.config setting for DORNENO_USER, 
    /// whichever contains data 
    /// </summary>
    public static string DornenoUser
    {
      get
      {
        // The DORNENO_USER app setting wins when it is non-empty; otherwise the name comes from
        // the current web request.
        string setting = ConfigurationManager.AppSettings["DORNENO_USER"];
        if (setting == null || setting.Length == 0)
          setting = Dorneno.EvdaBex.DornenoGlobal.GetWebUserName(HttpContext.Current, true);
        return setting;
      }
    } // DornenoUser

    /// <summary>
    /// Gets the MideTec URL.
    /// </summary>
    /// <value>The MideTec URL.</value>
    public static string MideTecURL
    {
      get
      {
        // Falls back to the relative path /midetec when no URL is configured.
        string setting = DornenoApp.Config.WebPart_MideTecUrl;
        if (setting == null || setting.Length == 0)
          setting = "/midetec";
        return setting;
      }
    } // MideTecURL

    /// <summary>
    /// Gets the full MideTec URL.
    /// </summary>
    /// <value>The dorneno web URL.</value>
    public static string MideTecFullURL
    {
      get
      {
        string mideTecURL = MideTecURL;
        if (mideTecURL.StartsWith("/"))
        {
          mideTecURL = HttpContext.Current.Request.Url.Host + mideTecURL;
          if (Dorneno.EvdaBex.DornenoGlobal.IsSecureConnection(HttpContext.Current.Request))
            mideTecURL = "https://" + mideTecURL;
          else
            mideTecURL = "http://" + mideTecURL;
        }

        if (!mideTecURL.EndsWith("/"))
        {
          mideTecURL += "/";
        }

        return mideTecURL;
      }
    }

    /// <summary>
    /// Gets the sharepoint root.
    /// </summary>
    /// <value>The sharepoint root.</value>
    public static string SharepointRoot
    {
      get 
      { 
        return CommonShared.SharepointRoot;
      }
    } // SharepointRoot

    public static string GetOpenFileRef(Dorneno.GaltaNia.IGaltaNia di, int iFileCount)
    {
      return CommonShared.GetOpenFileRef(di, iFileCount);
    }
    public static string GetOpenFileRef(Dorneno.GaltaNia.IGaltaNia di, int iFileCount, bool bAddCheckbox)
    {
      return CommonShared.GetOpenFileRef(di, iFileCount, bAddCheckbox);  
    }

    /// <summary>
    /// Construct url for email viewer
    /// </summary>
    public static string EmailViewerUrl(string sItemKey, string sBaseUrl) 
    {
      return CommonShared.EmailViewerUrl(sItemKey, sBaseUrl); 
    }

    /// <summary>
    /// Indicator used to determine whether content should displayed in a new browser window
    /// </summary>
    public static bool OpenInNewWindow 
    {
      get 
      {
        // Any error while reading the setting is treated as "do not open in a new window".
        try
        {
          return DornenoApp.Config.WebPart_OpenInNewWindow;
        }
        catch
        {
        }

        return false;
      } // get
    } // OpenInNewWindow



    /// <summary>
    /// Returns true when DORNENO portal (MideTec) hosts are being used 
    /// </summary>
    public static bool IsSydaFen
    {
      get 
      {
        return DornenoApp.IsSydaFen;
      } // get
    } // IsSydaFen


    /// <summary>
    /// Reads the mode from the session-search-mode user variable, case-insensitively, defaulting to
    /// SIMPLESEARCH; any unrecognized stored text also yields SimpleSearch. The optional app lets
    /// callers supply an App other than the current one.
    /// </summary>
    public static SearchMode GetSelectedSearchMode(App app = null)
    {
      app = app ?? DornenoApp;
      string uv = app.User.GetUserVar(SESSION_SEARCHMODE, "SIMPLESEARCH").ToUpper();
      switch (uv)
      {
        case "ADVANCEDSEARCH":
          return SearchMode.AdvancedSearch;
        case "CATCHWORDSEARCH":
          return SearchMode.CatchwordSearch;
        default:
          return SearchMode.SimpleSearch;
      }
    }

    /// <summary>
    /// Get the bookkeys of subbooks, comma seperated string
    /// </summary>
    public static string GetSelectedSubBookKeys(DornenoTreeControl dtcTree, TreeNode tnNode)
    {
      DornenoStringList dlSubbooks;
      string sSubBooks = string.Empty;

      try
      {
        if (dtcTree == null || tnNode == null || tnNode.Expanded == true)
          return sSubBooks;  

        // The list is built with a comma separator so its ToString yields the comma-separated form
        // returned below.
        dlSubbooks = new DornenoStringList(false, true, ',');
        dtcTree.GetChildBookKeys(tnNode.Value, dlSubbooks);
        if (dlSubbooks != null && dlSubbooks.HasValues)
          sSubBooks = dlSubbooks.ToString();
      }
      catch (Exception ex)
      {
        sSubBooks = string.Empty;
        System.Diagnostics.Trace.WriteLine(ex);
      }

      return sSubBooks;
    }

    /// <summary>
    /// Stores the mode as the same text values GetSelectedSearchMode recognizes; every value other
    /// than advanced or catchword, aliases included, is saved as SIMPLESEARCH.
    /// </summary>
    public static void SetSelectedSearchMode(SearchMode sm)
    {
      DornenoApp.User.SetUserVar(SESSION_SEARCHMODE, sm == SearchMode.AdvancedSearch ? "ADVANCEDSEARCH" : sm == SearchMode.CatchwordSearch ? "CATCHWORDSEARCH" : "SIMPLESEARCH");
    }

    public static string DornenoRSSURL
    {
      get
      {
        // For portal hosts the RSS base is the application base URL; otherwise the configured RSS
        // URL or the /midetec/aspx fallback is used.
        if (IsSydaFen)
          return BaseUrl;

        string setting = DornenoApp.Config.WebPart_DornenoRssUrl;
        if (setting == null || setting.Length == 0)
          setting = "/midetec/aspx";
        return setting;
      }
    }

    public static string BaseUrl
    {
      get 
      {
        return CommonShared.DornenoApp.Config.BaseUrl;
      }
    } // BaseUrl

    public static void OpenHyperlink(string sUrl, string sTitle, string sAttributes)
    {
      OpenHyperlink(sUrl, sTitle, sAttributes, false);
    }
    /// <summary>
    /// Either writes a script that opens the URL in a new window and reloads the current page, or
    /// redirects the response to the URL, depending on the argument and the OpenInNewWindow
    /// setting.
    /// </summary>
    public static void OpenHyperlink(string sUrl, string sTitle, string sAttributes, bool bNewWindow)
    {
      string script;

      try
      {
        if (bNewWindow || OpenInNewWindow)
        {
          // All four values are JS-quoted so titles or URLs containing quotes cannot break the
          // script; resetting window.location to the current request URL keeps the original page
          // in the first window.
          script = "<script type=\"text/javascript\" language=\"javascript\">mywindow=window.open(" + Dorneno.EvdaBex.DornenoGlobal.JSEncodeQuoted(sUrl) + "," + Dorneno.EvdaBex.DornenoGlobal.JSEncodeQuoted(sTitle) + "," + Dorneno.EvdaBex.DornenoGlobal.JSEncodeQuoted(sAttributes) + "); window.location.href = " + Dorneno.EvdaBex.DornenoGlobal.JSEncodeQuoted(HttpContext.Current.Request.Url.ToString()) + "; </script>";
          HttpContext.Current.Response.Write(script);
        }
        else
          CommonShared.Redirect(sUrl);
      }
      catch (System.Exception ex)
      {
        Trace.WriteLine(ex);
      }
    } // OpenHyperlink

    public static string OpenHyperlinkClientScript(string sUrl, string sTitle, string sAttributes, bool bDoPostback)
    {
      return CommonShared.OpenHyperlinkClientScript(sUrl, sTitle, sAttributes, bDoPostback);
    }

    public static void LoadApplication()
    {
      // The epoch-seconds value makes each frameset URL unique, so the browser does not reuse a
      // cached copy.
      OpenHyperlink("FrameSet.aspx?dt=" + Dorneno.EvdaBex.DornenoDate.EpochSeconds, string.Empty, string.Empty);
    }

    public static Dorneno.DornenoApp.App DornenoApp
    {
      get
      {
        // Not cached in a field: each access asks CommonWeb again, since the referenced App can
        // change between requests.
        return Dorneno.EvdaBex.CommonWeb.DornenoApp; // reference might change !!!
      }
    }

    /// <summary>
    /// Checks if data loaded from te DB is not outdated. 
    /// If there are changes in the sItemTypes defined
    /// in the configuration file an invalidation is done. 
    /// </summary>
    /// <param name="sItemTypes">pipe separated list of itemtypes that cause an invalidation</param>
    /// <param name="sCacheKey">cachekey to check</param>
    /// <returns>true if cache is valid, otherwise false</returns>
    public static bool CacheIsValid(string sItemTypes, string sCacheKey)
    {
      // The cache is valid only when a timestamp was stored for the key and none of the
      // pipe-separated item types has a reset marker that sorts after it; a missing timestamp or
      // any exception means invalid. Empty entries in the list, such as those from "A||B", are
      // skipped.
      try
      {
        string sValue = ((string)HttpRuntime.Cache.Get("TIMESTAMP-" + sCacheKey));

        if (sValue != null && sValue.Length > 0)
        {
          if (sItemTypes.Length > 0)
          {
            foreach (string sItemType in sItemTypes.Split(new char[] { '|' }))
            {
              if (sItemType.Length > 0)
              {
                // Timestamps are compared as strings, so this relies on both values sharing a
                // format that sorts in time order; a reset value greater than the cache timestamp
                // means the data was invalidated after it was cached.
                if (string.Compare(DornenoApp.Config.GetGlobalVar("CACHERESET-" + sItemType, true), sValue) > 0)
                  return false;
              }
            }
          }

          return true;
        }
      }
      catch{}
      return false;

    } // CacheIsValid

    /// <summary>
    /// Stores the current timestamp under "TIMESTAMP-" plus the key with a sliding expiration of
    /// ts; CacheIsValid reads the same entry.
    /// </summary>
    public static void CacheSetValid(string sCacheKey, TimeSpan ts)
    {
      HttpRuntime.Cache.Insert("TIMESTAMP-" + sCacheKey, Dorneno.EvdaBex.DornenoGlobal.TimestampString(), null, System.Web.Caching.Cache.NoAbsoluteExpiration, ts);
    }

    /// <summary>
    /// Removes every cache entry whose key contains sKey, ignoring case, and returns how many were
    /// removed; for example "books" removes both "TIMESTAMP-Books" and "BooksList". Errors on
    /// single entries are skipped, and an error before the loop returns 0.
    /// </summary>
    public static int CacheReset(string sKey)
    {
      int iRemoved = 0;
      try
      {
        System.Web.Caching.Cache cTheCache = System.Web.HttpContext.Current.Cache;
        System.Collections.IDictionaryEnumerator enumerator = cTheCache.GetEnumerator();

        sKey = sKey.ToLower();
        // The removal loop runs while holding a timed lock on the cache object, so other code that
        // takes the same lock cannot run while entries are removed.
        using (Dorneno.DornenoApp.TimedLock.Lock(HttpContext.Current.Cache))
        {
          while (enumerator.MoveNext())
          {
            try
            {
              string sFullCacheKey = enumerator.Key.ToString();
              if (sFullCacheKey.ToLower().Contains(sKey))
              {
                cTheCache.Remove(sFullCacheKey);
                iRemoved++;
              }
            }
            catch { }
          }
        }
      }
      catch { }

      return iRemoved;
    }

    /// <summary>
    /// Accepts "true"/"false" in any case or an integer, where any non-zero number means true; for
    /// example "1" gives true, "0" gives false, while "yes", an empty value or a missing setting
    /// return bDefault.
    /// </summary>
    public static bool GetAppSettingBool(string sSetting, bool bDefault)
    {
      bool bRet = bDefault;
      try
      {
        string sVal = ConfigurationManager.AppSettings.Get(sSetting);
        bool bVal;
        if (bool.TryParse(sVal, out bVal))
          bRet = bVal;
        else
        {
          int iVal;
          if (int.TryParse(sVal, out iVal))
            bRet = (iVal != 0);
        }

      }
      catch
      {
      }

      return bRet;

    }


    public static bool BrowserTypeStartsWith(string sBrowserTypesList)
    {
      return CommonShared.BrowserTypeStartsWith(sBrowserTypesList);
    } // BrowserTypeStartsWith

    public static bool BrowserIsIE6
    {
      // Compares the lower-cased browser type against "ie6" anywhere in the string.
      get {return (HttpContext.Current.Request.Browser.Type.ToLower().IndexOf("ie6") >= 0);} 
    } // BrowserIsIE6

    public static bool IsMac
    {
      get 
      {
        return Dorneno.DornenoApp.Config.IsMac;
      }
    }

    public static bool BrowserIsWebkit
    {
      get
      {
        return Dorneno.DornenoApp.Config.IsWebkit;
      }
    }

    /// <summary>
    /// Gets a value indicating whether we can access DDC using activeX or NPAPI
    /// </summary>
    /// <value><c>true</c> if we cannot detect DDC; otherwise, <c>false</c>.</value>
    public static bool CannotDetectDdc
    {
      // Join-now mode never reports that detection is impossible. For browsers that pass the
      // version and platform checks, the HasDDC cookie decides: a true cookie means detection
      // works, so false is returned. Every other browser returns true.
      get
      {
        if (Dorneno.DornenoApp.Config.IsJoinNow)
          return false;

        if (!Dorneno.DornenoApp.Config.IsAndroid && ((!IsMac && !BrowserIsWebkit) || Dorneno.DornenoApp.Config.IsMobileWebKit) && Dorneno.DornenoApp.Config.FirefoxVersion < 48)
        {
          return (!(Dorneno.EvdaBex.DornenoGlobal.ConvertNullToBool(Dorneno.EvdaBex.DornenoGlobal.GetCookie("HasDDC"))));
        }

        return true;
      }
    }

    /// <summary>
    /// Builds the RSS feed link for an item: the RSS base URL plus the item key with .rss, the
    /// encrypted user name as UID and Limited=1 or 0. An empty base URL or an exception returns an
    /// empty string.
    /// </summary>
    public static string GenerateRssLinkFromItemKey(string sItemKey, bool bLimitedEntry)
    {
      string sLinkTo = string.Empty;


      try
      {
        string sRSSFile = sItemKey + ".rss";
        // Add the path to the RSS files
        string sURL = DornenoRSSURL;

        if (sURL != null && sURL.Length > 0)
        {
          sLinkTo = Dorneno.EvdaBex.DornenoGlobal.AssembleURL(sURL, sRSSFile);
          sLinkTo = sLinkTo + "?UID=" + Dorneno.EvdaBex.DornenoGlobal.DornenoEncrypt(DornenoUser);
          sLinkTo = sLinkTo + "&Limited=" + (bLimitedEntry ? "1" : "0");
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }

      return (sLinkTo);
    }

    /// <summary>
    /// retrieve (username, domain) from combined user\domain or user@domain
    /// </summary>
    /// <param name="sLogonUserIdentity">identity to parse</param>
    /// <param name="sUserName">out: username</param>
    /// <param name="sUserDomain">out: domain</param>
    public static bool GetUserAndDomain(string sLogonUserIdentity, out string sUserName, out string sUserDomain)
    {
      // Page.User.Identity.Name can return name as 'domain\user'. Use the following code to split 'domain' and 'user'
      sUserName = string.Empty;
      sUserDomain = string.Empty;

      try
      {
        if (sLogonUserIdentity != null && sLogonUserIdentity.Length > 0)
        {
          char[] separators = new char[] { '\\', '@' };
          for (int i = 0; i < separators.Length; i++)
          {
            int idx = sLogonUserIdentity.IndexOf(separators[i]);
            if (idx > 0 && idx < (sLogonUserIdentity.Length - 1))
            {
              sUserDomain = sLogonUserIdentity.Substring(0, idx);
              sUserName = sLogonUserIdentity.Substring(idx + 1);
              return true;
            }
          }

          // No usable separator: the whole identity is treated as a user name with an empty
          // domain, still reported as success. Only null or empty input returns false.
          sUserName = sLogonUserIdentity;
          return true;
        }
      }
      catch // don't care about any errors
      {
      }

      return false;
    }

    public static bool LoginWithDornenoCookies()
    {
      string sRedirect;

      return LoginWithDornenoCookies(out sRedirect);
    }

    /// <summary>
    /// Signs the user in to forms authentication when valid cookies are present, then chooses where
    /// to continue. Returns true only when the membership provider accepts the cookie user and
    /// session id and a usable redirect exists; any exception returns false. sRedirect holds the
    /// chosen URL even when no redirect is issued here.
    /// </summary>
    public static bool LoginWithDornenoCookies(out string sRedirect)
    {
      sRedirect = string.Empty;

      try
      {
        string sDornenoUser, sDornenoSessionId;

        if (GetDornenoCookieData(out sDornenoUser, out sDornenoSessionId))
        {
          sRedirect = FormsAuthentication.GetRedirectUrl(sDornenoUser, false);

          string sPageName = CommonShared.WebPageName;
          bool bHasItemKey = (string.Compare(sPageName, "item.aspx") == 0 && !string.IsNullOrEmpty(Sanitizer.GetSafeHtmlFragment(HttpContext.Current.Request.QueryString["I"])));

          if (bHasItemKey)
          {
            // do not apply ReturnUrl because of remote or DB2go application
            sRedirect = HttpContext.Current.Request.RawUrl;
          }
          // use MidetecUrl in single logon
          else if (sPageName == "login.aspx" || sPageName == "singlelogon.aspx")
          {
            string sMideTecUrl = HttpUtility.HtmlDecode(Sanitizer.GetSafeHtmlFragment(HttpContext.Current.Request.QueryString["MidetecUrl"]));
            if (!string.IsNullOrEmpty(sMideTecUrl) && string.Compare(CommonShared.GetWebPageName(sMideTecUrl), "item.aspx") == 0)
            {
              string sUrlParam = sMideTecUrl.Substring(sMideTecUrl.IndexOf('?') + 1);
              if (Common.ParseQueryString(sUrlParam, "I").Length > 0)
              {
                sRedirect = "item.aspx?" + sUrlParam;
                bHasItemKey = true;
              }
            }
          }

          // A redirect back to a login page is never used, since it would loop. On tablets an
          // empty or login target is replaced by the raw request URL, which is accepted only if
          // that URL is not a login page either.
          bool bUseComputedRedirect = (sRedirect != null && sRedirect.Length > 0 && !sRedirect.ToLower().Contains("login.aspx"));
          if (!bUseComputedRedirect && Dorneno.DornenoApp.Config.TabletDetected)
          {
            if (sRedirect == null)
              sRedirect = "NULL";
            Trace.WriteLine(string.Format("Invalid redirect url [{0}] for user [{1}]: change url to [{2}]", sRedirect, sDornenoUser, HttpContext.Current.Request.RawUrl));
            sRedirect = HttpContext.Current.Request.RawUrl;
            bUseComputedRedirect = (!sRedirect.ToLower().Contains("login.aspx"));
          }

          // sync user to web
          if (bUseComputedRedirect && Membership.ValidateUser(sDornenoUser, sDornenoSessionId))
          {

            //we have a dorneno cookie and the dorneno web authenticates the user
            //so we create a new enty in the asp.net authentication cookie store and then continue to the requested page
            DornenoGlobal.SetFormsAuthenticationCookie(sDornenoUser);

            // Tablets continue to the raw request URL, or, without an item key, to a URL stored in
            // the TabletOpenFile cookie. When that target is a login page, a redirect to the
            // default page gets apprestore=1 appended once.
            if (Dorneno.DornenoApp.Config.TabletDetected)
            {
              string sRedirectTablet = HttpContext.Current.Request.RawUrl;
              if (!bHasItemKey)
              {
                string sRedirectStored = DornenoGlobal.GetCookie("TabletOpenFile", true);
                if (!string.IsNullOrEmpty(sRedirectStored))
                  sRedirectTablet = sRedirectStored;
              }

              if (!sRedirectTablet.ToLower().Contains("login.aspx"))
              {
                sRedirect = sRedirectTablet;
                CommonShared.Redirect(sRedirect);
                return true;
              }

              string sRedirectPagename = sRedirect.Substring(sRedirect.LastIndexOf('/') + 1).ToLower();
              if (sRedirectPagename.IndexOf(DefaultPage.Substring(DefaultPage.LastIndexOf('/') + 1).ToLower()) >= 0 && sRedirectPagename.IndexOf("apprestore=1") < 0)
              {
                sRedirect += (sRedirect.IndexOf('?') > -1 ? "&" : "?") + "apprestore=1";
                CommonShared.Redirect(sRedirect);
              }
            }

            // already logged in
            return true;
          }
        }
      }
      catch
      {
        // Don't care, sometimes 400 - Invalid cookie is generated
      }

      // something went wrong
      return false;
    } // LoginWithDornenoCookies

    // retrieve the user name / session id from the authorization cookies
    private static bool GetDornenoCookieData(out string sDornenoUser, out string sDornenoSessionId)
    {
      sDornenoUser = null;
      sDornenoSessionId = null;
      
      try
      {
        HttpCookie dornenoUserCookie = HttpContext.Current.Request.Cookies["D5UserName"];
        HttpCookie sessionCookie = HttpContext.Current.Request.Cookies[SESSIONID_COOKIE];
        HttpCookie loggedOutCookie = HttpContext.Current.Request.Cookies["D5LoggedOut"];
        bool bForceLogout = (Dorneno.DornenoApp.Config.TabletDetected && DornenoApp.Config.MobileAppSessionHours < 0); 
        
        if (dornenoUserCookie != null && sessionCookie != null && !bForceLogout)
        {
          // The user name is URL-decoded, trimmed and upper-cased, so the logged-out comparison
          // below and later name comparisons do not depend on case or padding.
          sDornenoUser = HttpContext.Current.Server.UrlDecode(dornenoUserCookie.Value).Trim().ToUpper();
          if (sDornenoUser.Length > 0)
          {
            if (loggedOutCookie != null && string.Compare(HttpContext.Current.Server.UrlDecode(loggedOutCookie.Value), sDornenoUser, true) == 0)
            {
              return false;
            }

            string sValue = sessionCookie.Value;
            // The session cookie holds 32 characters of encrypted id followed by a checksum;
            // values of 32 characters or fewer fail. The checksum is the absolute value of a CRC
            // chained over those 32 characters and then the client host name, so a cookie replayed
            // from another host does not verify.
            if (sValue.Length > 32)
            {
              // verify checksum
              string sLocalIP = HttpContext.Current.Request.UserHostName;
              string sCheckSum = sValue.Substring(32);
              sValue = sValue.Substring(0, 32);

              int iVerifyCheckSum = DornenoGlobal.DornenoCrc32(sValue);
              iVerifyCheckSum = DornenoGlobal.DornenoCrc32(iVerifyCheckSum, sLocalIP);

              if (string.Compare(sCheckSum, Math.Abs(iVerifyCheckSum).ToString(), true) == 0)
              {
                // decrypt session id 
                sDornenoSessionId = DornenoGlobal.DornenoDecrypt(sValue);

                return true;
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        // Don't care, sometimes 400 - Invalid cookie is generated
        Trace.Write(ex);
      }

      return false;
    } // GetDornenoCookieData

    public static bool MideTecIsLoggedIn()
    {
      try
      {
        string sUser, sSessionId;

        // True only when the request is authenticated and the cookie user matches the signed-in
        // login name, ignoring case.
        if (HttpContext.Current.User.Identity.IsAuthenticated && GetDornenoCookieData(out sUser, out sSessionId))
        {
          return (string.Compare(UserIdentity.JoinLoginName, sUser, true) == 0);
        }
      }
      catch
      {
        // Don't care, sometimes 400 - Invalid cookie is generated
      }

      return false;
    } // MideTecIsLoggedIn

    public static void MideTecForceLogout()
    {
      // Empties the session cookie, which makes GetDornenoCookieData fail for later requests.
      Dorneno.EvdaBex.CommonWeb.SetCookie(SESSIONID_COOKIE, string.Empty);
    } // MideTecForceLogout

    /// <summary>
    /// Replaces %1 with " - " plus the licensed company name, or with nothing when that name is
    /// empty; text without %1 comes back unchanged.
    /// </summary>
    public static string FillInCompanyName(string sText)
    {
      try
      {
        if (!string.IsNullOrEmpty(sText) && sText.Contains("%1"))
        {
          string sCompanyName = DornenoApp.Config.License.CompanyName;
          if (sCompanyName.Length > 0)
            sCompanyName = " - " + sCompanyName;

          sText = sText.Replace("%1", sCompanyName);
        }

      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }

      return sText;
    }

    /// <summary>
    /// Chooses the URL to continue to after login. MidetecUrl from the query string comes first,
    /// but users allowed the single-page app always go to its root. Otherwise ReturnUrl is used
    /// when MidetecUrl is empty. An empty target, a folder, default.aspx or main.aspx is replaced
    /// by the user's startup page. The result is returned only if it passes the portal URL check;
    /// otherwise, and on errors, an empty string.
    /// </summary>
    public static string GetLoginRedirectUrl(string sUserName)
    {
      try
      {
        App app = DornenoApp;

        string sRedirectUrl = System.Web.HttpUtility.UrlDecode(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(HttpContext.Current.Request.QueryString["MidetecUrl"]));
        if (app.Config.IsSpaAllowed(sUserName))
        {
          sRedirectUrl = "~/spa/#/";
          return sRedirectUrl;
        }

        if (string.IsNullOrEmpty(sRedirectUrl))
          sRedirectUrl = System.Web.HttpUtility.UrlDecode(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(HttpContext.Current.Request.QueryString["ReturnUrl"]));

        // prepend logonname
        string sEmptyUrl = "/" + sRedirectUrl.ToLower();
        if (!string.IsNullOrEmpty(sUserName))
        {
          if (sRedirectUrl.Length == 0 || sRedirectUrl.EndsWith("/") || sEmptyUrl.EndsWith("/default.aspx") || sEmptyUrl.EndsWith("/main.aspx"))
          {
            sUserName = UserIdentity.NormalizeJoinLoginName(sUserName);

            // clear main menu category from cache
            if (!string.IsNullOrEmpty(sUserName))
            {
              // The cached menu category is removed first so the default category set below is not
              // hidden by an old cached value.
              app.Cache.InMemoryCache.Remove(string.Format("UV|{0}|{1}", sUserName.ToUpper(), "ASP_MENU_ACTIVECATEGORY"));
            }

            Dorneno.EvdaBex.DornenoUser appUser = app.User;
            // When the signed-in app user differs from the name logging in, a separate user object
            // is created so the settings are written for the right user.
            if (string.Compare(appUser.UserName, sUserName, true) != 0)
              appUser = new Dorneno.EvdaBex.DornenoUser(app, sUserName);

            // set main menu category to default
            string mainMenuCategory = appUser.DefaultMenuCategory;
            appUser.SetUserVar("ASP_MENU_ACTIVECATEGORY", mainMenuCategory);

            // set ActiveMenuCategory for main.aspx 
            // (no pagerefresh occurs so the mastepage is not refreshed) 
            ActiveMenuCategory = mainMenuCategory;

            sRedirectUrl = appUser.DefaultStartupPage.Replace("~/", string.Empty);
          }
        }

        // check Url
        if (!string.IsNullOrEmpty(sRedirectUrl) && IsSydaFenUrl(sRedirectUrl, false))
        {
          return sRedirectUrl;
        }
      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }

      return string.Empty;
    }

    /// <summary>
    /// Simple check to see if we are dealing with a portal page.  
    /// </summary>
    public static bool IsSydaFenUrl(string sUrl, bool bShouldExist)
    {
      return CommonShared.IsSydaFenUrl(sUrl, bShouldExist);
    }

    public static void WriteStandardHtmlHeaderTags()
    {
      DornenoGlobal.WriteStandardHtmlHeaderTags(HttpContext.Current);
    }

    /// <summary>
    /// Applies the user's preferred text size, except on mobile WebKit or the tablet UI and when
    /// the size is Normal. Browser major versions 8 and 9 get a zoom style on the master page body;
    /// any other version, or 0 for non-IE browsers, gets a stylesheet named after the size.
    /// </summary>
    public static void SetZoom(Page page)
		{
			try
			{
        App app = DornenoApp;
        if (app != null && !Dorneno.DornenoApp.Config.IsMobileWebKit && !app.User.CanViewTabletUI)
        {
          if (app.User.PreferredTextSize != Dorneno.EvdaBex.DornenoUser.TextSize.Normal)
          {
            int iIeVersion = Dorneno.DornenoApp.Config.IEMajorVersion;
            if (iIeVersion == 0 || iIeVersion >= 8)
            {
              
              if (iIeVersion == 8 || iIeVersion == 9)
              {
                // for IE8/IE9 apply the HTML zoom style
                if (page.Controls.Count > 0 && app.User.PreferredTextSize != Dorneno.EvdaBex.DornenoUser.TextSize.Disabled)
                {
                  // this is the first control on the masterpage
                  HtmlControl htmlBodyElement = page.Controls[0].FindControl("Master53Body") as HtmlControl;
                  if (htmlBodyElement != null)
                    htmlBodyElement.Style["zoom"] = string.Format("0.{0}", (int)app.User.PreferredTextSize);
                }
              }
              else
              {
                //for other browsers (ie10, ie11, webkit, etcetera), activate the stylesheet
                //that is named after the selected textsize.
                string sDornenoStyleSheet = app.User.PreferredTextSize.ToString().ToLower() + ".css";
                Common.AddLink(page, "stylesheet", "text/css", null, sDornenoStyleSheet, null, null);              
              }
            }
          }
        }
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}

      return;
		}

    /// <summary>
    /// Adds the standard head elements in order: the compatibility meta tag first, then viewport
    /// and startup images for tablet views, home-screen icons for mobile WebKit, tile or favicon
    /// links, the legacy stylesheet, the search provider link and finally the health monitor
    /// script. Any exception stops the rest silently.
    /// </summary>
    public static void AddStandardPageHeaderTags(Page page)
    {
      try
      {
        string webPageName = CommonShared.WebPageName;
        App app = DornenoApp; // this method is called early: no access to DornenoApp yet in some pages 
        // The compatibility tag is forced to Edge mode only on main.aspx when the configuration
        // allows WOPI.
        bool useWopi = string.Compare(webPageName, "main.aspx", StringComparison.Ordinal) == 0 && app != null && app.Config.MayUseWOPI;
        InsertIEMetaTag(page, false, useWopi);

        if (!HasMetaHeader(page, "viewport"))
        {
          // The viewport is added only when the page has none yet; tabletviewfile.aspx allows user
          // zoom except on Android, while all other tablet pages disable it.
          if ((app != null && app.User.CanViewTabletUI) || (Dorneno.DornenoApp.Config.IsMobileWebKit && string.Compare(webPageName, "app.aspx", true) == 0))
          {
            if (string.Compare(webPageName, "tabletviewfile.aspx", StringComparison.OrdinalIgnoreCase) == 0)
              AddMeta(page, "viewport", GetTabletViewport(!Dorneno.DornenoApp.Config.IsAndroid));
            else
              AddMeta(page, "viewport", GetTabletViewport(false));

            AddLinkImg(page, "apple-touch-startup-image", null, "images/ipad/join-landscape.png", "screen and (min-device-width: 481px) and (max-device-width: 1024px) and (orientation:landscape)");
            AddLinkImg(page, "apple-touch-startup-image", null, "images/ipad/join-portrait.png", "screen and (min-device-width: 481px) and (max-device-width: 1024px) and (orientation:portrait)");
            AddLinkImg(page, "apple-touch-startup-image", null, "images/ipad/join-iphone.png", "screen and (max-device-width: 320px)");
          }
        }

        // set up icons for homescreen
        if (Dorneno.DornenoApp.Config.IsMobileWebKit && !HasMetaHeader(page, "apple-mobile-web-app-capable"))
        {
          // enable full screen apps on iOS
          bool bIconAdded = false;
          bIconAdded = AddLinkImg(page, "apple-touch-icon", "57x57", "images/ipad/join-iphone-icon.png", null) | bIconAdded;
          bIconAdded = AddLinkImg(page, "apple-touch-icon-precomposed", "72x72", "images/ipad/join-ipad-icon.png", null) | bIconAdded;
          bIconAdded = AddLinkImg(page, "apple-touch-icon-precomposed", "114x114", "images/ipad/join-iphone4-icon.png", null) | bIconAdded;

          int iOSMajorVersion = Dorneno.DornenoApp.Config.IOSMajorVersion;
          // Full-screen web-app mode is switched on only when an icon exists and the iOS major
          // version is below 8; the status bar style is set from version 7 upward.
          AddMeta(page, "apple-mobile-web-app-capable", bIconAdded && iOSMajorVersion < 8 ? "yes" : "no");

          if (bIconAdded && iOSMajorVersion >= 7)
            AddMeta(page, "apple-mobile-web-app-status-bar-style", iOSMajorVersion == 7 ? "black" : "black-translucent");
        }

        // set up windows 8 tiles
        if (Dorneno.DornenoApp.Config.IsWindowsMetro)
        {
          if (!HasMetaHeader(page, "msapplication-TileImage"))
          {
            AddMeta(page, "msapplication-TileImage", "images/join-win8-tile.png");
            AddMeta(page, "msapplication-TileColor", "#0a4db6");    // Blue = highest visibility background
          }

          AddLink(page, "shortcut icon", "image/x-icon", null, "images/JOIN-win8-favicon.ico", null, null);
        }
        else
        {
          if (!Dorneno.DornenoApp.Config.IsIOS) // iOS does not like favicons
            AddLink(page, "shortcut icon", "image/x-icon", null, "images/JOIN.ico", null, null);
        }

        // support ie-compatibility master pages
        if (CommonShared.BrowserTypeStartsWith("ie6|ie7|ie8"))
          AddCssStyleSheet(page, "ie8.css");

        // add fulltext SearchProvider
        if (app.Config.EnableFulltextSearch && HttpContext.Current.User.Identity.IsAuthenticated)
          AddLink(page, "search", "application/opensearchdescription+xml", null, "DornenoSearchProvider.axd", null, "JOIN");

        AddHealthMonitorTracker(page, app);
      }
      catch
      {
      }

      return;
    }

    /// <summary>
    /// Adds the health monitor tracker script when enabled and a server id exists in the registry;
    /// the id is read only while the cached field is still null.
    /// </summary>
    private static void AddHealthMonitorTracker(Page page, App app)
    {
      try
      {
        // add health monitor tracker script
        if (app.Config.EnableHealthMonitorTracking)
        {
          if (m_sHealthMonitorServerId == null)
          {
            using (RegistryKey rkHealthmon = Registry.LocalMachine.OpenSubKey(DornenoGlobal.GetMachineWow6432RegistryKey(@"SOFTWARE\Dorneno\Health Monitor")))
            {
              if (rkHealthmon != null)
              {
                string sHealthMonitorServerId = rkHealthmon.GetValue("ServerId") as string;
                if (!string.IsNullOrEmpty(sHealthMonitorServerId))
                  m_sHealthMonitorServerId = sHealthMonitorServerId;
                else
                  m_sHealthMonitorServerId = "";
              }
            }
          }

          if (!string.IsNullOrEmpty(m_sHealthMonitorServerId))
          {
            bool bUserLoggedIn = false;

            string sPage = CommonShared.WebPageName;
            if (sPage != "viewfilefullimageview.aspx")
            {
              // Pages without a master page load jQuery themselves, except the listed pages; the
              // tracker script is not added to the full-image view page.
              if (page.Master == null && sPage != "htmlemailingimages.aspx" && sPage != "relatedlistitms.aspx")
                IncludeJSFile(page, "jquery-3.7.1.js");

              Dorneno.EvdaBex.CommonWeb.IncludeJsUrl(page, "healthmon", app.Config.HealthMonitorTrackerUrl);
              // Registered once per page under the key "healthmon"; the call is guarded so pages
              // where the tracker script failed to load do not raise a script error.
              page.ClientScript.RegisterClientScriptBlock(typeof(DornenoBasePage), "healthmon", string.Format("if (typeof initHealthMonitorTracker != 'undefined') initHealthMonitorTracker('{0}','{1}', {2});", Dorneno.EvdaBex.DornenoGlobal.JSEncode(m_sHealthMonitorServerId), Dorneno.EvdaBex.DornenoGlobal.JSEncode(app.User.UserItemKey), ((bUserLoggedIn) ? "true" : "false")), true);
            }
          }
        }
      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      } 
    }

    /// <summary>
    /// Builds the viewport meta content. Tablets matching the first check get a 1.3 initial scale,
    /// fixed when not user-scalable. Android uses the width stored in the TabletDetected cookie
    /// ("IsTablet|Width|Height"), scaled by 10/13: a width of 1040 gives "width=800", and without
    /// user zoom the result is "user-scalable=no, width=800". Other devices get only the
    /// scalability part.
    /// </summary>
    private static string GetTabletViewport(bool bUserScalable)
    {
      string viewport = bUserScalable ? string.Empty : "user-scalable=no";
      string size = string.Empty;

      if (Dorneno.DornenoApp.Config.IsIPad || Dorneno.DornenoApp.Config.IsChrome)
      {
        size = "initial-scale=1.3";
        if (!bUserScalable)
          size += ", minimum-scale=1.3, maximum-scale=1.3, width=device-width";
      }
      else if (Dorneno.DornenoApp.Config.IsAndroid)
      {
        // calculate the width (original values: Nexus 7 between 13 cm and 10 cm)
        string sDetectedValue = Dorneno.EvdaBex.DornenoGlobal.GetCookie("TabletDetected", true);
        if (sDetectedValue.Length > 0)
        {
          // sDetectedValue is delimited like this: "IsTablet|Width|Height"
          string[] splits = sDetectedValue.Split(new char[] { '|' });

          int width;
          if (splits.Length > 2 && int.TryParse(splits[1], out width))
          {
            // scale based on a 13" tablet
            int scaledWidth = width * 10 / 13;
            size = "width=" + scaledWidth.ToString();
          }
        }
      }


      if (size.Length > 0)
      {
        if (viewport.Length > 0)
          viewport += ", ";
        viewport += size;
      }

      return viewport;
    }

    /// <summary>
    /// Adds a named meta tag to the head; pages without a server-side head are left unchanged.
    /// </summary>
    private static void AddMeta(Page page, string sName, string sContent)
    {
      try
      {
        if (page.Header != null)
        {
          HtmlMeta meta = new HtmlMeta();
          meta.Name = sName;
          meta.Content = sContent;
          page.Header.Controls.Add(meta);
        }
      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }
    }

    /// <summary>
    /// Inserts the IE-proprietary X-UA-Compatible meta tag for IE browsers.
    /// </summary>
    public static void InsertIEMetaTag(Page page, bool bForceIE10 = false, bool bForceIE11 = false)
    {
      try
      {
        if (page.Header != null && CommonShared.BrowserTypeStartsWith("ie"))
        {
          HtmlMeta meta = new HtmlMeta();
          meta.HttpEquiv = "X-UA-Compatible";
          meta.Content = (bForceIE10 || AddCheckDDC) && !bForceIE11 ? "IE=10" : "IE=Edge";
          page.Header.Controls.AddAt(0, meta);
        }
      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }
    }
    /// <summary>
    /// True for requests whose path contains any of the listed page names, matched without regard
    /// to case; any exception gives false.
    /// </summary>
    public static bool AddCheckDDC
    {
      get
      {
        try
        {
          string sUrl = HttpContext.Current.Request.Path.ToLower();
          if (sUrl.Contains("login.aspx") ||
            sUrl.Contains("singlelogon.aspx") ||
            sUrl.Contains("default.aspx") ||
            sUrl.Contains("pendingitems.aspx") ||
            sUrl.Contains("dashboard.aspx") ||
            sUrl.Contains("main.aspx"))
            return true;
        }
        catch (Exception ex)
        {
          Trace.Write(ex);
        }

        return false;
      }
    }

    public static void AddLink(Page page, string sRel, string sType, string sSizes, string sHRef, string sMedia, string sTitle)
    {
      CommonWeb.AddLink(page, sRel, sType, sSizes, sHRef, sMedia, sTitle);
    }

    public static void AddCssStyleSheet(System.Web.UI.Page page, string sStyleSheetUrl)
    {
      CommonWeb.AddCssStyleSheet(page, sStyleSheetUrl);
    }

    /// <summary>
    /// Adds the link only when the image file exists on disk, and reports whether it did, so
    /// callers can decide on related meta tags.
    /// </summary>
    private static bool AddLinkImg(Page page, string sRel, string sSizes, string sHRef, string sMedia)
    {
      if (ImageFileExists(sHRef))
      {
        // add icon
        AddLink(page, sRel, null, sSizes, sHRef, sMedia, null);

        return true;
      }

      return false;
    }

    /// <summary>
    /// Check whether meta tag with given name exists
    /// </summary>
    private static bool HasMetaHeader(Page page, string sName)
    {
      try
      {
        if (page.Header != null)
        {
          foreach (Control control in page.Header.Controls)
          {
            if ((control is HtmlMeta) && string.Compare(((HtmlMeta)control).Name, sName, true) == 0)
            {
              return true;
            }
          }
        }
      }
      catch
      {
      }

      return false;
    }

    /// <summary>
    /// Maps the application URL to a physical path and checks that the file exists; mapping errors
    /// give false.
    /// </summary>
    public static bool ImageFileExists(string sImageUrl)
    {
      try
      {
        return File.Exists(HttpContext.Current.Server.MapPath(sImageUrl));
      }
      catch
      {
      }

      return false;
    }

    /// <summary>
    /// Loads the custom link XML stored as a global memo; an empty or unparsable memo returns an
    /// empty document, never null.
    /// </summary>
    public static XmlDocument GetCustomLink()
    {
      XmlDocument data = new XmlDocument();

      try
      {
        string sCustom = DornenoApp.DataConn.GetBlobColumn("GLOBALMEMO", "SESSION_VARIABLE", "ASPNET_CUSTOMLINK", "SESSION_MEMO");
        if (sCustom.Length > 0)
          data.LoadXml(sCustom);
      }
      catch
      {
      }

      return data;
    }

    /// <summary>
    /// Indicator used to determine wether the search filter must be visible.
    /// </summary>
    public static bool ShowFilter 
    { 
      get 
      {
        // Stored as "1" or "0" in the FILTER user variable, with "0" as the default.
        return DornenoGlobal.ConvertNullToBool(DornenoApp.User.GetUserVar("FILTER", "0"));
      } // get

      set 
      {
        DornenoApp.User.SetUserVar("FILTER", (value ? "1" : "0"), "0");
      } // set
    } // ShowFilter

    /// <summary>
    /// Appends an attribute whose value is XML-encoded first; failures, such as a null destination,
    /// are only traced.
    /// </summary>
    public static void AddXMLAttribute(string sAttributeName, string sAttributeValue, XmlDocument xdDocument, XmlNode xnDestination)
    {
      XmlAttribute xaAttribute = null;

      try
      {
        xaAttribute = xdDocument.CreateAttribute(sAttributeName);
        xaAttribute.Value = Dorneno.EvdaBex.DornenoGlobal.XmlEncode(sAttributeValue);
        xnDestination.Attributes.Append(xaAttribute);
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
    } // AddXMLAttribute

    /// <summary>
    /// Merges strings inside a string array to one string with commas inbetween the values and
    /// spaces after the commas. If the array supplied is empty or null, an empty string is returned
    /// </summary>
    /// <param name="saArray">The string array to be merged to one string</param>
    public static string GetStringFromArray(string[] saArray)
    {
      return GetStringFromArray(saArray, ',', false);
    }

    public static string GetStringFromArray(string[] saArray, char cSeparator)
    {
      return GetStringFromArray(saArray, cSeparator, false);
    }

    /// <summary>
    /// Joins the non-blank entries with the separator and a space, for example { "a", " ", "b" }
    /// with ';' gives "a; b". Blank and null entries are skipped, and each entry can be SQL-encoded
    /// through the app's data connection. Entries are appended untrimmed.
    /// </summary>
    public static string GetStringFromArray(string[] saArray, char cSeparator, bool bUseSQLEncode)
    {
      string sConcatApprovals = string.Empty;

      try
      {
        if (saArray != null && saArray.Length > 0)
        {
          for (int i = 0; i < saArray.Length; i++)
          {
            if (Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(saArray[i]).Length > 0)
            {
              if (sConcatApprovals.Length > 0)
                sConcatApprovals += cSeparator + " ";

              sConcatApprovals += bUseSQLEncode ? DornenoApp.DataConn.SqlEncode(saArray[i]) : saArray[i];
            }
          }
        }
      }
      catch (System.Exception ex)
      {
        Trace.WriteLine(ex);
      }

      return sConcatApprovals;
    } // GetStringFromArray

    public static void IncludeJSFile(Page pgWebPage, string sJavaScriptFileName)
    {
      CommonShared.IncludeJSFile(pgWebPage, sJavaScriptFileName, false);
    }

    /// <summary>
    /// The access token is derived from sValue and the access cookie for the current user and
    /// remote IP, with pipe characters removed from the cookie value before use.
    /// </summary>
    public static string GetAccessToken(HttpContext context, string sValue)
    {
      string sIP = DornenoGlobal.GetRemoteIP(context);
      return DornenoGlobal.GetAccessToken(sValue, DornenoGlobal.GetAccessCookie(DornenoApp.User.UserName, sIP).Replace("|", ""));
    }

    /// <summary>
    /// The current main-menu category for the user. When the referer is a login page, bLogin is
    /// false and the cached copy of the variable is removed after reading, so the next read goes
    /// past the in-memory cache.
    /// </summary>
    public static string ActiveMenuCategory
    {
      get
      {
        // only remove category from cache when user has just logged in
        // referer: DefaultWebSite/SingleLogon.aspx OR DefaultWebSite/Login.aspx
        string sReferer = DornenoGlobal.ConvertNullAndTrim(HttpContext.Current.Request.UrlReferrer).ToLower(); 
        bool bLogin = (sReferer == null || (!sReferer.Contains("singlelogon.aspx") && !sReferer.Contains("login.aspx")));

        App app = DornenoApp;

        string sCategory = app.User.GetUserVar(app.User.UserName, "ASP_MENU_ACTIVECATEGORY", string.Empty, bLogin);
        if (!bLogin)
          app.Cache.InMemoryCache.Remove(string.Format("UV|{0}|{1}", app.User.UserName, "ASP_MENU_ACTIVECATEGORY"));
        return sCategory;       
      }
      set
      {
        DornenoApp.User.SetUserVar("ASP_MENU_ACTIVECATEGORY", value);
      }
    }

    public static bool CategoryButtonsVisible
    {
      get
      {
        // Always reports the buttons as visible; the setter stores nothing.
        return true;
      }
      set
      {
      }
    }

    public static string GetHierarchicalSubBookSelection(string sRootBookKey)
    {
      string sSubbookKey = string.Empty;

      try
      {
        // The hierarchical sub-book choice is stored per root book as application status slot 1;
        // errors return an empty string.
        sSubbookKey = DornenoApp.User.GetAppStatus(sRootBookKey, 1, "HIERARCHICALSUBBOOK", string.Empty);
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }

      return sSubbookKey;
    }

    public static void SetHierarchicalSubBookSelection(string sRootBookKey, string sSubBookKey)
    {
      try
      {
        DornenoApp.User.SetAppStatus(sRootBookKey, 1, "HIERARCHICALSUBBOOK", sSubBookKey);
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
    }

    /// <summary>
    /// A browser already marked as mobile wins; otherwise the MobileDevices app setting, when
    /// present, is used as a case-insensitive regular expression against the user agent, which is
    /// compiled on each call. An empty user agent gives false.
    /// </summary>
    public static bool IsMobileDevice(HttpRequest request)
    {
      const string PATTERNSETTING = "MobileDevices";

      if (request.Browser.IsMobileDevice)
        return true;
      
      if (Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(ConfigurationManager.AppSettings[PATTERNSETTING]).Length > 0)
      {
        if (!string.IsNullOrEmpty(request.UserAgent))
        {
          Regex reMobileDevices = new Regex(ConfigurationManager.AppSettings.Get(PATTERNSETTING), RegexOptions.Compiled | RegexOptions.IgnoreCase);
          return reMobileDevices.IsMatch(request.UserAgent);
        }
      }

      return false;
    }

    public static IBackgroundServiceCall GetServiceObject(TcpChannel chan, out bool bRegistered)
    {
      return DornenoGlobal.GetBackgroundServiceObject(chan, out bRegistered, DornenoApp);
    } // GetServiceObject

    public static string BackgroundServiceUrl
    {
      get 
      {
        return DornenoApp.Config.BackgroundServiceUrl;
      }
    } // BackgroundServiceUrl

    /// <summary>
    /// Adds the standard dorneno parameter keys to a string of user parameters.
    /// </summary>
    /// <param name="sParameters">Parameter string.</param>
    /// <returns>Dorneno-standard parameter string.</returns>
    public static string AddStandardParameters(string sParameters)
    {
      return DornenoGlobal.AddStandardParameters(sParameters, DornenoApp, null);
    } // AddStandardParameters

    /// <summary>
    /// Stores a column width under a name built from prefix, item profile and field, returning
    /// false if storing throws.
    /// </summary>
    public static bool SaveListColumnWidth(string sPrefix, string sItemProfile, string sField, string sWidth)
    {
      try
      {
        DornenoApp.User.SetUserVar(ListColumnWidthUserVarName(sPrefix, sItemProfile, sField), sWidth);
        return true;
      }
      catch (System.Exception exc)
      {
        Trace.Write(exc);
      }
      return false;
    }
    
    public static string GetListColumnWidth(string sPrefix, string sItemProfile, string sField, string sDefault)
    {
      return GetListColumnWidth(DornenoApp, sPrefix, sItemProfile, sField, sDefault);
    }
    
    public static string GetListColumnWidth(App app, string sPrefix, string sItemProfile, string sField, string sDefault)
    {
      return app.User.GetUserVar(ListColumnWidthUserVarName(sPrefix, sItemProfile, sField), sDefault);
    }

    /// <summary>
    /// Joins the three parts with underscores and keeps at most the last 50 characters, for example
    /// a 60-character name loses its first 10 characters. Different inputs can therefore end up
    /// with the same name when they share the same last 50 characters.
    /// </summary>
    private static string ListColumnWidthUserVarName(string sPrefix, string sItemProfile, string sField)
    {
      string result = sPrefix + "_" + sItemProfile + "_" + sField;
      if (result.Length > 50)
        result = result.Substring(result.Length - 50);
      return result;
    } // ListColumnWidthUserVarName

    /// <summary>
    /// Maps a file extension, with or without a leading dot, or a MIME subtype word to an icon file
    /// under ~/images; for example ".docx" gives "~/images/docx.gif", and null or unknown values
    /// give Unknown.gif.
    /// </summary>
    public static string GetIconUrl(string sExtOrMime)
    {
      string sIconBaseName;
      
      switch (sExtOrMime == null ? string.Empty : sExtOrMime.TrimStart('.').ToUpper())
      {
        case "MSWORD":
        case "DOC":
        case "RTF":
          sIconBaseName = "doc";
          break;

        case "EXCEL":
        case "XLS":
          sIconBaseName = "xls";
          break;

        case "POWERPOINT":
        case "PPT":
          sIconBaseName = "PowerPoint";
          break;

        case "PLAIN":
        case "DOCUMENT":
        case "TXT":
          sIconBaseName = "Text";
          break;

        case "ZIP":
          sIconBaseName = "zip";
          break;

        case "VSD":
          sIconBaseName = "Visio";
          break;

        case "PDF":
        case "DSC":
          sIconBaseName = "PDFFile";
          break;

        case "IMAGE":
        case "JPG":
        case "GIF":
        case "BMP":
        case "TIF":
        case "TIFF":
        case "PNG":
          sIconBaseName = "Image";
          break;

        case "HTM":
        case "HTML":
          sIconBaseName = "IExplorer";
          break;

        case "MSGFILE":
        case "MSG":
          sIconBaseName = "OutlookMessage";
          break;

        case "SPREADSHEETML":
        case "XLSX":
          sIconBaseName = "xlsx";
          break;

        case "XLSM":
          sIconBaseName = "xlsm";
          break;

        case "XLSB":
          sIconBaseName = "xlsb";
          break;

        case "WORDPROCESSINGML":
        case "DOCX":
          sIconBaseName = "docx";
          break;

        case "DOCM":
          sIconBaseName = "docm";
          break;

        case "PRESENTATIONML":
        case "PPTX":
          sIconBaseName = "Pptx";
          break;

        case "PPTM":
          sIconBaseName = "Pptm";
          break;

        case "PPSX":
          sIconBaseName = "Ppsx";
          break;

        case "PPSM":
          sIconBaseName = "Ppsm";
          break;

        case "ODT":
        case "ODS":
        case "ODP":    
          // The open document formats use their own extension, lower-cased, as the icon name, for
          // example ".ODS" gives "ods".
          sIconBaseName = sExtOrMime.TrimStart('.').ToLower();
          break;

        case "MHT":
          sIconBaseName = "Mht";
          break;

        case "VIDEO":
          sIconBaseName = "video";
          break;

        case "AUDIO":
          sIconBaseName = "audio";
          break;

        case "EML":
          sIconBaseName = "eml";
          break;

        case "MSG:":
          sIconBaseName = "msg";
          break;

        default:
          sIconBaseName = "Unknown";
          break;
      }

      return "~/images/" + sIconBaseName + ".gif";
    } // GetIconUrl

    /// <summary>
    /// On postbacks the scroll position comes back from two hidden form fields, and missing values
    /// become 0; first loads restore to 0,0. The script is registered under one key, so it is added
    /// once per page.
    /// </summary>
    public static void AddKeepScrollPositionStartupScript(Page pg)
    {
      int iRestoreX = 0;
      int iRestoreY = 0;
      if (pg.IsPostBack)
      {
        iRestoreX = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt32(pg.Request.Form["ctl00$MainContent$hdnWindowScrollX"]);
        iRestoreY = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt32(pg.Request.Form["ctl00$MainContent$hdnWindowScrollY"]);
      }
      ScriptManager.RegisterStartupScript(pg, typeof(Common), "SCROLL", "KeepScrollPosition(" + iRestoreX.ToString() + "," + iRestoreY.ToString() + ");", true);
    } // AddKeepScrollPositionStartupScript

    private static int m_iMaxRequestLength = -1;
    /// <summary>
    /// The configured request length, read from the httpRuntime section on first use and cached for
    /// the process, with 4096 when the section is missing.
    /// </summary>
    private static int MaxRequestLength
    {
      get
      {
        if (m_iMaxRequestLength <= 0)
        {
          global::System.Web.Configuration.HttpRuntimeSection httpRuntimeSection = HttpContext.Current.GetSection("system.web/httpRuntime") as global::System.Web.Configuration.HttpRuntimeSection;
          if (httpRuntimeSection == null)
          {
            m_iMaxRequestLength = 4096;
          }
          else
          {
            m_iMaxRequestLength = httpRuntimeSection.MaxRequestLength;
          }
        }
        return m_iMaxRequestLength;
      }
    }

    /// <summary>
    /// Returns client script lines that set localized upload messages, the maximum upload size in
    /// bytes, its message and whether the progress image is hidden. Exceptions are traced, and
    /// whatever was appended so far is still returned.
    /// </summary>
    public static string UploadProgressScriptBlock(bool bShowReportProgressImage)
    {
      StringBuilder sb = new StringBuilder();

      try
      {
        const string UP_WAITING_UPLOAD = "UPLOAD_WAITING";
        const string UP_WAITING_UPLOAD_MOBILE = "UPLOAD_WAITING_MOBILE";
        const string UP_BUSY_UPLOAD = "UPLOAD_BUSY";
        const string UP_MAX_EXCEEDED = "UPLOAD_MAX_EXCEEDED";
        const string UP_ERROR = "UPLOAD_ERROR";
        const string UP_MAXFILE_EXCEEDED = "UPLOAD_MAXFILE_EXCEEDED_2GB";

        App app = DornenoApp;

        sb.Append("  up_sWaitingForUploads = " + Dorneno.EvdaBex.DornenoGlobal.JSEncodeQuoted(app.LoadString(global::Dorneno.DornenoApp.Config.IsMobileWebKit ? UP_WAITING_UPLOAD_MOBILE : UP_WAITING_UPLOAD)) +
                      ";\r\n  up_sNowUploading = " + Dorneno.EvdaBex.DornenoGlobal.JSEncodeQuoted(app.LoadString(UP_BUSY_UPLOAD)) +
                      ";\r\n  up_sMaxExceeded = " + Dorneno.EvdaBex.DornenoGlobal.JSEncodeQuoted(app.LoadString(UP_MAX_EXCEEDED)) +
                      ";\r\n  if (parent) parent.up_sError = " + Dorneno.EvdaBex.DornenoGlobal.JSEncodeQuoted(app.LoadString(UP_ERROR)) +
                      ";\r\n  up_sMaxFileSizeExceeded = " + Dorneno.EvdaBex.DornenoGlobal.JSEncodeQuoted(app.LoadString(UP_MAXFILE_EXCEEDED)) + ";\r\n");

        // The limit starts as the request length and can be lowered by the remaining daily upload
        // bandwidth and then by the remaining disk space; status reports the last limit that
        // lowered it.
        int iMaxFileSize = MaxRequestLength;
        Dorneno.EvdaBex.DailyUsageStatus status = Dorneno.EvdaBex.DailyUsageStatus.Ok;

        if (app.Config.DailyUsageLimitBandwidthUL > 0)
        {
          // A bandwidth limit only replaces the request length when it is tighter; a
          // limit of 1000 with 300 used leaves 700.
          int iFreeBandwidthUL = app.Config.DailyUsageLimitBandwidthUL - app.DailyUsage.BandwidthUpload;
          if (iFreeBandwidthUL < iMaxFileSize)
          {
            iMaxFileSize = iFreeBandwidthUL;
            status = Dorneno.EvdaBex.DailyUsageStatus.BandwidthUploadLimit;
          }
        }

        if (app.Config.DailyUsageLimitDiskSpace > 0)
        {
          int iFreeDiskSpace = app.Config.DailyUsageLimitDiskSpace - app.DailyUsage.DiskSpace;
          if (iFreeDiskSpace < iMaxFileSize)
          {
            iMaxFileSize = iFreeDiskSpace;
            status = Dorneno.EvdaBex.DailyUsageStatus.DiskSpaceLimit;
          }
        }

        // don't allow a negative upload  
        if (iMaxFileSize < 0)
          iMaxFileSize = 0;

        // The limit, in the same thousand-based units as the request length, is multiplied by 1000
        // as a long to avoid int overflow, so 4096 is emitted as 4096000.
        sb.Append("  up_iMaxFileSize = " + (1000L * iMaxFileSize).ToString() +
                  ";\r\n  up_sMaxFileSizeMsg = " + Dorneno.EvdaBex.DornenoGlobal.JSEncodeQuoted(app.DailyUsage.GetStatusMessage(status)) + ";\r\n");

        // report progress image option
        sb.Append(" up_bHideReportProgressImage = " + ((bShowReportProgressImage) ? "false" : "true") + ";\r\n");
      }
      catch (System.Exception exc)
      {
        Trace.Write(exc);
      }

      return sb.ToString();
    } // UploadProgressScriptBlock

    /// <summary>
    /// Checks for tif image as the initial page and if user wants it to be shown in deepzoom.
    /// </summary>
    /// <returns>true if the tif image should be shown in deepzoom</returns>
    public static bool IsUsingDeepZoom
    {
      get
      {
        // With deep zoom disabled in the configuration the user setting is ignored; stored values
        // "1" and "2" enable it, "0" disables it, and anything else follows the default file
        // viewer mode.
        if (!DornenoApp.Config.EnableDeepZoom)
          return false;

        switch (DornenoApp.User.GetUserVar("SCANVIEWER_VIEWERMODE", ""))
        {
          case "2":
          case "1":
            return true;
          case "0":
            return false;
          default: // Item defaults
            return (Config.FileviewerModes.Unspecified != DornenoApp.Config.FileviewerDefaultMode);
        }
      }
    }

    public static bool PinTreeMenu
    { 
      get
      {
        // When the frameset columns cannot be changed from script, the tree menu is always treated
        // as pinned.
        if (!CommonShared.CanSetFramesetColsFromJavascript)
          return true;

        // 0-Close
        // 1-Pin
        // Default = 0
        return Dorneno.EvdaBex.DornenoGlobal.ConvertNullToBool(DornenoApp.User.GetUserVar("PINTREEMENU", "0"));
      }
      set
      {
        // 0-Close
        // 1-Pin
        // Default = 0
        DornenoApp.User.SetUserVar("PINTREEMENU", value ? "1" : "0");
      }
    }

    /// <summary>
    /// Adds a button that switches the file list between thumbnails and list, at most once per page
    /// unless the item's container is a decision-making document book, and returns the mode to
    /// start in. The mode stays Disabled when there are more files than the thumbnail limit.
    /// </summary>
    public static ThumbnailViewerMode AddThumbnailViewerModeButton(App app, Page pg, ControlCollection c, int iFiles, bool bInitiallyHidden, Dorneno.GaltaNia.IGaltaNia diMainItem, string sClientID = "")
    {
      ThumbnailViewerMode nCurrentMode = ThumbnailViewerMode.Disabled;

      try
      {
        if (app == null)
          app = DornenoApp;

        if (iFiles <= app.Config.MaxThumbnailsInFileList)
        {
          // read user cookie
          string sCookieValue = Dorneno.EvdaBex.DornenoGlobal.GetCookie("TVMode");
          if (sCookieValue.Length > 0)
          {
            try
            {
              // The cookie holds the mode as an integer; an unconvertible value leaves the mode
              // Disabled so the default below applies.
              nCurrentMode = (ThumbnailViewerMode)Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt32(sCookieValue);
            }
            catch
            {
            }
          }

          // default mode
          if (nCurrentMode == ThumbnailViewerMode.Disabled)
            nCurrentMode = (iFiles <= app.Config.MaxThumbnailsInFileList / 2 ? ThumbnailViewerMode.Thumbnails : ThumbnailViewerMode.List);
        }

        if (!pg.Items.Contains("ThumbnailViewerModeButton") || diMainItem.Container.DecisionMakingDocumentBook)
        {
          // flip mode
          ThumbnailViewerMode nClickMode = (nCurrentMode == ThumbnailViewerMode.Disabled ? nCurrentMode : nCurrentMode ^ (ThumbnailViewerMode.Thumbnails | ThumbnailViewerMode.List));
          string sModeName = nClickMode.ToString();

          // create 'flip mode' button
          ImageButton btnThumbnail = new ImageButton();
          btnThumbnail.ImageUrl = string.Format("images/fvmode_{0}.png", sModeName.ToLower());

          btnThumbnail.ID = "fvmode";
          btnThumbnail.Width = Unit.Pixel(24);
          btnThumbnail.Height = Unit.Pixel(24);
          btnThumbnail.ImageAlign = ImageAlign.Bottom;
          btnThumbnail.CssClass = "fvmode";
          if (bInitiallyHidden)
            btnThumbnail.Style[HtmlTextWriterStyle.Display] = "none";

          string toolTipFlipMode = DornenoApp.LoadString(string.Format("FVMODE_{0}", sModeName.ToUpper()));
          btnThumbnail.ToolTip = toolTipFlipMode;

          // process button_click
          if (nCurrentMode == ThumbnailViewerMode.Disabled)
          {
            btnThumbnail.OnClientClick = "return false";
            btnThumbnail.Enabled = false;
          }
          else
          {
            string toolTipViewMode = DornenoApp.LoadString(string.Format("FVMODE_{0}", nCurrentMode.ToString().ToUpper()));
            btnThumbnail.OnClientClick = string.Format("return ToggleThumbnailViewerMode(event, this, {0}, {1}, {2}, {3});", (int)nCurrentMode, (int)nClickMode, Dorneno.EvdaBex.DornenoGlobal.JSEncodeQuoted(toolTipViewMode), Dorneno.EvdaBex.DornenoGlobal.JSEncodeQuoted(toolTipFlipMode));
          }

          c.AddAt(0, btnThumbnail);

          // apply starting mode
          ScriptManager.RegisterStartupScript(pg, typeof(Common), "TVMODE" + sClientID, string.Format("InitThumbnailViewerMode({0},{1});", (int)nCurrentMode, Dorneno.EvdaBex.DornenoGlobal.JSEncodeQuoted(btnThumbnail.ClientID)), true);

          pg.Items["ThumbnailViewerModeButton"] = true;
        }
      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }

      return nCurrentMode;
    } // AddThumbnailViewerModeButton

    public static string DefaultPage
    {
      get
      {
        return "~/Default.aspx";
      }
    }

    /// <summary>
    /// Only for users of the tablet UI: expires every navigation cookie and, except during login,
    /// the user-name cookie as well, and resets each of them through the ADFS helper.
    /// </summary>
    public static void ClearTabletHistory(bool bLogin)
    {
      try
      {
        if (DornenoApp.User.CanViewTabletUI)
        {
          // navigation cookies
          for (int i = 0; i < HttpContext.Current.Request.Cookies.Count; i++)
          {
            HttpCookie cCookie = HttpContext.Current.Request.Cookies[i];
            if (cCookie != null)
            {
              if (cCookie.Name.StartsWith(WEBAPPNAVIGATION_COOKIE) ||
                (!bLogin && cCookie.Name == "D5UserName"))
              {
                cCookie.Value = string.Empty;
                cCookie.Expires = DateTime.Now.AddDays(-1);

                AdfsCommon.ResetCookie(cCookie.Name);
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
    }

    public static void IncludeCSSFile(Page Page)
    {
      const string MOBILEAPP_CSS = "tabletapp.css";
      const string ANDROID_CSS = "androidapp.css";
      const string IPAD_CSS = "ipadapp.css";
      const string WINPHONE_CSS = "winphoneapp.css";

      AddCssStyleSheet(Page, MOBILEAPP_CSS);

      string sCssFile = string.Empty;

      // Every user agent not listed, including unknown ones, gets the iPad stylesheet after the
      // common tablet stylesheet.
      switch (Dorneno.DornenoApp.Config.UserAgent)
      {
        case global::Dorneno.DornenoApp.App.BrowserUserAgent.AndroidChrome:
        case global::Dorneno.DornenoApp.App.BrowserUserAgent.AndroidTablet:
          sCssFile = ANDROID_CSS;
          break;

        case global::Dorneno.DornenoApp.App.BrowserUserAgent.WindowsPhone:
          sCssFile = WINPHONE_CSS;
          break;

        case global::Dorneno.DornenoApp.App.BrowserUserAgent.iPad:
        case global::Dorneno.DornenoApp.App.BrowserUserAgent.iPhone:
        default:
          sCssFile = IPAD_CSS;
          break;
      }

      AddCssStyleSheet(Page, sCssFile);
    }    

    public static void AddWebFonts(HtmlHead head)
    {
      const string googleUrl = "https://fonts.googleapis.com/css?family=Open+Sans:300,400,600,700";

      LiteralControl lc = new LiteralControl("<link href=\"" + googleUrl + "\" rel=\"stylesheet\" type=\"text/css\" />");

      head.Controls.Add(lc);
    }

    /// <summary>
    /// Returns the filter text for the current request. On postbacks a filter event stores its text
    /// in the edit-form or the global filter variable, while other postbacks reread the global
    /// filter. When the text ends up empty, some pages clear both filters, and search.aspx takes
    /// the q parameter as the filter.
    /// </summary>
    public static string ProcessGlobalFilter(Page pg)
    {
      string filterText = string.Empty;
      try
      {
        if (pg.IsPostBack)
        {
          string targetText = DornenoGlobal.ConvertNullAndTrim(pg.Request.Params["__EVENTTARGET"]);
          string argumentText = DornenoGlobal.ConvertNullAndTrim(pg.Request.Params["__EVENTARGUMENT"]);

          bool handleFilter = false;
          if (targetText.Length > 0)
          {
            // The marker must appear after the first character of the argument; the text after the
            // first pipe is taken, for example "ctlTXTGLOBALFILTERTEXT|abc" gives "abc".
            if (argumentText.IndexOf("TXTGLOBALFILTERTEXT|", StringComparison.InvariantCultureIgnoreCase) > 0)
            {
              filterText = argumentText.Split('|')[1];
              handleFilter = true;
            }
            else if (targetText.IndexOf("TXTGLOBALFILTERTEXT", StringComparison.InvariantCultureIgnoreCase) > 0)
            {
              filterText = argumentText;
              handleFilter = true;
            }
          }
          if (handleFilter)
          {
            // A target containing MAINEDITFORM stores the text in the edit-form filter; every
            // other target stores it in the global filter.
            if (targetText.IndexOf("MAINEDITFORM", StringComparison.InvariantCultureIgnoreCase) >= 0)
              CommonShared.DornenoApp.User.SetUserVar(Common.EDITFORM_LIST_FILTER_VARIABLE, filterText);
            else
              CommonShared.DornenoApp.User.SetUserVar(Common.GLOBALFILTER_VARIABLE, filterText);
          }
          else
          {
            filterText = CommonShared.DornenoApp.User.GetUserVar(Common.GLOBALFILTER_VARIABLE);
          }
        }

        // now clear GLOBALFILTER_VALUE/EDITFORMFILTER_VALUE based on "current" page:
        // do this not if empty the filter or searching!
        if (string.IsNullOrEmpty(filterText))
        {
          bool bClearFilter = false;

          switch (CommonShared.WebPageName)
          {
            case "dashboard.aspx":
            case "main.aspx":
            case "decosfulltextpage.aspx":
              bClearFilter = true;
              break;
            case "pendingitems.aspx":
            case "decospendingitem.aspx":
              // only clear when not coming from a pending item
              if (DornenoGlobal.ConvertNullAndTrim(HttpContext.Current.Request.UrlReferrer).ToLower().IndexOf("pendingitem") >= 0)
                break;
              bClearFilter = true;
              break;
            case "search.aspx":
              // only use query text as filter
              filterText = HttpContext.Current.Request.QueryString["q"];
              CommonShared.DornenoApp.User.SetUserVar(Common.GLOBALFILTER_VARIABLE, filterText);
              break;
          }

          if (bClearFilter)
          {
            App app = CommonShared.DornenoApp;
            app.User.SetUserVar(Common.GLOBALFILTER_VARIABLE, string.Empty);
            app.User.SetUserVar(Common.EDITFORM_LIST_FILTER_VARIABLE, string.Empty);
          }
        }

      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }

      return filterText;
    }

    /// <summary>
    /// Empties both filter variables for the given user, or for the current user when none is
    /// given, and removes their in-memory cache entries. A page, when supplied, gets one client
    /// call that clears the filter box.
    /// </summary>
    public static void ClearGlobalFilter(App app, Page pg, string sUserName)
    {
      // when UV is removed, clean cached uservariable
      try
      {
        if (string.IsNullOrEmpty(sUserName))
          sUserName = app.User.UserName;

        if (sUserName.Length > 0)
        {
          // Upper-casing keeps the cache key "UV|NAME|variable" in the same form as the cache
          // entries removed below.
          sUserName = sUserName.ToUpper();

          app.User.SetUserVar(sUserName, GLOBALFILTER_VARIABLE, string.Empty);
          app.User.SetUserVar(sUserName, EDITFORM_LIST_FILTER_VARIABLE, string.Empty);

          // Without a signed-in app user, an App is built for the named user so the removal
          // reaches that user's variable cache.
          if (app.User.UserName.Length == 0)
            app = Dorneno.EvdaBex.DornenoGlobal.GetWebAppObject(HttpContext.Current, string.Empty, sUserName, Dorneno.EvdaBex.DornenoGlobal.WebAppCacheMode.BuildCaches, Dorneno.EvdaBex.DornenoGlobal.WebAppCacheProperties.CacheUserVars);

          app.Cache.InMemoryCache.Remove(string.Format("UV|{0}|{1}", sUserName, GLOBALFILTER_VARIABLE));
          app.Cache.InMemoryCache.Remove(string.Format("UV|{0}|{1}", sUserName, EDITFORM_LIST_FILTER_VARIABLE));
        }
      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }

      // clear UI
      if (pg != null && !pg.ClientScript.IsStartupScriptRegistered(typeof(Common), "ClearGlobalFilter"))
      {
        pg.ClientScript.RegisterStartupScript(typeof(Common), "ClearGlobalFilter", "ClearGlobalFilter();", true);
      }
    }

    /// <summary>
    /// Fills the handle button's text, class, click script, submit flag, visibility and tooltip for
    /// a workflow activity. Every output starts hidden and empty and changes only when the current
    /// user may handle the activity.
    /// </summary>
    public static void GetHandleButtonProperties(Dorneno.GaltaNia.IGaltaNiaWFLinkInstance WorkflowLinkInstance, out string sText, out string sCssClass, out string sClientClickScript, out bool bSubmitBehaviour, out bool bVisible, out string sToolTipText)
    {
      sText = string.Empty;
      sCssClass = string.Empty;
      sClientClickScript = string.Empty;
      bVisible = false;
      bSubmitBehaviour = true;
      sToolTipText = string.Empty;

      try
      {
        if (WorkflowLinkInstance != null && WorkflowLinkInstance.CanHandleActivity(WorkflowLinkInstance.Application.User, true))
        {
          bVisible = true;
          sText = WorkflowLinkInstance.Application.LoadString("EDITFORMBUTTON_HANDLE");
          sToolTipText = WorkflowLinkInstance.Application.LoadString("PENDINGITEM_HANDLEBUTTON_TOOLTIP");

          // if the next case type status has a handle action, change handle button text
          CaseType oCaseType = null;
          if (WorkflowLinkInstance.MainItem != null && WorkflowLinkInstance.MainItem is Dorneno.GaltaNia.IGaltaNiaFolder && !WorkflowLinkInstance.IsManual)
                        oCaseType = ((Dorneno.GaltaNia.IGaltaNiaFolder)WorkflowLinkInstance.MainItem).CaseType;

          CaseTypeStatus[] oStatuses = WorkflowLinkInstance.GetCaseTypeStatuses(oCaseType);
          if (oStatuses != null)
          {
            // The current status is taken from the display context's button text when set,
            // otherwise from the main item's title, upper-cased to match status descriptions.
            string sCurrentStatus = WorkflowLinkInstance.DisplayContext["HandleButtonText"] != null ? Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(WorkflowLinkInstance.DisplayContext["HandleButtonText"]).ToUpper() : Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(WorkflowLinkInstance.MainItem.ItemDataRow["TITLE"]).ToUpper();
            CaseTypeStatus oStatus = oStatuses.Where(s => s.Description.ToUpper().Trim() == sCurrentStatus).FirstOrDefault();
            if (oStatus != null)
            {
              CaseTypeStatus oNewStatus = oStatuses.Where(s => s.Sequence == (oStatus.Sequence + 1)).FirstOrDefault();
              bool bChooseResultLink = false;
              string sChooseResultLinkKey = DornenoApp.WorkFlow.FindChooseResultLink(WorkflowLinkInstance.WorkflowLink.ParentItem);
              if (!string.IsNullOrEmpty(sChooseResultLinkKey) && string.Compare(sChooseResultLinkKey, WorkflowLinkInstance.WorkflowLink.ItemKey, true) == 0)
                bChooseResultLink = true;
              
              // The next status in sequence supplies a custom button text unless this link is the
              // choose-result link; texts longer than 15 characters are cut, so a 20-character
              // action shows its first 15 characters plus "...".
              if (oNewStatus != null && !string.IsNullOrEmpty(oNewStatus.HandleAction) && !bChooseResultLink)
              {
                sText = (oNewStatus.HandleAction.Length <= 15 ? oNewStatus.HandleAction : oNewStatus.HandleAction.Substring(0, 15) + "...");
                sToolTipText = oNewStatus.HandleAction;
              }
            }
          }

          sCssClass = "button green right";
          bVisible = !WorkflowLinkInstance.IsCompleted;

          string sActionName = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(WorkflowLinkInstance.ItemDataRow["TEXT7"]);
          string sActionCode = WorkflowLinkInstance.Application.WorkFlow.GetActionCodeKeyFromName(sActionName, WorkflowLinkInstance.MainItem.ItemType);
          string sBusyText = Dorneno.EvdaBex.DornenoGlobal.JSEncodeQuoted(WorkflowLinkInstance.Application.LoadString("BUSY"));
          string sItemKey = Dorneno.EvdaBex.DornenoGlobal.JSEncodeQuoted(WorkflowLinkInstance.ItemKey);

          // Actions that require authentication use a client function and turn off submit
          // behaviour, so the button does not post the form.
          if (WorkflowLinkInstance.Application.WorkFlow.IsAuthenticationRequiredForAction(sActionCode))
          {
            sClientClickScript = "return HandleActivityWithAuthentication(" + sItemKey + ",'DornenoPendingItem'," + Dorneno.EvdaBex.DornenoGlobal.JSEncodeQuoted(DornenoApp.LoadString("PENDINGITEM_ACTIONCODE_REQUIREAUTHENTICATION").ToUpper()) + ",this," + sBusyText + ")";
            bSubmitBehaviour = false;
          }
          else if (WorkflowLinkInstance.Application.User.ShowPendingTaskInFrameMode && WorkflowLinkInstance.Application.User.ShowWarning(Dorneno.EvdaBex.DornenoUser.WarningID.HandleActivity, true, true))
          {
            // if user is connected in frame mode and wants to see the warning then
            // call the parent frame and let it display the warning, the method SaveWorkflowItemData may return
            // string "NOACTION" to say to the client that no activity has been done at all
            sClientClickScript = "SetButtonBusy(this," + sBusyText + ");top.DornenoEventSendDelayed(null,'DornenoPendingItem','ConfirmHandleWarning',{HandleType:'HandleImmediately',BusyText:" + sBusyText + ",HandleButton:this},500);";
            // The frame-mode script built just before is passed into the warning script, and the
            // final value starts with a delayed save call.
            sClientClickScript = "setTimeout('SaveWorkflowItemData(null)',500);" + CommonShared.WarningClientScript(WorkflowLinkInstance.Application, Dorneno.EvdaBex.DornenoUser.WarningID.HandleActivity, sToolTipText, sText, sClientClickScript);
          }

          // use onclick (might be called twice) instead of control OnClick event
          else
            sClientClickScript = "trackEvent('PendingItemDetailAction', 'HANDLE'); return HandleActivity(" + sItemKey + ",this," + sBusyText + ")";
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
    }    

    public static string GetRejectionToUserRole(Dorneno.GaltaNia.IGaltaNiaWFLinkInstance WorkflowLinkInstance)
    {
      return (Dorneno.DornenoApp.WorkFlow.AppWorkFlow.GetRejectionToUserRole(WorkflowLinkInstance));
    }

    /// <summary>
    /// Returns a reject button only when the workflow yields a role to reject to; otherwise null.
    /// The click script opens the rejection dialog and cancels the postback.
    /// </summary>
    public static Button GetRejectCaseButton(Dorneno.GaltaNia.IGaltaNiaWFLinkInstance WorkflowLinkInstance)
    {
      if (!string.IsNullOrEmpty(GetRejectionToUserRole(WorkflowLinkInstance)))
      {
        Button btnRejectCase = new Button();
        btnRejectCase.ID = "btnRejectCase";       

        string sClientClickScript = "javascript:RejectPendingItem('" + WorkflowLinkInstance.Application.LoadString("PENDINGITEM_REJECT_TITLE").ToUpper() + "','" + WorkflowLinkInstance.ItemKey + "');return false;";
        bool bUseSubmitterBehavior = true;
        bool bVisible = true;

        btnRejectCase.Text = WorkflowLinkInstance.Application.LoadString("PENDINGITEM_REJECT_TITLE");
        btnRejectCase.CssClass = "button red right";

        btnRejectCase.Visible = bVisible;

        btnRejectCase.OnClientClick = sClientClickScript;
        btnRejectCase.UseSubmitBehavior = bUseSubmitterBehavior;
        return btnRejectCase;
      }

      return (null);
    }

    /// <summary>
    /// Home resets the menu category and goes to the user's startup page. Other ids drop "btn" and
    /// add .aspx, for example "btnReports" becomes "~/Main.aspx?pg=Reports.aspx", or
    /// "~/App.aspx?Reports.aspx" for the tablet UI. No redirect happens when the URL stays empty.
    /// </summary>
    public static void MenuRedirect(App app, string sMenuButtonId)
    {
      string sUrl = string.Empty;
      try
      {
        // display default
        if (sMenuButtonId == "btnHome")
        {
          // reset the category to the default after logging in again
          ActiveMenuCategory = app.User.DefaultMenuCategory; 
          sUrl = app.User.DefaultStartupPage; 
        }
        else
        {
          sUrl = System.Web.HttpUtility.UrlEncode(sMenuButtonId.Replace("btn", string.Empty) + ".aspx");
          if (app.User.CanViewTabletUI)
            sUrl = "~/App.aspx?" + sUrl;
          else
            sUrl = "~/Main.aspx?pg=" + sUrl;
        }
      }
      catch (System.Exception ex)
      {
        Trace.WriteLine(ex);
      }
      if (sUrl.Length > 0)
        CommonShared.Redirect(sUrl);
    }

    public static void GetBooksAsXml(string sParentKey, ref StringBuilder sb)
    {            
      try
      {
        Dorneno.TorraDex.CommonShared.GetBooksAsXml(DornenoApp, sParentKey, ref sb);
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
    }

    /// <summary>
    /// Fills the drop-down with the container's templates, preceded by a "use current file" entry,
    /// and returns the value of the container's default template. When nothing was added, a
    /// disabled placeholder item is shown instead.
    /// </summary>
    public static string UpdateComboList(Dorneno.DornenoDropDownList ddlTemplates, string sBookKey)
    {
      string sSelectedTemplate = string.Empty;
      try
      {
        App app = DornenoApp;

        if (sBookKey.Length > 0)
        {
          Dorneno.GaltaNia.IGaltaNiaContainer diContainer = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sBookKey, app, "CONTAINER") as Dorneno.GaltaNia.IGaltaNiaContainer;

          if (diContainer != null)
          {
            GaltaNiaTemplate galtaniaTemplate = new GaltaNiaTemplate();
            galtaniaTemplate.Application = app;
            DataSet ds = galtaniaTemplate.GetTemplates(diContainer.ItemKey, string.Empty, string.Empty, string.Empty, true, false, ".MSG");

            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
              DataRow drNew = ds.Tables[0].NewRow();
              drNew["TEXT1"] = galtaniaTemplate.Application.LoadString("JOINNOWUSECURRENTFILE");
              drNew["TEMPLATELOCATION"] = drNew["ITEM_KEY"] = "USECURRENTFILE";
              ds.Tables[0].Rows.InsertAt(drNew, 0);

              string sTemplateName = string.Empty;
              string sTemplateKey = string.Empty;

              for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
              {
                try
                {
                  sTemplateName = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(ds.Tables[0].Rows[i]["TEXT1"]);
                  string sLocationAndRoutine = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(ds.Tables[0].Rows[i]["TEMPLATELOCATION"]);
                  sTemplateKey = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(ds.Tables[0].Rows[i]["ITEM_KEY"]);

                  // Outside join-now mode the item key is the item value; in join-now mode the
                  // template location is used with doubled backslashes collapsed to single ones.
                  if (!Dorneno.DornenoApp.Config.IsJoinNow)
                    sLocationAndRoutine = sTemplateKey;
                  else
                    sLocationAndRoutine = sLocationAndRoutine.Replace(@"\\", @"\");

                  if (sTemplateName.Length > 0 && sTemplateKey.Length > 0)
                  {
                    ddlTemplates.Items.Add(new ListItem(sTemplateName, sLocationAndRoutine));

                    // The default template is matched on its item key and selected as the latest
                    // added item.
                    if (string.Compare(sTemplateKey, diContainer.DefaultTemplateKey) == 0)
                    {
                      sSelectedTemplate = sLocationAndRoutine;
                      ddlTemplates.SelectedIndex = ddlTemplates.Items.Count - 1;
                    }
                  }
                }
                catch (Exception ex)
                {
                  Trace.Write(ex);
                }
              } // for
            }

            if (ddlTemplates.Items.Count == 0)
            {
              ddlTemplates.Items.Add(new ListItem(galtaniaTemplate.Application.LoadString("NO_ALLOWED_TEMPLATES"), " "));
              ddlTemplates.SelectedIndex = 0;
              ddlTemplates.Enabled = false;
            }
          }
        }
      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }

      return sSelectedTemplate;
    } // UpdateComboList

    /// <summary>
    /// Set masterpage and load TreeMenu- and MenuPanel content.
    /// </summary>
    public static void SetWaplMasterPage(Page pg, Type tMasterPageType)
    {
      try
      {
        // get masterpage path
        string sMasterPageFolder = "~/";
        string sClassName = tMasterPageType.ToString();
        if (sClassName.IndexOf('.') >= 0)
          sClassName = sClassName.Substring(sClassName.LastIndexOf('.') + 1);
        string sMasterPage = sMasterPageFolder + sClassName + ".master";

        // set masterpage
        pg.MasterPageFile = sMasterPage;

        // ensure that things prepared durint PreInit work in rendering as well!
        PrepareChildControlsDuringPreInit(pg);
      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }
    }

    private static void PrepareChildControlsDuringPreInit(Page page)
    {
      // Reads each Master property up to the outermost master page; no value is kept.
      MasterPage masterPage = page.Master;
      while (masterPage != null)
      {
        masterPage = masterPage.Master;
      }
    }

    // parse query string value
    public static string ParseQueryString(string sQueryString, string sParameterName)
    {
      try
      {
        if (sQueryString != null && !string.IsNullOrEmpty(sParameterName))
        {
          if (sQueryString.IndexOf(sParameterName + "=") >= 0)
          {
            foreach (string sQuerySplit in sQueryString.Split('&'))
            {
              string[] sValueSplit = sQuerySplit.Split('=');
              if (sValueSplit.Length > 1)
              {
                if (string.Compare(sValueSplit[0], sParameterName, true) == 0)
                {
                  return Sanitizer.GetSafeHtmlFragment(System.Web.HttpUtility.UrlDecode(sValueSplit[1]));
                }
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }

      return string.Empty;
    } // ParseQueryString

    // Get Query String safe for html output
    public static string GetSafeHtmlQueryString(string sParameterName)
    {
      try
      {
        // Returns null for a missing parameter and also when reading the query string throws.
        string sValue = HttpContext.Current.Request.QueryString[sParameterName];
        if (!string.IsNullOrEmpty(sValue))
          sValue = Common.GetSafeHtmlFragment(sValue);

        return sValue;
      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }

      return null;
    }

    // Protect self
    public static string GetSafeHtmlFragment(string sValue)
    {
      string sFiltered = Sanitizer.GetSafeHtmlFragment(sValue);

      if (string.Compare(sValue.Replace(" ", ""), sFiltered.Replace(" ", "")) == 0)
        return sValue;
      else
        return sFiltered;
    }

    /// <summary>
    /// Workflow link instances link to the decision-making details page or the pending item page;
    /// every other item gets a script that opens the item popup, using the parent key when
    /// bGetParentItemUrl is set. Errors return an empty string.
    /// </summary>
    public static string GetUrlForSearchResultItem(Dorneno.GaltaNia.IGaltaNia diFormItem, bool bGetParentItemUrl = false)
    {
      string sJavaScriptClick = string.Empty;

      try
      {
        if (string.Compare(diFormItem.ItemType.ToUpper(), "WORKFLOWLINKINSTANCE") == 0)
        {
          if (diFormItem is Dorneno.GaltaNias.IDecisionMakingWFLinkInstance)
          {
            sJavaScriptClick = string.Format("DecisionMakingDetails.aspx?I={0}", diFormItem.ItemKey);
          }
          else
            sJavaScriptClick = string.Format("DornenoPendingItem.aspx?I={0}", diFormItem.ItemKey);
        }
        else
        {
          sJavaScriptClick = string.Format("javascript:showpopup('" + DornenoApp.Config.ItemPagePopupWindowShortUrl + "{0}', '', 0, 0, 'scrollbars=0', true, '', '', true, '', 0); return false;", bGetParentItemUrl ? diFormItem.ParentItem : diFormItem.ItemKey);
        }
      }
      catch (Exception ex)
      {
        Trace.Write(ex.ToString());
      }

      return sJavaScriptClick;
    }
  }
}
