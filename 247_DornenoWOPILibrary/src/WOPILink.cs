/*
 * Decides whether and how a blob can be opened in Office Online, and builds the matching links.
 * CheckOOSCapability classifies the file, and GetShowOfficeOnlineJs and GetFrameUrl turn that
 * class into a JavaScript call or an OOSFrame.aspx address. GetLinkUrl builds the Office Online
 * URL itself. GetOOSUrlSrc finds an action's urlsrc in the configured discovery XML and caches it
 * per extension and action in a dictionary shared by all instances. As a side effect it sets the
 * favicon that FavIconUrl returns. GetLinkUrl resolves the urlsrc placeholders and appends WOPISrc
 * and the access token. For editable files it also clears any WOPI lock and caches the App for
 * later WOPI requests. Errors are traced and turned into null, empty or NotSupported results.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Web;
using System.Xml;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.WOPI.Converter;

namespace Dorneno.WOPI.Library
{
    public class WOPILink : IDisposable
    {
        private App m_App;

        private const string WOPISRC = "WOPISrc=";

        // https://learn.microsoft.com/en-us/microsoft-365/cloud-storage-partner-program/online/scenarios/editnew
        private const string WOPIFILES = "wopi/files/";
        private const string ACCESSTOKEN = "&access_token=";
        private const string ACCESSTOKENTTL = "&access_token_ttl=";
        private const char URLPARAMSEP = '&';
        public const char VersionSeparator = '!';
        public const string ViewerVersion = "V";
        public const string LockedVersion = "L";
        public const string CheckedOutVersion = "C";
        /// <summary>
        /// Prefix of the HttpRuntime.Cache key under which an App is stored per item key.
        /// </summary>
        private const string WOPI_DornenoApp_ = "WOPI.DornenoApp.";

        /// <summary>
        /// Member names are used verbatim as the action's name attribute in the discovery XPath, so
        /// their spelling and case must match discovery.xml.
        /// </summary>
        private enum WopiAction
        {
            view,
            // https://learn.microsoft.com/en-us/microsoft-365/cloud-storage-partner-program/online/scenarios/actions
            mobileView,
            embedview,
            edit,
            editnew
        }

        /// <summary>
        /// Names are matched case-insensitively against the placeholder names inside the optional
        /// urlsrc parameters.
        /// </summary>
        private enum WopiActionUrlSrcPlaceholder
        {
            DC_LLCC,
            UI_LLCC,
        }

        private static readonly char[] m_acOptionalParamTrimChars = new char[] { '<', '>', '&' };

        /// <summary>
        /// Order matters: ResolveUserLanguage returns the first entry whose text starts with the
        /// user's language.
        /// </summary>
        private static readonly string[] m_asLocaleIDs = { "de-DE", "en-US", "fr-FR", "hi-IN", "nl-NL" };

        private static readonly byte[] m_abZipHeader = { 0x50, 0x4B, 0x03, 0x04 };

        /// <summary>
        /// Cache key for m_cdUrlSrcData; value equality lets a newly built key find an earlier
        /// entry. A null Extension hashes like an empty one.
        /// </summary>
        private class UrlSrcKey
        {
            public string Extension;
            public WopiAction Action;

            public override bool Equals(object obj)
            {
                UrlSrcKey other = obj as UrlSrcKey;
                return other != null && other.Action == Action && string.Equals(other.Extension, Extension);
            }

            public override int GetHashCode()
            {
                return (Extension ?? string.Empty).GetHashCode() ^ Action.GetHashCode();
            }
        }

        /// <summary>
        /// Values are "urlsrc" or "urlsrc|favIconUrl", or empty when discovery has no matching
        /// action. Empty results are cached too, so a missing action is not looked up again.
        /// </summary>
        private static ConcurrentDictionary<UrlSrcKey, string> m_cdUrlSrcData = new ConcurrentDictionary<UrlSrcKey, string>();

        public WOPILink(App app)
        {
            m_App = app;
        }

        internal XmlDocument OOSDiscoveryXml
        {
            get
            {
                // The document is assigned before LoadXml, so if loading fails an empty document
                // stays cached. Later lookups then find nothing rather than retrying the load.
                if (m_xdOOSDiscoveryXml == null)
                {
                    try
                    {
                        m_xdOOSDiscoveryXml = new XmlDocument();
                        m_xdOOSDiscoveryXml.LoadXml(m_App.Config.OOSDiscoveryXml);
                    }
                    catch (Exception e)
                    {
                        Trace.Write(e);
                    }
                }

                return m_xdOOSDiscoveryXml;
            }
        }

        /// <summary>
        /// Scans and PDFs follow the user's OOSOpenPDF setting, and every other file follows
        /// OOSOpenFiles. A null blob or an exception gives false.
        /// </summary>
        public static bool TryCreateOOSOpenFileLink(IGaltaNiaBlob dib)
        {
            try
            {
                if (dib != null)
                {
                    if (dib.IsScan || string.Compare(dib.Extension, ".pdf", true) == 0)
                    {
                        return dib.Application.User.OOSOpenPDF;
                    }

                    return dib.Application.User.OOSOpenFiles;
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            return false;
        }

        /// <summary>
        /// The checks run in order and the first that applies wins. Scans are View, missing files
        /// Invalid, and the user's own blob NotSupported. A file with an edit action must look like
        /// a zip and be within MaxFileSizeOOS to be Edit. Without an edit action, a convertible old
        /// format becomes EditAfterConversion, a viewable file becomes View, or Edit for PDF with
        /// OOSOpenPDF, and anything else NotSupported.
        /// </summary>
        public OOSCapabilty CheckOOSCapability(IGaltaNiaBlob dib)
        {
            try
            {
                if (dib != null)
                {
                    if (dib.IsScan)
                        return OOSCapabilty.View;

                    if (dib.FileExists == false)
                        return OOSCapabilty.Invalid;

                    if (dib.ItemKey == dib.Application.User.UserBlobItemKey)
                        return OOSCapabilty.NotSupported;

                    if (string.IsNullOrEmpty(GetOOSUrlSrc(dib.Extension, WopiAction.edit, WopiAction.edit)))
                    {
                        // Example: ".xls" has length 4, so ".xlsx" is checked for an edit action.
                        // If one exists and CanConvert agrees, the result is EditAfterConversion.
                        // ".ppt" passes the length test but fails CanConvert, so it falls through
                        // to the view check.
                        if (dib.Extension.Length == 4 && // 4 == .DOC, .XLS, .PPT
                            Converter.Convert.Reverted(dib) == false && // user must select file version for which the user has viewing rights and not a reverted version
                            Converter.Convert.Failed(dib) == false && // user must select file version for which the user has viewing rights and not a failed version
                            string.IsNullOrEmpty(GetOOSUrlSrc(dib.Extension + 'x', WopiAction.edit, WopiAction.edit)) == false &&
                            CanConvert(dib))
                        {
                            return OOSCapabilty.EditAfterConversion;
                        }

                        if (string.IsNullOrEmpty(GetOOSUrlSrc(dib.Extension, WopiAction.view, WopiAction.view)) == false)
                        {
                            if (string.Compare(dib.Extension, ".pdf", true) == 0 && dib.Application.User.OOSOpenPDF)
                            {
                                return OOSCapabilty.Edit;
                            }

                            return OOSCapabilty.View;
                        }
                    }
                    else
                    {
                        // Only files whose first bytes match m_abZipHeader are offered for
                        // editing.
                        if (IsZipFile(dib.FileName) == false) // only edit zip files
                        {
                            return OOSCapabilty.Invalid;
                        }

                        long lFileSize = dib.GetFileSize();
                        if (dib.GetFileSize() > dib.Application.Config.MaxFileSizeOOS)
                        {
                            Trace.WriteLine($"File [{Path.GetFileName(dib.FileName)}] size {lFileSize} is too large to open or view using OOS.");
                            return OOSCapabilty.NotSupported;
                        }

                        return OOSCapabilty.Edit;
                    }
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            return OOSCapabilty.NotSupported;
        }

        /// <summary>
        /// Reads only the first four bytes and compares them with m_abZipHeader; a file shorter
        /// than four bytes is not a zip.
        /// </summary>
        private bool IsZipFile(string sFileName)
        {
            try
            {
                byte[] ab = new byte[4];
                using (FileStream fs = new FileStream(sFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 8))
                {
                    if (fs.Read(ab, 0, 4) < 4)
                    {
                        return false;
                    }
                }

                for (int i = 0; i < 4; i++)
                {
                    if (ab[i] != m_abZipHeader[i])
                    {
                        return false;
                    }
                }

                return true;
            }
            catch (IOException) // could be locked
            {
                // A file that cannot be opened because of an IOException is still treated as a
                // zip, so a locked file keeps its Edit capability.
                return true;
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            return false;
        }

        /// <summary>
        /// Returns a JavaScript snippet that opens the item, or null. NotSupported and Invalid give
        /// null. View gives a link only for a given version, a scan, or a user without edit rights,
        /// and otherwise null. Every other capability gives a link. Tablet UI users get a
        /// ShowOfficeOnline call with the full Office Online URL, and all others get
        /// ShowOfficeOnlineFrame with item key, version or null, the capability's enum number and
        /// the in-window flag.
        /// </summary>
        public string GetShowOfficeOnlineJs(IGaltaNiaBlob dib, string sFileVersionNo = null)
        {
            try
            {
                OOSCapabilty oscLinkCap = CheckOOSCapability(dib);

                switch (oscLinkCap)
                {
                    case OOSCapabilty.NotSupported:
                    case OOSCapabilty.Invalid:
                        break;

                    case OOSCapabilty.View:
                        if (string.IsNullOrEmpty(sFileVersionNo) == false || dib.IsScan || dib.Rights.MayEdit == false)
                            goto default;
                        break;

                    default:
                        if (UnsupportedVersionFile(dib, sFileVersionNo))
                        {
                            return null;
                        }

                        if (dib.Application.User.CanViewTabletUI)
                        {
                            string sLinkUrl = GetLinkUrl(dib, sFileVersionNo);
                            return $"ShowOfficeOnline({DornenoGlobal.JSEncodeQuoted(sLinkUrl)});";
                        }

                        string sVersionNo = string.IsNullOrEmpty(sFileVersionNo) ? "null" : DornenoGlobal.JSEncodeQuoted(sFileVersionNo);
                        return $"javascript:ShowOfficeOnlineFrame({DornenoGlobal.JSEncodeQuoted(dib.ItemKey)},{sVersionNo},{(int)oscLinkCap},{(dib.Application.User.OOSEditorInWindow ? "true" : "false")});";
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            return null;
        }

        /// <summary>
        /// Only .doc and .xls qualify, only with OOSConvertOldFormatsForEdit on, and only below the
        /// size limit in MB. For example, a 20 MB limit allows files under 20,971,520 bytes.
        /// </summary>
        private bool CanConvert(IGaltaNiaBlob dib)
        {
            try
            {
                if (dib != null && dib.Application.Config.OOSConvertOldFormatsForEdit && dib.GetFileSize() < 1048576L * dib.Application.Config.OOSConvertOldFormatsMaxSizeMB)
                {
                    string sExt = dib.Extension.ToLower();
                    if (sExt == ".doc" || sExt == ".xls")
                    {
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            return false;
        }

        /// <summary>
        /// Builds the Office Online URL for the blob, or null when the file is missing or no urlsrc
        /// is found. Scans, PDFs, users without edit rights and any file version force viewer mode.
        /// Viewer mode uses the "V" version when no version was given.
        /// </summary>
        public string GetLinkUrl(IGaltaNiaBlob dib, string sFileVersion = null, bool bForViewer = false)
        {
            try
            {
                if (dib == null || dib.FileExists == false)
                {
                    return null;
                }

                if (UnsupportedVersionFile(dib, sFileVersion))
                {
                    return null;
                }

                if (bForViewer && string.IsNullOrEmpty(sFileVersion))
                {
                    sFileVersion = WOPILink.ViewerVersion;
                }

                if (dib.IsScan || string.Compare(dib.Extension, ".pdf", true) == 0 || dib.Rights.MayEdit == false || string.IsNullOrEmpty(sFileVersion) == false)
                {
                    bForViewer = true;
                }

                if (bForViewer == false)
                {
                    // user may edit, but in Dorneno DA, but wopi lock time may have expired
                    // lock will be refreshed on next action
                    string sLockedBy = dib.LockedBy;
                    // Another user's lock (case-insensitive name compare) turns the request into a
                    // view.
                    if (string.IsNullOrEmpty(sLockedBy) == false && string.Compare(sLockedBy, dib.Application.User.UserName, true) != 0)
                    {
                        bForViewer = true;
                    }
                    else
                    {
                        // remove lock if present
                        using (WOPILock wopilock = new WOPILock(dib.Application, dib.ItemKey))
                        {
                            wopilock.TryRemove();
                        }

                        // Done only for edit links: WOPI requests for this item key can then fetch
                        // the same App through TryGetDornenoAppFromCache.
                        CacheDornenoApp(dib.ItemKey, dib.Application); // put for 10mns in cache, so that WOPIREquest can find it
                    }
                }

                // ReadOnly is captured before the reading-view preference, so it reflects rights
                // and locks, not the view the editor starts in.
                m_bReadOnly = bForViewer;
                if (dib.Application.User.OOSEditorStartInReadingView)
                {
                    bForViewer = true;
                }

                // https://learn.microsoft.com/en-us/microsoft-365/cloud-storage-partner-program/online/scenarios/actions
                WopiAction waPreferred = bForViewer ? WopiAction.view : WopiAction.edit;
                if (bForViewer && DornenoApp.Config.IsMobileWebKit) // iPad or iPhone
                {
                    waPreferred = WopiAction.mobileView;
                }

                // A viewer asks for view (or mobileView) and falls back to view; an editor asks
                // for edit with no separate fallback.
                string sOOSUrlSrc = GetOOSUrlSrc(dib.Extension, waPreferred, bForViewer ? WopiAction.view : waPreferred);
                if (string.IsNullOrEmpty(sOOSUrlSrc) == false)
                {
                    sOOSUrlSrc = ResolveOOSPlaceHolders(sOOSUrlSrc, dib);
                    string sRequest = sOOSUrlSrc + GetWopiSrcAndAccessToken(dib, sFileVersion);
                    if (dib.Application.Config.WopiLoggingEnabled)
                    {
                        // Everything from the access token on is cut from the log line, so the
                        // token is not written to the trace.
                        int iAccessTokenIndex = sRequest.IndexOf(ACCESSTOKEN, StringComparison.Ordinal);
                        Trace.WriteLine("[WOPI] " + (iAccessTokenIndex >= 0 ? sRequest.Substring(0, iAccessTokenIndex) : sRequest));
                    }
                    return sRequest;
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            return null;
        }

        private static readonly TimeSpan PERMANENTCACHEPERIOD = new TimeSpan(0, 10, 0);

        /// <summary>
        /// The entry has no absolute expiry and a ten-minute sliding expiry, so each read through
        /// the cache keeps it alive for another ten minutes.
        /// </summary>
        public static void CacheDornenoApp(string sId, App app)
        {
            HttpRuntime.Cache.Insert(WOPI_DornenoApp_ + sId, app, null, System.Web.Caching.Cache.NoAbsoluteExpiration, PERMANENTCACHEPERIOD);
        }

        public static App TryGetDornenoAppFromCache(string sId)
        {
            return (App)HttpRuntime.Cache[WOPI_DornenoApp_ + sId];
        }

        private bool UnsupportedVersionFile(IGaltaNiaBlob dib, string sFileVersion)
        {
            return false;
        }

        private bool m_bReadOnly;
        public bool ReadOnly => m_bReadOnly;

        private string m_sFavIconUrl;
        public string FavIconUrl => m_sFavIconUrl;

        /// <summary>
        /// Returns a link to OOSFrame.aspx, or the editor link itself for the tablet UI; null when
        /// the item cannot be shown.
        /// </summary>
        /// <summary>As below, for the file's current version, not for the viewer.</summary>
        public string GetFrameUrl(IGaltaNiaBlob dib)
        {
            return GetFrameUrl(dib, null, false);
        }

        /// <summary>
        /// Example: item "ABC", no version, capability Edit and no in-window editor give
        /// "OOSFrame.aspx?B=ABC&amp;v=&amp;c=2&amp;w=0". In viewer mode v is "V" and c is View's
        /// number, 1. Only the item key is URL-encoded.
        /// </summary>
        public string GetFrameUrl(IGaltaNiaBlob dib, string sFileVersion, bool bForViewer)
        {
            try
            {
                OOSCapabilty oscLinkCap = CheckOOSCapability(dib);
                switch (oscLinkCap)
                {
                    case OOSCapabilty.NotSupported:
                    case OOSCapabilty.Invalid:
                        break;

                    default:
                        if (UnsupportedVersionFile(dib, sFileVersion))
                        {
                            return null;
                        }

                        if (dib.Application.User.CanViewTabletUI)
                        {
                            return GetLinkUrl(dib, sFileVersion, bForViewer);
                        }

                        if (sFileVersion == null)
                        {
                            sFileVersion = string.Empty;
                        }

                        return $"OOSFrame.aspx?B={HttpUtility.UrlEncode(dib.ItemKey)}&v={(bForViewer ? ViewerVersion : sFileVersion)}&c={(int)(bForViewer ? OOSCapabilty.View : oscLinkCap)}&w={(dib.Application.User.OOSEditorInWindow ? "1" : "0")}";
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            return null;
        }

        /// <summary>
        /// The versioned id, for example "ABC!V", goes into both the wopi/files path and the token,
        /// so the token is generated for exactly the id WOPI will request. A null blob or an
        /// exception gives an empty string.
        /// </summary>
        private string GetWopiSrcAndAccessToken(IGaltaNiaBlob dib, string sFileVersion)
        {
            try
            {
                if (dib != null)
                {
                    string itemId = dib.ItemKey;
                    if (string.IsNullOrEmpty(sFileVersion) == false)
                    {
                        itemId += VersionSeparator + sFileVersion;
                    }

                    string sWopiSrc = DornenoGlobal.AssembleURL(dib.Application.Config.AspxSite, WOPIFILES + itemId);
                    string sAccessToken = AccessToken.Generate(dib.Application.User.UserName, itemId);
                    // The result starts with "WOPISrc=" with no leading '&'. It relies on
                    // ResolveOOSPlaceHolders having ended the urlsrc with '&' or '?'.
                    return $"{WOPISRC}{HttpUtility.UrlEncode(sWopiSrc)}{ACCESSTOKEN}{HttpUtility.UrlEncode(sAccessToken)}";
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            return string.Empty;
        }

        /// <summary>
        /// Rebuilds the urlsrc: the part up to '?' is kept, and each '&amp;'-separated parameter is
        /// appended followed by '&amp;'. Optional "&lt;name=PLACEHOLDER" parameters are kept only
        /// when the placeholder name is known and resolves to a value.
        /// </summary>
        private string ResolveOOSPlaceHolders(string sOOSUrlSrc, IGaltaNiaBlob dib)
        {
            try
            {
                int iQueryMarkIndex = sOOSUrlSrc.IndexOf('?');
                // With '?' at index k, the builder starts with the first k + 1 characters, that
                // is, the address and the '?'.
                StringBuilder sbUrlSrc = new StringBuilder(sOOSUrlSrc, 0, iQueryMarkIndex + 1, sOOSUrlSrc.Length);

                if (iQueryMarkIndex < sOOSUrlSrc.Length - 1)
                {
                    string[] asOOSUrlSrcParams = sOOSUrlSrc.Substring(iQueryMarkIndex + 1).Split(new[] { URLPARAMSEP }, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < asOOSUrlSrcParams.Length; i++)
                    {
                        string sParam = asOOSUrlSrcParams[i].TrimStart('>');
                        if (sParam.StartsWith("<")) // optional parameter
                        {
                            // Example: "<ui=UI_LLCC" trims to "ui=UI_LLCC". For user language "nl"
                            // it becomes "ui=nl-NL&".
                            string[] asParam = asOOSUrlSrcParams[i].Trim(m_acOptionalParamTrimChars).Split('=');
                            WopiActionUrlSrcPlaceholder urlSrcPlaceholder;
                            // An unknown placeholder name, or a parameter without exactly one '=',
                            // drops the whole parameter.
                            if (asParam.Length == 2 && Enum.TryParse(asParam[1], true, out urlSrcPlaceholder))
                            {
                                string sValue = null;

                                switch (urlSrcPlaceholder)
                                {
                                    // Provides preferred environment locale of the user as defined in the ISO 639-1 format in DC_LLCC format.
                                    // If hosts can't properly parse the DC_LLCC format, hosts can also accept a two-character IETF language identifier.
                                    // Host applications can use whichever value is the best match as described in Language Support and Supported languages and localization.
                                    case WopiActionUrlSrcPlaceholder.DC_LLCC:
                                    // Provides preferred user interface locale of the user as defined in the ISO 639-1 format in UI_LLCC format.
                                    case WopiActionUrlSrcPlaceholder.UI_LLCC:
                                        sValue = ResolveUserLanguage(dib.Application.User.Language);
                                        break;
                                }

                                if (sValue != null)
                                {
                                    sbUrlSrc.Append($"{asParam[0]}={HttpUtility.UrlEncode(sValue)}{URLPARAMSEP}");

                                }
                            }
                        }
                        else // non optional parameter
                        {
                            sbUrlSrc.Append($"{sParam}{URLPARAMSEP}");
                        }
                    }
                }

                return sbUrlSrc.ToString();
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            return string.Empty;
        }

        /// <summary>
        /// Matches the user's language code against the locale list by prefix, ignoring case. "en"
        /// gives "en-US", and a language not in the list, such as "es", gives null, so its
        /// parameter is left out.
        /// </summary>
        private string ResolveUserLanguage(string sLanguage)
        {
            for (int i = 0; i < m_asLocaleIDs.Length; i++)
            {
                if (m_asLocaleIDs[i].StartsWith(sLanguage, StringComparison.InvariantCultureIgnoreCase))
                {
                    return m_asLocaleIDs[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the urlsrc for the extension and requested action, trying the fallback action
        /// when the requested one is absent. It also sets m_sFavIconUrl from the matched action's
        /// parent app element. Results are cached under the requested action only, so a later call
        /// with a different fallback gets the first call's result.
        /// </summary>
        private string GetOOSUrlSrc(string sFileExtension, WopiAction waRequested, WopiAction waFallback = WopiAction.view)
        {
            try
            {
                // Cleared first, so FavIconUrl only ever shows the favicon of the most recent
                // lookup, which for GetLinkUrl is the link's own app.
                m_sFavIconUrl = null;

                UrlSrcKey urlSrcKey = new UrlSrcKey
                {
                    Extension = sFileExtension.ToLower().TrimStart('.'),
                    Action = waRequested
                };

                if (m_cdUrlSrcData.TryGetValue(urlSrcKey, out string sUrlSrcData))
                {
                    string[] asUrlSrcData = sUrlSrcData.Split('|');
                    if (asUrlSrcData.Length > 1)
                    {
                        m_sFavIconUrl = asUrlSrcData[1];
                    }
                    return asUrlSrcData[0];
                }

                // Use the discovery.xml to find the right Url src for the request
                string xpath = string.Format("//action[@ext='{0}' and @name='{1}']/@urlsrc", urlSrcKey.Extension, waRequested);
                XmlNode xnUrlSrc = OOSDiscoveryXml.SelectSingleNode(xpath);
                if (xnUrlSrc == null && waFallback != waRequested)
                {
                    // retry with fallback action
                    xpath = string.Format("//action[@ext='{0}' and @name='{1}']/@urlsrc", urlSrcKey.Extension, waFallback);
                    xnUrlSrc = OOSDiscoveryXml.SelectSingleNode(xpath);
                }

                sUrlSrcData = string.Empty;
                if (xnUrlSrc is XmlAttribute)
                {
                    sUrlSrcData = xnUrlSrc.Value;
                    XmlElement xeAction = (xnUrlSrc as XmlAttribute).OwnerElement;

                    if (xeAction != null)
                    {
                        XmlNode xnApp = xeAction.ParentNode;

                        if (xnApp != null)
                        {
                            XmlAttribute xaFavIcon = xnApp.Attributes["favIconUrl"];

                            if (xaFavIcon != null)
                            {
                                m_sFavIconUrl = xaFavIcon.Value;
                                if (string.IsNullOrEmpty(m_sFavIconUrl) == false)
                                {
                                    sUrlSrcData += "|" + m_sFavIconUrl; // append to url src
                                }
                            }
                        }
                    }
                }

                // TryAdd keeps the first value if another thread cached the same key meanwhile;
                // both values come from the same discovery document.
                m_cdUrlSrcData.TryAdd(urlSrcKey, sUrlSrcData);

                return sUrlSrcData.Split('|')[0]; // null or empty
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            return null;
        }

        /// <summary>
        /// Only drops the App reference; the loaded discovery document stays with the instance.
        /// </summary>
        public void Dispose()
        {
            m_App = null;
        }


        private XmlDocument m_xdOOSDiscoveryXml;
    }
}
