/*
 * Carries the navigation state of an item page across requests: item and parent keys, item type,
 * table level, tabs, relation, folder tab, frame layout and an optional field filter.
 * SaveFramesContext first lets CorrectForBookKey turn a bare container key into a parent key. It
 * then flattens the state into a pipe-separated 'KEY=value' string and stores it in the
 * application cache for 30 seconds under a per-login key. RestoreFramesContext parses that string
 * back. When the entry is gone and the caller allows it, it reads the same state from the query
 * string instead. Both restore paths end in PostProcessRestoredContext, which fills a missing item
 * type or child key and decides success.
 */
using System;
using System.Web;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using System.Diagnostics;

namespace Dorneno.TorraDex
{
    public class ItemFramesContext
    {
        #region Member Variables
        /// <summary>
        /// Key fields start empty rather than null because PostProcessRestoredContext reads their
        /// Length without a null check.
        /// </summary>
        private string m_sItemKey = String.Empty;
        private string m_sItemType = String.Empty;
        private string m_sParentKey = String.Empty;
        private string m_sRelType = String.Empty;
        private string m_sRelItemKey = String.Empty;
        private string m_sActiveTab = String.Empty;
        private string m_sBookKey = String.Empty;
        private string m_sFolderTabName = String.Empty;
        private string m_sItemKeyToLink = String.Empty;
        /// <summary>
        /// Saved as the 'L' pair. A non-numeric cached value makes Int32.Parse throw, and that pair
        /// is skipped.
        /// </summary>
        private int m_iTableLevel;
        /// <summary>
        /// Unknown here means the FrameState getter derives a value from the query string on each
        /// read.
        /// </summary>
        private ItemFrameState m_FrameState;
        /// <summary>
        /// Set only while restoring. It is reset to null at the start of each restore and has no
        /// public setter.
        /// </summary>
        private DornenoFilter m_filter;
        /// <summary>
        /// Barcode and ItemKeyToLink are not part of the cached string, so they do not survive a
        /// save and restore.
        /// </summary>
        private string m_sBarcode;
        #endregion
        #region Constructors
        public ItemFramesContext()
        {
        }
        #endregion
        #region Properties
        public string ItemKey
        {
            get { return m_sItemKey; }
            set { m_sItemKey = value; }
        }
        public string Barcode
        {
            get { return m_sBarcode; }
            set { m_sBarcode = value; }
        }
        public int TableLevel
        {
            get { return m_iTableLevel; }
            set { m_iTableLevel = value; }
        }
        public string ItemType
        {
            get { return m_sItemType; }
            set { m_sItemType = value; }
        }
        public string ParentKey
        {
            get { return m_sParentKey; }
            set { m_sParentKey = value; }
        }
        public string BookKey
        {
            get
            {   // When the book key is not filled in, try a match.
                // Looked up from the parent key once and then kept, so a later change to ParentKey
                // does not alter a filled book key. CorrectForBookKey may also set it directly.
                if (String.IsNullOrEmpty(m_sBookKey) && !String.IsNullOrEmpty(ParentKey))
                    m_sBookKey = CommonShared.DornenoApp.Item.GetBookKeyFromParentKey(ParentKey);
                return m_sBookKey;
            }
        }
        public string RelItemKey
        {
            get { return m_sRelItemKey; }
            set { m_sRelItemKey = value; }
        }
        public string RelType
        {
            get { return m_sRelType; }
            set { m_sRelType = value; }
        }
        public string ActiveTab
        {
            get { return m_sActiveTab; }
            set { m_sActiveTab = value; }
        }
        public string FolderTabName
        {
            get { return m_sFolderTabName; }
            set { m_sFolderTabName = value; }
        }        

        public DornenoFilter Filter
        {
            get { return m_filter; }
        }

        public string ItemKeyToLink
        {
            get { return m_sItemKeyToLink; }
            set { m_sItemKeyToLink = value; }
        }
        public ItemFrameState FrameState
        {
            set { m_FrameState = value; }
            get 
            {
                // A derived state is returned but not stored. Each read with an Unknown field
                // therefore checks the query string again and needs a current HTTP request.
                ItemFrameState iStateToCheck = m_FrameState;
                if (iStateToCheck == ItemFrameState.Unknown)
                {
                    string sParentKeyFromQueryString = HttpContext.Current.Request.QueryString["PARENTKEY"];
                    string sWindowFromQueryString = HttpContext.Current.Request.QueryString["Window"];
                    // The result is SingleFrame when a Window parameter is present and is not
                    // 'formbody' (case-insensitive), or when PARENTKEY is missing or empty;
                    // otherwise it is ThreeFrame. Example: ?PARENTKEY=12 or
                    // ?PARENTKEY=12&Window=FormBody gives ThreeFrame, and
                    // ?PARENTKEY=12&Window=list gives SingleFrame.
                    if ((sWindowFromQueryString != null && string.Compare(sWindowFromQueryString, "formbody", true) != 0 || string.IsNullOrEmpty(sParentKeyFromQueryString)))
                    {
                        iStateToCheck = ItemFrameState.SingleFrame;
                    }
                    else if (!String.IsNullOrEmpty(sParentKeyFromQueryString))
                    {
                        iStateToCheck = ItemFrameState.ThreeFrame;
                    }
                }
                return iStateToCheck;
            }
        }
        /// <summary>
        /// The aliases share only the values 0, 1 and 2, so the number saved in the 'S' pair is one
        /// of these whichever name was assigned.
        /// </summary>
        public enum ItemFrameState
        {
            Unknown = 0,
            SingleFrame,
            ThreeFrame,
            // other names: the frames shown (open), or the item stacked in one frame (closed); no frame state yet
            FrameSet = ThreeFrame,
            FrameOpen = ThreeFrame,
            Inline = SingleFrame,
            FrameClosed = SingleFrame,
            NotActive = Unknown,
            // the MideTec site's (011) item page: the item frames set up (a guess)
            Initialized = ThreeFrame
        }
        #endregion
        #region Methods
        /// <summary>
        /// Helper method to save itemframecontext by using the cache.
        /// </summary>
        /// <returns></returns>
        public bool SaveFramesContext()
        {
            try
            {
                // Pre-processing fix.
                CorrectForBookKey();

                // Only filter values are URL-encoded, so other values must not contain '|' or '=',
                // or they are misread on restore. 'S' uses the getter, so an Unknown field is
                // written as the derived 1 or 2. Example: I=A1|P=B7|T=DOC|L=2|A=|RT=|RI=|FT=|S=2.
                string sContext = "I=" + ItemKey +
                                  "|P=" + ParentKey +
                                  "|T=" + ItemType +
                                  "|L=" + m_iTableLevel.ToString() +
                                  "|A=" + ActiveTab +
                                  "|RT=" + RelType +
                                  "|RI=" + RelItemKey +
                                  "|FT=" + FolderTabName +
                                  "|S=" + ((int)FrameState).ToString();
                if (Filter != null)
                {
                    string[] asFilterNames = Filter.FilterFields;
                    string[] asFilterValues = Filter.FilterValues;
                    // FilterFields and FilterValues are indexed together as parallel arrays. Each
                    // field becomes an 'F_' pair with an upper-cased name.
                    for (int i = 0; i < asFilterNames.Length; i++)
                    {
                        sContext += "|F_" + asFilterNames[i].ToUpper() + "=" + HttpUtility.UrlEncode(asFilterValues[i]);
                    }
                }
                // The entry expires after an absolute 30 seconds with no sliding renewal. Insert
                // replaces any earlier entry under the key, so only the latest save per login
                // remains.
                HttpRuntime.Cache.Insert(FramesContextCacheKey, sContext, null, DateTime.Now.AddSeconds(30), System.Web.Caching.Cache.NoSlidingExpiration);
                return true;
            }
            catch (Exception exc)
            {
                Trace.Write(exc);
            }
            return false;
        }

        /// <summary>
        /// Checks if this context is for a book, rather than an item within it.
        /// </summary>
        private void CorrectForBookKey()
        {
            try
            {
                // Only a context with an item key and no parent key is examined; any other context
                // is saved unchanged.
                if (!String.IsNullOrEmpty(ItemKey) && String.IsNullOrEmpty(ParentKey))
                {
                    Dorneno.DornenoApp.App appDorneno = CommonShared.DornenoApp;
                    string sManualItemType = appDorneno.Item.GetItemType(ItemKey);
                    string sRealItemType = appDorneno.Item.GetItemType2(ItemKey);
                    // MainItemTypes is searched as a pipe-delimited list, hence the '|' wrapping:
                    // type 'AB' matches '|AB|' but not '|ABC|'.
                    if (string.Compare(sManualItemType, "CONTAINER", true) == 0 && appDorneno.MainItemTypes.IndexOf("|" + sRealItemType + "|") >= 0)
                    {
                        // The key becomes both parent and book key and the item key is cleared, so
                        // the saved context describes the container itself in three frames.
                        ParentKey = ItemKey;
                        m_sBookKey = ItemKey;
                        ItemKey = String.Empty;
                        ItemType = sRealItemType;
                        FrameState = ItemFrameState.ThreeFrame;
                    }
                }
            }
            catch (Exception exc)
            {
                // Failures are traced and swallowed, so the save still goes ahead with the
                // uncorrected values.
                Trace.Write(exc);
            }
        }

        /// <summary>
        /// Helper method to restore itemframecontext by using the relevant cache key.
        /// Use carefully.
        /// </summary>
        /// <returns>TRUE if key is/still present and we can assume a succesful read.</returns>
        public bool RestoreFramesContext()
        {
            return RestoreFramesContext(false);
        }

        /// <summary>
        /// Helper method to restore itemframecontext by using the relevant cache key. Optionally, restore from the query string.
        /// Use carefully.
        /// </summary>
        /// <returns>TRUE if key is/still present and we can assume a succesful read.</returns>
        public bool RestoreFramesContext(bool bAllowRestoreFromQueryParameters)
        {
            try
            {
                String sCache = DornenoGlobal.ConvertNullAndTrim(HttpRuntime.Cache[FramesContextCacheKey]);
                if (sCache.Length > 0)
                {
                    // Clear filter for quick initialisation.
                    // After all, if no filter is present in the cache, then we don't want any filter available after this restore call session either.
                    m_filter = null;
                    // Fields absent from the string keep their current values; only the filter is
                    // reset beforehand.
                    string[] asPairs = sCache.Split('|');
                    for (int i = 0; i < asPairs.Length; i++)
                    {
                        // Each pair has its own try block, so a malformed pair is traced and
                        // skipped while the rest still apply.
                        try
                        {
                            string[] asKeyValue = asPairs[i].Split('=');
                            // A value containing '=' is cut at its first '='. A pair such as 'I='
                            // still has two parts and sets the field to an empty string.
                            if (asKeyValue.Length >= 2)
                            {
                                switch (asKeyValue[0])
                                {
                                    case "I":
                                        ItemKey = asKeyValue[1];
                                        break;
                                    case "P":
                                        ParentKey = asKeyValue[1];
                                        break;
                                    case "T":
                                        ItemType = asKeyValue[1];
                                        break;
                                    case "L":
                                        m_iTableLevel = Int32.Parse(asKeyValue[1]);
                                        break;
                                    case "A":
                                        ActiveTab = asKeyValue[1];
                                        break;
                                    case "RT":
                                        RelType = asKeyValue[1];
                                        break;
                                    case "RI":
                                        RelItemKey = asKeyValue[1];
                                        break;
                                    case "S":
                                        // Any number other than the SingleFrame or ThreeFrame
                                        // value maps to Unknown.
                                        switch (DornenoGlobal.ConvertNullToInt32(asKeyValue[1]))
                                        {
                                            case (int)ItemFrameState.SingleFrame:
                                                FrameState = ItemFrameState.SingleFrame;
                                                break;
                                            case (int)ItemFrameState.ThreeFrame:
                                                FrameState = ItemFrameState.ThreeFrame;
                                                break;
                                            default:
                                                FrameState = ItemFrameState.Unknown;
                                                break;
                                        }
                                        break;
                                    case "FT":
                                        FolderTabName = asKeyValue[1];
                                        break;
                                    default:
                                        // 'F_' pairs rebuild the filter. The name after the prefix
                                        // is upper-cased and the value is URL-decoded, undoing the
                                        // encoding done on save.
                                        if (asKeyValue[0].StartsWith("F_") && asKeyValue[0].Length > 2)
                                        {
                                            if (m_filter == null)
                                                m_filter = new DornenoFilter(CommonShared.DornenoApp);
                                            if (m_filter != null)
                                                m_filter.AddFilter(asKeyValue[0].Substring(2).ToUpper(), HttpUtility.UrlDecode(asKeyValue[1]));
                                        }
                                        break;
                                }
                            }
                        }
                        catch (Exception exc)
                        {
                            Trace.Write(exc);
                        }
                    }
                    // A non-empty cache entry decides the result alone; the query string is not
                    // consulted even if post-processing fails.
                    return PostProcessRestoredContext();
                }
                if (bAllowRestoreFromQueryParameters)
                {
                    // Reached only when the cache entry is missing or empty, for example after its
                    // 30 seconds have passed or after ClearFramesContext.
                    return RestoreFromQueryParameters();
                }
            }
            catch (Exception exc)
            {
                Trace.Write(exc);
            }
            return false;
        }

        private bool RestoreFromQueryParameters()
        {
            bool bStillValue = false;
            // Parameters are read only on a page's initial, non-postback request, and only when
            // the query string has keys.
            if (HttpContext.Current.Handler is System.Web.UI.Page && !((System.Web.UI.Page)HttpContext.Current.Handler).IsPostBack && HttpContext.Current.Request.QueryString.HasKeys())
            {
                m_filter = null;
                foreach (string sKey in HttpContext.Current.Request.QueryString.AllKeys)
                {
                    string sValue = HttpContext.Current.Request.QueryString[sKey];
                    // Empty parameters are skipped and leave their field as it was.
                    if (sValue != null && sValue.Length > 0)
                    {
                        // Names are matched case-insensitively and differ from the cache pair
                        // names, for example PARENTKEY instead of 'P' and CHILDTYPE instead of
                        // 'T'.
                        switch (sKey.ToUpper())
                        {
                            case "I":
                                ItemKey = sValue;
                                bStillValue = true;
                                break;
                            case "PARENTKEY":
                                ParentKey = sValue;
                                bStillValue = true;
                                break;
                            case "CHILDTYPE":
                                ItemType = sValue;
                                bStillValue = true;
                                break;
                            case "SELTAB":
                                ActiveTab = sValue;
                                bStillValue = true;
                                break;
                            case "TABNAME":
                                FolderTabName = sValue;
                                bStillValue = true;
                                break;
                            case "TABLELEVEL":
                                TableLevel = DornenoGlobal.ConvertNullToInt32(sValue);
                                bStillValue = true;
                                break;
                            default:
                                // Unlike the named keys, the 'F_' test uses the original name and
                                // is case-sensitive, so 'f_status' is ignored.
                                if (sKey.StartsWith("F_") && sKey.Length > 2)
                                {
                                    if (m_filter == null)   
                                        m_filter = new DornenoFilter(CommonShared.DornenoApp);
                                    if (m_filter != null)
                                    {
                                        string sFilterName = sKey.Substring(2).ToUpper();
                                        m_filter.AddFilter(sFilterName, sValue);
                                        bStillValue = true;
                                    }
                                }
                                break;
                        }
                    }
                }
                // bStillValue is true only if at least one recognised, non-empty parameter was
                // applied.
                if (bStillValue)
                    return PostProcessRestoredContext();
            }
            return bStillValue;
        }

        private bool PostProcessRestoredContext()
        {
            // Example: ParentKey 'B7' with no ItemType and a STATUS filter. The type of B7 is
            // looked up first, then FindChildItem searches B7's children of that type with the
            // filter's SQL to obtain an item key.
            if (ParentKey.Length > 0 && ItemType.Length == 0)
                ItemType = CommonShared.DornenoApp.Item.GetItemType2(ParentKey);
            if (Filter != null && ParentKey.Length > 0 && ItemKey.Length == 0)
                ItemKey = CommonShared.DornenoApp.Item.FindChildItem(ParentKey, ItemType, Filter.GetFilterSQL());
            // Success needs either an item key, or both a parent key and an item type.
            return (ItemKey.Length > 0 || (ParentKey.Length > 0 && ItemType.Length > 0));
        }

        /// <summary>
        /// Clears filter and frame state from cache.
        /// </summary>
        static public void ClearFramesContext() 
        {
            // Removes the whole saved string for the current login, so the next restore finds no
            // cache entry.
            HttpContext.Current.Cache.Remove(FramesContextCacheKey);
        }

        /// <summary>
        /// One cache slot per login name, so all windows of the same login share and overwrite one
        /// saved context.
        /// </summary>
        static private string FramesContextCacheKey { get { return Dorneno.ADFS.UserIdentity.JoinLoginName + "_FRAMESCONTEXT"; } }
        #endregion
    }
}
