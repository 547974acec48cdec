/*
 * Serves RSS 2.0 XML for requests whose path names a profile file. RssHandler turns away
 * unauthenticated callers and decrypts the optional UID query value into a user id. It also reads
 * the Limited switch, then returns a cached XML string or builds a new one through RssChannel.
 * RssChannel's constructor runs Load, which resolves the root item from the file name, picks the
 * child item type from the root's type, queries the children and turns each one into an RssItem.
 * Flags set in Load steer how items are built and which stylesheet the document gets, and
 * GetResponse, called after construction, serializes the channel and its items into text.
 */
using System;
using System.Web;
using System.IO;
using System.Data;
using System.Xml;
using System.Diagnostics;
using System.Collections;
using System.Collections.Specialized;
using System.Configuration;
using System.Globalization;
using System.Web.Caching;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.TorraDex;

namespace Dorneno.RssLib
{
    //
    // When a request is made for a URL with the extension .rss, the following handler, which must be
    // implemented by any class that implements the IHttpHandler interface, processes the request
    //
    public class RssHandler : IHttpHandler
    {
        public void ProcessRequest(HttpContext context)
        {
            try
            {
                // An unauthenticated request only logs a warning and returns, so the response body
                // stays empty and nothing is built or cached.
                if (context.User.Identity.IsAuthenticated == false)
                {
                    Trace.WriteLine("Rss feed requested by unauthenticated user", "WARNING");
                    return;
                }

                // Only the last path segment is used, e.g. a request ending in /x/AB_NOTIF_1.rss
                // yields AB_NOTIF_1.rss, which RssChannel strips to the upper-cased name without
                // extension to find the root item.
                string sFileName = Path.GetFileName(context.Request.Path);
                string sUID = context.Request.QueryString["UID"];
                string sUserId = "";
                // A missing or empty UID leaves the user id empty; RssChannel then serves a feed
                // only when configuration allows anonymous access.
                if (sUID != null && sUID.Length > 0)
                {
                    sUserId = DornenoGlobal.DornenoDecrypt(sUID);
                }

                string sLimited = context.Request.QueryString["Limited"];
                bool bIncludeLimitedFields = true;
                // Any Limited value other than exactly "0" keeps the limited fields; only
                // Limited=0 turns them off.
                if (sLimited != null && sLimited.Length > 0)
                {
                    bIncludeLimitedFields = string.Compare(sLimited, "0") != 0;
                }

                // A feed without the limited fields is kept under a key of its own; the full feed keeps the key of its
                // file and user.
                string sCacheKey = GetCacheKey(sFileName, sUserId + (bIncludeLimitedFields ? string.Empty : "|Limited=0"));
                // A cached string is reused until it expires, so changes to items can take up to
                // the timeout to show in the feed.
                string xmlContent = context.Cache[sCacheKey] as string;

                if (xmlContent == null)
                {
                    // All database work happens inside the RssChannel constructor; GetResponse
                    // then only serializes what was collected.
                    RssChannel thisChannel = new RssChannel(sFileName, sUserId, bIncludeLimitedFields);
                    xmlContent = thisChannel.GetResponse();

                    // Save the response value in the cache.
                    double cacheTimeoutInMinutes;

                    // The cacheTimeout app setting is read in minutes; when it is absent the feed
                    // is cached for 15 minutes.
                    string cacheTimeoutInMinutesStr = ConfigurationManager.AppSettings["cacheTimeout"];
                    if (cacheTimeoutInMinutesStr == null)
                        cacheTimeoutInMinutes = 15;
                    else
                        cacheTimeoutInMinutes = DornenoGlobal.ConvertStrToNum(cacheTimeoutInMinutesStr);

                    // Absolute expiration with no sliding window: a feed that is requested often
                    // is still rebuilt once the timeout has passed since it was built.
                    context.Cache.Insert(
                        sCacheKey, xmlContent, null,
                        DateTime.UtcNow.AddMinutes(cacheTimeoutInMinutes),
                        System.Web.Caching.Cache.NoSlidingExpiration);
                }

                context.Response.ContentType = "text/xml";

                context.Response.Write(xmlContent);
            }
            catch (Exception exp)
            {
                // Any exception from building or writing the feed, including database or
                // configuration failures, ends as status 500 with the exception message as plain
                // text.
                context.Response.StatusCode = 500;
                context.Response.ContentType = "text/plain";
                context.Response.Write(exp.Message);
            }
        }


        //
        // IHttpHandler/property that must be implemented
        //
        public bool IsReusable
        {
            // Returning true lets ASP.NET reuse one handler instance across requests; the handler
            // keeps no fields, and all per-request state lives in locals and the RssChannel it
            // creates.
            get { return true; }
        }

        private string GetCacheKey(string sFileName, string sUserId)
        {
            // The key is the decimal text of the CRC32 of the two strings joined with no
            // separator; the caller's second string may already carry the "|Limited=0" suffix.
            return DornenoGlobal.DornenoCrc32(sFileName + sUserId).ToString();
        }
    }

    //
    // The channel element describes the syndicated site, and contains the required title, link, and description,
    // as well as some optional elements that set the language.
    // Within the channel there are a series of item elements.

    public class RssChannel
    {
        //
        // private member variables
        //
        private bool m_bIncludeLimitedFields;

        /// <summary>
        /// Upper-cased by the constructor; an empty value means an anonymous request.
        /// </summary>
        private string m_sUserId = "";
        private string m_sTitle = "";
        private string m_sLink = "";
        private string m_sDescription = "";
        private string m_sLanguage = "";
        /// <summary>
        /// Item type of the root, looked up in Load from the profile name.
        /// </summary>
        private string m_sRootItemType = "";
        /// <summary>
        /// Child item type chosen in Load from the root type, e.g. DOCUMENT for a FOLDER root or
        /// BLOB for a DOCUMENT root.
        /// </summary>
        private string m_sChildItemType = "";
        private string m_sProfilePath = "";
        private string m_sLinkFormat = "";
        private string m_sGuidFormat = "";
        /// <summary>
        /// Separator appended after each description line; ReadSettingsFromAppConfig replaces it
        /// from configuration.
        /// </summary>
        private string m_sNewLine = Environment.NewLine;
        /// <summary>
        /// Set by InitRssChannel from the common base URL and used for the channel, image and
        /// enclosure links; it stays empty until a root item is appended.
        /// </summary>
        private string m_sBaseUrl = string.Empty;

        /// <summary>
        /// RssItem objects in feed order; entries can be null for keys already published, and
        /// GetResponse skips those.
        /// </summary>
        private ArrayList m_aItems;

        private Dorneno.DornenoApp.App m_App;

        /// <summary>
        /// Namespaces already declared on the rss root element, so the podcast namespace attribute
        /// is added only once per document.
        /// </summary>
        private StringCollection m_scNameSpaces = new StringCollection();

        /// <summary>
        /// Item keys already turned into RssItems; a key reached a second time, for example both as
        /// a child and as a related document, yields null so it appears only once.
        /// </summary>
        private Hashtable m_htPublishedKeys = new Hashtable();
        /// <summary>
        /// Namespace URI bound to the itunes prefix on the root element when any item has a
        /// duration.
        /// </summary>
        private const string ITUNESNAMESPACE = "http://www.itunes.com/dtds/podcast-1.0.dtd";

        //
        // PUBLIC METHODS
        //
        public RssChannel(string sProfilePath, string sUserId, bool bIncludeLimitedFields)
        {
            m_sProfilePath = sProfilePath;
            // ToUpper requires a non-null user id; the handler passes an empty string when no UID
            // is given.
            m_sUserId = sUserId.ToUpper();
            m_bIncludeLimitedFields = bIncludeLimitedFields;
            // Load runs here, so an RssChannel is fully populated before GetResponse can be
            // called.
            Load();
        }

        private void Load()
        {
            // Default cap on child rows; ReadSettingsFromAppConfig overwrites it with the
            // configured RSSNumResults.
            int iResults = 100;
            bool bAnonymousAccessAllowed = false;

            //
            // Create an empty array list
            //
            m_aItems = new ArrayList();

            // The application object is obtained for the current HTTP context under the requesting
            // user's id; all later queries and rights checks in this class go through it.
            m_App = DornenoGlobal.GetWebAppObject(HttpContext.Current, "RSS", m_sUserId, 1,
                DornenoGlobal.WebAppCacheProperties.HttpCache |
                DornenoGlobal.WebAppCacheProperties.CMSRegistration);

            // Nothing is loaded when the database connection failed or the RSS server is disabled,
            // which leaves a channel with no items and an empty title.
            if (!m_App.DataConn.DatabaseConnectionError && m_App.Config.RssServerEnabled)
            {
                ReadSettingsFromAppConfig(ref iResults, ref bAnonymousAccessAllowed);

                // Anonymous requests stop here unless configuration allows them, again leaving an
                // empty channel.
                if (m_sUserId.Length == 0 && !bAnonymousAccessAllowed)
                    return;

                string sRootProfileKey;

                //
                // Process the profile - the root item and include limited fields switch
                //
                sRootProfileKey = Path.GetFileNameWithoutExtension(m_sProfilePath).ToUpper();

                // The root key is the upper-cased file name without extension, e.g. ab_notif_7.rss
                // gives AB_NOTIF_7, which selects both the item type and the item itself.
                m_sRootItemType = m_App.Item.GetItemType(sRootProfileKey);

                Dorneno.GaltaNia.IGaltaNia itItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sRootProfileKey, m_App);

                if (itItem is Dorneno.GaltaNia.IGaltaNiaFavorite)
                {
                    // An extended favorite feed is treated like a notification feed below, and
                    // AppendItemsToRssChannel also follows its workflow link rows to their related
                    // objects.
                    if (((Dorneno.GaltaNia.IGaltaNiaFavorite)itItem).ExtendedRssFeed) 
                        m_bExtendedRssFeed = true;
                }

                //
                // Adjust some settings based on the root profile, depending on what it is
                //
                if (sRootProfileKey.StartsWith("AB_NOTIF_") || m_bExtendedRssFeed)
                {
                    //  
                    // Special parameters required to display notifications
                    //
                    m_bIncludeTimestampInGuid = true;
                    // Notification and extended feeds key each entry by item and timestamp, so a
                    // changed item shows as a new entry. They also pull in documents related to
                    // folders and, when any of the three audit types is enabled, append change
                    // history.
                    m_bShowRSSWithRelatedDocumentItems = true;

                    if (m_App.Config.AuditEnabled(DornenoApp.App.AuditType.Dossier_Terms) 
                        || m_App.Config.AuditEnabled(DornenoApp.App.AuditType.Item_Change_History) 
                        || m_App.Config.AuditEnabled(DornenoApp.App.AuditType.Security_Log))
                    {
                        // Audit output also switches the feed to the DornenoRssView stylesheet
                        // when no XSL app setting is configured.
                        m_bShowRSSWithAudit = true;
                    }
                }
                else if (sRootProfileKey.StartsWith("AB_WKFOLDER_"))
                {
                    //  
                    // Special parameters required to display notifications (see case above)
                    //
                    m_bIncludeTimestampInGuid = true;
                    // Work-folder feeds get timestamped guids and related documents, but not the
                    // audit history.
                    m_bShowRSSWithRelatedDocumentItems = true;
                }

                string sItemTypeKey = string.Empty;
                string sItemTypeKey2 = string.Empty;

                //
                // Use the root item type to configure the child items type it points too
                //
                switch (m_sRootItemType)
                {
                    // For containers and favorites, the child type comes from the root row's
                    // ITEMTYPE_KEY2. Activity lists are the exception and take workflow link
                    // instances or activities, depending on whether workflow is enabled.
                    case "CONTAINER":
                    case "FAVORITES":
                        //
                        // Child type of the root item is configurable
                        //
                        itItem.Application = m_App;
                        // Notification roots load only keys, so each child is loaded separately in
                        // AppendItemsToRssChannel and gets its own rights check.
                        itItem.KeysOnly = sRootProfileKey.StartsWith("AB_NOTIF");

                        if (sRootProfileKey.StartsWith("AB_ACTIVE")
                            || sRootProfileKey.StartsWith("AB_HANDLED")
                            || sRootProfileKey.StartsWith("AB_INACTIVE"))
                        {
                            sItemTypeKey = Dorneno.TorraDex.Common.DornenoApp.Config.UseWorkflow ? "WORKFLOWLINKINSTANCE" : "ACTIVITY";
                        }
                        else
                        {
                            sItemTypeKey = DornenoGlobal.ConvertNullAndTrim(itItem.ItemDataRow["ITEMTYPE_KEY2"]);
                        }

                        break;

                    // Folders, addresses and catalogs list their documents through the relation
                    // type between the root and DOCUMENT, loading only keys.
                    case "FOLDER":
                    case "ADDRESS":
                    case "LBCATALOG":
                        itItem.Application = m_App;
                        itItem.KeysOnly = true;
                        sItemTypeKey2 = itItem.GetRelTypeInfo(sRootProfileKey, "DOCUMENT").RelTypeKey;
                        sItemTypeKey = "DOCUMENT";

                        break;

                    // A document root lists its BLOB children as full rows, so no per-child load
                    // is needed.
                    case "DOCUMENT":
                        //
                        // The BLOB's
                        //
                        itItem.KeysOnly = false;
                        itItem.Application = m_App;
                        sItemTypeKey = "BLOB";

                        break;
                    // Other root types leave both child type keys empty.
                    default:
                        break;
                }

                m_sChildItemType = sItemTypeKey;

                //
                // Create the child data set to loop through
                //
                if (itItem != null)
                {
                    // Children are read only if the root exists and either anonymous access is on
                    // or the user may view the root; with anonymous access on, the root's view
                    // right is not consulted.
                    if ((bAnonymousAccessAllowed || itItem.Rights.MayView) && itItem.Exists)
                    {
                        // Rows are ordered by descending IT_SEQUENCE before the child query, so
                        // the highest sequence numbers come first.
                        itItem.OrderBy = "IT_SEQUENCE DESC";

                        itItem.SetItemFromParent(sItemTypeKey, sItemTypeKey2, 0, iResults);

                        // A result with no tables adds nothing and leaves the channel title unset,
                        // because InitRssChannel runs only inside AppendItemsToRssChannel.
                        if (itItem.ItemDataSet.Tables.Count > 0)
                        {
                            AppendItemsToRssChannel(itItem);
                        }
                    }
                }
            }
            else if (!m_App.DataConn.DatabaseConnectionError)
            {
                // A failed database connection is not traced here; only a disabled RSS server is
                // reported.
                Trace.WriteLine("RSS Server is disabled");
            }
        }

        /// <summary>
        /// Returns the item's change history as HTML rendered with History.xsl from the application
        /// folder. It returns an empty string when the key is blank, when the item or its audit
        /// trail does not exist, or when an exception occurs, which is only traced.
        /// </summary>
        private string GetAuditHistory(string sItemKey)
        {
            string sResult = string.Empty;

            try
            {
                sItemKey = DornenoGlobal.ConvertNullAndTrim(sItemKey);

                if (sItemKey.Length > 0)
                {
                    GaltaNiaGeneral di = new GaltaNiaGeneral(sItemKey, m_App);
                    if (di != null)
                    {
                        if (di.Exists && m_App.Audit.Exists(di.ItemKey))
                        {
                            sResult = di.GenerateChangeHistory(HttpContext.Current.Server.MapPath("History.xsl"), Dorneno.GaltaNia.GaltaNia.AuditHistoryFormat.Html);
                        }

                        if (sResult.Length > 0)
                        {
                            // Drops everything up to and including the first "?>", which removes a
                            // leading XML declaration so the HTML can sit inside a description; a
                            // "?>" at position 0 is left in place.
                            int iPos = sResult.IndexOf("?>");
                            if (iPos > 0)
                            {
                                sResult = sResult.Substring(iPos + 2);
                            }

                            // Headings are shrunk to 12pt, and borderless tables are given a
                            // border of 1.
                            sResult = sResult.Replace("<h1", "<h1 style=\"font-size: 12pt;\"");
                            sResult = sResult.Replace("border=\"0\"", "border=\"1\"");
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Trace.WriteLine(exp);
            }

            return sResult;
        }

        /// <summary>
        /// Decides whether a profile field appears in an item description. A field not marked
        /// LimitedEntryField is dropped for limited-entry users and for Limited=0 requests.
        /// Limited-entry fields and a null field are always included, and an exception also leaves
        /// the field included.
        /// </summary>
        private bool IncludeField(Dorneno.EvdaBex.DornenoField df)
        {
            bool bResult = true;

            try
            {
                if (df != null && df.LimitedEntryField == false)
                {
                    if (m_App.User.LimitedEntryUser == true)
                    {
                        bResult = false;
                    }
                    else if (m_bIncludeLimitedFields == false)
                    {
                        bResult = false;
                    }
                }
            }
            catch (Exception exp)
            {
                Trace.WriteLine(exp);
            }

            return bResult;
        }

        /// <summary>
        /// Sets the channel header from the root item, then walks the child table and adds one
        /// RssItem per viewable row, plus related documents of folders when that is enabled.
        /// </summary>
        private void AppendItemsToRssChannel(IGaltaNia itItem)
        {
            InitRssChannel(itItem);

            DornenoGMap dg = new DornenoGMap(m_App);

            // For key-only roots other than containers, the root itself becomes the first entry; a
            // FOLDER feed, for instance, starts with the folder and then lists its documents.
            if (itItem.KeysOnly && !String.Equals(itItem.ItemType, "CONTAINER", StringComparison.OrdinalIgnoreCase))
            {
                // we already have everything we need in the ItemDataSet and FormFields (the parent)
                m_aItems.Add(CreateRssObjectFromItem(itItem.ItemDataRow, itItem, itItem.FormFields, dg));
            }

            DataTable dt = itItem.ItemDataSet.Tables[0];
            DataRow dr = null;
            IGaltaNia itChild = null;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dr = null;
                itChild = null;
                DornenoProfile dp = null;

                // Key-only rows hold just ITEM_KEY, so each child is loaded by key to get its full
                // row and profile fields.
                if (itItem.KeysOnly)
                {
                    //
                    // The data in the data set only has the item_keys
                    //
                    itChild = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(DornenoGlobal.ConvertNullAndTrim(dt.Rows[i]["ITEM_KEY"]), m_App);
                    dr = itChild.ItemDataRow;
                    dp = itChild.FormFields;
                }
                else
                {
                    //
                    // The data in the data set is LARGE go to the actual type of record with column data
                    //
                    dr = dt.Rows[i];
                    // Full rows are used as they are, with the root object standing in as the
                    // item, so rights are not checked per row in this branch.
                    itChild = itItem;

                    // BLOB rows under a document use the TIFFDEF parameter profile for their
                    // description fields.
                    if (String.Equals(itItem.ItemType, "DOCUMENT"))
                    {
                        dp = new DornenoProfile(m_App, "TIFFDEF", EvdaBex.DornenoProfile.ProfileType.Parameters);
                        dp.Load();
                    }
                    else if (m_bExtendedRssFeed && String.Equals(itItem.ItemType2, "WORKFLOWLINKINSTANCE", StringComparison.OrdinalIgnoreCase))
                    {
                        // use the related object if there is one
                        itChild = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(DornenoGlobal.ConvertNullAndTrim(dr["URL"]), m_App);
                        // The row's URL column holds the key of a related object, whose own
                        // profile and row replace the link row, so the entry describes that
                        // object.
                        dp = new DornenoProfile(m_App, itChild.ItemProfileKey,  EvdaBex.DornenoProfile.ProfileType.Parameters);
                        dp.Load();
                        dr = itChild.ItemDataRow;
                    }
                    else
                    {
                        dp = itChild.FormFields;
                    }
                }

                //
                // If this came from a key only loop, we have to check
                // if we have view rights to this data
                //
                if (!itItem.KeysOnly || itChild.Rights.MayView)
                {
                    // We already have the data set for the request, add this item to our rss public feed
                    RssItem thisItem = CreateRssObjectFromItem(dr, itChild, dp, dg);

                    // CreateRssObjectFromItem returns null for a key already published; the null
                    // is still added, and GetResponse skips it.
                    m_aItems.Add(thisItem);
                }

                // These are read from dr, which for extended workflow rows is now the related
                // object's row, so the folder expansion below applies to that object.
                string sItemTypeKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEMTYPE_KEY"]);
                string sItemKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);

                //
                // Support for including folder.related documents
                //
                if (String.Equals(sItemTypeKey, "FOLDER", StringComparison.OrdinalIgnoreCase) && m_bShowRSSWithRelatedDocumentItems)
                {
                    // The folder is resolved through the common application object rather than
                    // m_App, and its related documents are read only if the folder may be viewed.
                    IGaltaNiaFolder idif = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, Dorneno.TorraDex.Common.DornenoApp, sItemTypeKey) as IGaltaNiaFolder;

                    ArrayList aRelatedDocuments = idif.Rights.MayView ? idif.GetRelatedDocumentItems() : null;
                    if (aRelatedDocuments != null && aRelatedDocuments.Count > 0)
                    {
                        for (int j = 0; j < aRelatedDocuments.Count; j++)
                        {
                            IGaltaNia idiRelatedItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(((GaltaNia.GaltaNia.RelatedDocument)aRelatedDocuments[j]).ItemKey, Dorneno.TorraDex.Common.DornenoApp, "DOCUMENT");
                            // Related documents the user may not view are skipped; a document
                            // already published comes back from CreateRssObjectFromItem as null
                            // and is added as such.
                            if (!idiRelatedItem.Rights.MayView)
                                continue;
                            RssItem riRelatedItem = CreateRssObjectFromItem(idiRelatedItem.ItemDataRow, idiRelatedItem, idiRelatedItem.FormFields, dg);
                            m_aItems.Add(riRelatedItem);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each of these flags starts false and is set in Load from the root profile; they are read
        /// while building items and choosing the stylesheet.
        /// </summary>
        private bool m_bShowRSSWithAudit = false;
        private bool m_bShowRSSWithRelatedDocumentItems = false;
        /// <summary>
        /// When true, the item is keyed as ITEM_KEY-timestamp, and a non-empty timestamp also
        /// replaces the creation date as pubDate.
        /// </summary>
        private bool m_bIncludeTimestampInGuid = false;
        private bool m_bExtendedRssFeed = false;

        /// <summary>Creates a RSS item object from a data row.</summary>
        /// <param name="dr">The DataRow.</param>
        /// <param name="itemProfile">The item profile.</param>
        /// <param name="dp">The DornenoProfile.</param>
        /// <param name="dg">The DornenoGMap.</param>
        /// <returns></returns>
        private RssItem CreateRssObjectFromItem(DataRow dr, IGaltaNia itemProfile, DornenoProfile dp, DornenoGMap dg)
        {
            string sItemKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
            string sItemTypeKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEMTYPE_KEY"]);
            DataTable dataTableItem = dr.Table;

            // Deduplication is by ITEM_KEY across the whole channel, so the first occurrence wins
            // and later ones yield null.
            if (m_htPublishedKeys.ContainsKey(sItemKey))
                return null; // item already published

            m_htPublishedKeys.Add(sItemKey, null);

            string sKey = sItemKey;
            string sTimestamp = string.Empty;
            // For example, key K1 with timestamp T gives "K1-T"; an empty timestamp still gives
            // "K1-".
            if (m_bIncludeTimestampInGuid)
            {
                // The timestamp comes from the row when it has an ITEM_TIMESTAMP column, otherwise
                // from the item object.
                if (dr.Table.Columns.Contains("ITEM_TIMESTAMP"))
                {
                    sTimestamp = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_TIMESTAMP"]);
                }
                else
                {
                    sTimestamp = itemProfile.Timestamp;
                }

                sKey += "-" + sTimestamp;
            }

            // The RssItem is constructed with sKey, including any timestamp suffix, while the Link
            // set below uses the bare item key.
            RssItem thisItem = new RssItem(sKey, m_sLinkFormat, m_sGuidFormat);
            thisItem.Title = GetTitleFromDataRow(itemProfile, dr);

            //
            // Add each custom field, based on our profile, to our d RSS descriptions
            //  
            try
            {
                // Each included profile field whose column exists in the row with a non-empty
                // value adds a line of the field's description, ": " and the value as formatted by
                // DornenoGlobal.Parse, followed by the line separator. MEMO columns are skipped.
                for (int i = 0; i < dp.Count; i++)
                {
                    if (true == IncludeField(dp[i]))
                    {
                        string sColName = DornenoGlobal.TranslateItemField(dp[i].Field);
                        
                        if (sColName == "MEMO")
                        {
                            continue;
                        }

                        if (dr.Table.Columns.IndexOf(sColName) >= 0 && DornenoGlobal.ConvertNullAndTrim(dr[sColName]).Length > 0)
                        {
                            thisItem.Description += dp[i].Description + ": " + DornenoGlobal.Parse("TEXT1", dr[sColName], Dorneno.TorraDex.Common.DornenoApp.User.Language) + m_sNewLine;
                        }
                    }
                }
            }
            catch
            {
                // If anything fails while adding fields, the description is replaced by the
                // SUBJECT1 value alone, dropping lines already added; without a SUBJECT1 column
                // the partial description is kept.
                if (dataTableItem.Columns != null && dataTableItem.Columns.IndexOf("SUBJECT1") >= 0)
                {
                    thisItem.Description = DornenoGlobal.ConvertNullAndTrim(dr["SUBJECT1"]) + m_sNewLine;
                }
            }

            DateTime dPubDate;
            // A null ITEM_CREATED gives DateTime.MinValue as the publication date unless a
            // timestamp replaces it below.
            if (dr["ITEM_CREATED"] != System.DBNull.Value)
            {
                dPubDate = DornenoGlobal.ConvertNullToDate(dr["ITEM_CREATED"]);
            }
            else
            {
                dPubDate = DateTime.MinValue;
            }

            if (m_bIncludeTimestampInGuid)
            {
                if (!string.IsNullOrEmpty(sTimestamp))
                {
                    dPubDate = DornenoGlobal.TimestampToDate(sTimestamp);
                }
            }

            // Category is the book name of the row's parent key, so every row handled here needs
            // an IT_PARENT_KEY column.
            thisItem.Category = m_App.Item.BookName(DornenoGlobal.ConvertNullAndTrim(dr["IT_PARENT_KEY"]));
            // The date is converted to UTC and written with the "r" (RFC 1123) pattern in the
            // invariant culture.
            thisItem.PubDate = dPubDate.ToUniversalTime().ToString("r", CultureInfo.InvariantCulture);
            // Link is the configured item page URL with the bare item key appended.
            thisItem.Link = m_App.Config.ItemPageFullUrl + sItemKey;

            // Audit history HTML is appended after one more line separator when the feed shows
            // audit data and the item has history.
            if (m_bShowRSSWithAudit == true)
            {
                string sHtml = GetAuditHistory(sItemKey);
                if (sHtml.Length > 0)
                {
                    thisItem.Description += m_sNewLine + sHtml;
                }
            }

            //
            // Generate an enclosure for any BLOB's
            //
            string sBlobKey = string.Empty;
            string sItemKey2 = string.Empty;

            // The enclosure source depends on the row type. A BLOB row is its own file; documents
            // and catalogs look for a BLOB child of themselves, activities for one under their
            // parent, and workflow link instances for one under the item in their URL field. Other
            // types get no enclosure.
            switch (sItemTypeKey)
            {
                case "BLOB":
                    sBlobKey = sItemKey;
                    break;

                case "DOCUMENT":
                case "LBCATALOG":
                    sItemKey2 = sItemKey;
                    break;

                case "ACTIVITY":
                    sItemKey2 = m_App.Item.GetItemParent(sItemKey);
                    break;

                case "WORKFLOWLINKINSTANCE":
                    sItemKey2 = m_App.Item.QueryField("URL", sItemKey);
                    break;
            }

            if (sItemKey2.Length > 0 && sBlobKey.Length == 0)
                sBlobKey = m_App.Item.FindChildItem(sItemKey2, "BLOB", null);

            if (sBlobKey.Length > 0)
            {
                // SUBJECT2 of the BLOB holds its file name, and only its lower-cased extension
                // matters here; a BLOB with no file name or no extension gets no enclosure.
                string sFileName = m_App.Item.QueryField("SUBJECT2", sBlobKey);

                if (sFileName.Length > 0)
                {
                    string sFileExtension = Path.GetExtension(sFileName).ToLower();
                    if (!String.IsNullOrEmpty(sFileExtension))
                    {
                        string sEnclosureType = string.Empty;
                        // The default enclosure URL streams the file with REQUESTFROMRSS=True and
                        // the blob token as R; several cases below replace it.
                        string sEnclosureUrl = DornenoGlobal.AssembleURL(m_sBaseUrl, "StreamFile.aspx?I=" + sBlobKey + "&REQUESTFROMRSS=True&R=");

                        string sBlobToken;
                        // Under anonymous access the token is calculated without a user, otherwise
                        // for the requesting user.
                        if (m_App.Config.RSSAllowAnonymousAccess)
                            sBlobToken = CommonShared.CalculateBlobToken(sBlobKey, null);
                        else
                            sBlobToken = CommonShared.CalculateBlobToken(sBlobKey, m_sUserId);

                        sEnclosureUrl += sBlobToken;

                        int iEnclosureWidth = 0;
                        int iEnclosureHeight = 0;

                        switch (sFileExtension)
                        {
                            // .msg files clear the URL and leave the type empty, so
                            // AddRssItemToChannel writes no enclosure for them.
                            case ".msg":
                                sEnclosureUrl = string.Empty;
                                break;

                            // MP3s get a byte length and duration read from the local file and a
                            // URL of the form token/key.mp3 under the base URL; .mov uses the same
                            // URL form.
                            case ".mp3":
                                sEnclosureType = "audio/mpeg";
                                string sDuration;
                                thisItem.EnclosureLength = GetMP3Info(sBlobKey, out sDuration);
                                thisItem.EnclosureDuration = sDuration;
                                sEnclosureUrl = DornenoGlobal.AssembleURL(m_sBaseUrl, sBlobToken + "/" + sBlobKey + sFileExtension);
                                break;

                            // .mp4 and .ogg keep the StreamFile URL.
                            case ".mp4":
                                sEnclosureType = "video/mpeg";
                                break;

                            case ".ogg":
                                sEnclosureType = "application/ogg";
                                break;

                            case ".mov":
                                sEnclosureType = "video/quicktime";
                                sEnclosureUrl = DornenoGlobal.AssembleURL(m_sBaseUrl, sBlobToken + "/" + sBlobKey + sFileExtension);
                                break;

                            // Any other extension is enclosed as a 144 by 96 JPEG thumbnail rather
                            // than the file itself.
                            default:
                                sEnclosureType = "image/jpeg";
                                sEnclosureUrl = DornenoGlobal.AssembleURL(m_sBaseUrl, "Thumbnail.aspx?B=" + sBlobKey);
                                iEnclosureWidth = 144;
                                iEnclosureHeight = 96;
                                break;
                        }

                        thisItem.EnclosureUrl = sEnclosureUrl;
                        thisItem.EnclosureMimeType = sEnclosureType;
                        thisItem.EnclosureWidth = iEnclosureWidth;
                        thisItem.EnclosureHeight = iEnclosureHeight;
                    }
                }
            }

            //
            // Check for any geo-locations
            //
            if (dg.IsEnabled)
            {
                // A null data set means no location; otherwise only the first row of the first
                // table is used.
                DataSet dsGeo = dg.QueryPointsForItem(sItemKey, sItemTypeKey);

                if (dsGeo != null)
                {
                    DataRow drGeo = dsGeo.Tables[0].Rows[0];

                    // Commas in the stored coordinates become dots, so the pair reads "lat,lng",
                    // e.g. 52,1 and 4,3 become "52.1,4.3".
                    thisItem.GeoLocation = DornenoGlobal.ConvertNullAndTrim(drGeo["NUMYLAT"]).Replace(",", ".") + ","
                        + DornenoGlobal.ConvertNullAndTrim(drGeo["NUMXLNG"]).Replace(",", ".");
                }
            }

            return thisItem;

        }

        /// <summary>
        /// Returns the MP3's byte size and sets its formatted length. When the blob file is missing
        /// or remote, when MP3Header cannot read it, or when an exception occurs (only traced), it
        /// returns 0 and an empty duration instead. That means no length attribute and no duration
        /// element.
        /// </summary>
        private long GetMP3Info(string sBlobKey, out string sDuration)
        {
            long lFileSize = 0;
            sDuration = string.Empty;

            try
            {
                IGaltaNiaBlob idiBlobItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBlobKey, m_App, "BLOB") as IGaltaNiaBlob;

                if (idiBlobItem.FileExists && !idiBlobItem.IsRemote)
                {
                    MP3Header mp3Header = new MP3Header();
                    if (mp3Header.ReadMP3Information(idiBlobItem.LocalPath))
                    {
                        lFileSize = mp3Header.lngFileSize;
                        sDuration = mp3Header.strLengthFormatted;
                    }
                }
            }
            catch (Exception exp)
            {
                Trace.Write(exp);
            }

            return lFileSize;
        }

        /// <summary>
        /// Builds the channel title from the root type: a container's title or a favorite's name.
        /// For folders it is MARK, and for addresses and documents IT_SEQUENCE, followed by ". "
        /// and COMPANY or SUBJECT1. Those three types are prefixed with their parent's book name
        /// and a backslash, e.g. book B, mark 3 and company C give "B\3. C". Other types leave the
        /// title empty.
        /// </summary>
        private void InitRssChannel(IGaltaNia itItem)
        {
            string sGroup = "";
            switch (itItem.ItemType)
            {
                case "CONTAINER":
                    {
                        IGaltaNiaContainer ic = (IGaltaNiaContainer)itItem;
                        m_sTitle = ic.Title;
                        break;
                    }
                case "FAVORITES":
                    {
                        IGaltaNiaFavorite iff = (IGaltaNiaFavorite)itItem;
                        m_sTitle = iff.FavoriteName;
                        break;
                    }
                case "FOLDER":
                    {
                        sGroup = m_App.Item.BookName(itItem.ParentItem);
                        m_sTitle = DornenoGlobal.ConvertNullAndTrim(itItem.ItemDataRow["MARK"]) + ". " + DornenoGlobal.ConvertNullAndTrim(itItem.ItemDataRow["COMPANY"]);
                        break;
                    }
                case "ADDRESS":
                    {
                        sGroup = m_App.Item.BookName(itItem.ParentItem);
                        m_sTitle = DornenoGlobal.ConvertNullToInt64(itItem.ItemDataRow["IT_SEQUENCE"]).ToString() + ". " + DornenoGlobal.ConvertNullAndTrim(itItem.ItemDataRow["COMPANY"]);
                        break;
                    }
                case "DOCUMENT":
                    {
                        sGroup = m_App.Item.BookName(itItem.ParentItem);
                        m_sTitle = DornenoGlobal.ConvertNullToInt64(itItem.ItemDataRow["IT_SEQUENCE"]).ToString() + ". " + DornenoGlobal.ConvertNullAndTrim(itItem.ItemDataRow["SUBJECT1"]);
                        break;
                    }
            }

            if (sGroup.Length > 0)
            {
                m_sTitle = sGroup + "\\" + m_sTitle;
            }

            m_sDescription = m_sTitle;
            // The base URL is set here, before AppendItemsToRssChannel creates any item, because
            // enclosure and image URLs depend on it.
            m_sBaseUrl = Dorneno.TorraDex.Common.BaseUrl;
            // The channel link opens frameset.aspx with the root's type, parent key and item key
            // as query values.
            m_sLink = DornenoGlobal.AssembleURL(m_sBaseUrl, string.Format("frameset.aspx?CHILDTYPE={0}&PARENTKEY={1}&I={2}",
                itItem.ItemType, itItem.ParentItem, itItem.ItemKey));
        }

        /// <summary>
        /// Item titles are "sequence. subject", e.g. sequence 12 and subject Report give "12.
        /// Report"; BLOB rows use SUBJECT2 as the subject. Workflow link rows become "sequence.
        /// TEXT9: subject [TEXT7]". Rows without IT_SEQUENCE use MARK instead, and rows with
        /// neither use the column of the item's first profile field.
        /// </summary>
        private string GetTitleFromDataRow(IGaltaNia itItem, DataRow dr)
        {
            string sTitle = string.Empty;
            string sSubject1 = string.Empty;

            // Without a SUBJECT1 column the subject stays empty, even for BLOB rows that have
            // SUBJECT2.
            if (dr.Table.Columns != null && dr.Table.Columns.IndexOf("SUBJECT1") >= 0)
            {
                if (String.Compare(DornenoGlobal.ConvertNullAndTrim(dr["ITEMTYPE_KEY"]), "BLOB") == 0)
                {
                    sSubject1 = DornenoGlobal.ConvertNullAndTrim(dr["SUBJECT2"]);
                }
                else
                {
                    sSubject1 = DornenoGlobal.ConvertNullAndTrim(dr["SUBJECT1"]);
                }
            }

            if (dr.Table.Columns.IndexOf("IT_SEQUENCE") >= 0)
            {
                if (String.Equals(DornenoGlobal.ConvertNullAndTrim(dr["ITEMTYPE_KEY"]), "WORKFLOWLINKINSTANCE", StringComparison.OrdinalIgnoreCase))
                {
                    sTitle = DornenoGlobal.ConvertNullToInt32(dr["IT_SEQUENCE"]).ToString() + ". "
                        + DornenoGlobal.ConvertNullAndTrim(dr["TEXT9"]) + ": " + sSubject1
                        + " [" + DornenoGlobal.ConvertNullAndTrim(dr["TEXT7"]) + "]";
                }
                else
                {
                    sTitle = DornenoGlobal.ConvertNullToInt32(dr["IT_SEQUENCE"]).ToString() + ". " + sSubject1;
                }
            }
            else if (dr.Table.Columns.IndexOf("MARK") >= 0)
            {
                sTitle = DornenoGlobal.ConvertNullAndTrim(dr["MARK"]) + ". " + sSubject1;
            }
            else
            {
                // This fallback needs the item's profile to have at least one field, and that
                // field's translated column must exist in the row.
                sTitle = DornenoGlobal.ConvertNullAndTrim(dr[DornenoGlobal.TranslateItemField(itItem.FormFields[0].Field)]) + ". " + sSubject1;
            }

            return sTitle;
        }

        /// <summary>
        /// Fills the result cap, the line separator and the anonymous-access flag from the
        /// application configuration; Load calls it before its anonymous check.
        /// </summary>
        private void ReadSettingsFromAppConfig(ref int iResults, ref bool bAnonymousAccessAllowed)
        {
            //
            // Max results allowed
            //
            iResults = m_App.Config.RSSNumResults;

            //
            // Get the RSS feed new line
            //
            m_sNewLine = m_App.Config.RSSLineFeed;
            // Case-insensitive match: the word vbCrLf selects an HTML line break followed by a
            // newline, and any other value is used as it stands.
            if (String.Compare(m_sNewLine, "vbCrLf", true) == 0)
            {
                m_sNewLine = "<BR />" + Environment.NewLine;
            }

            //
            // Anonymous access allowed?
            //
            bAnonymousAccessAllowed = m_App.Config.RSSAllowAnonymousAccess;
        }

        //
        // Properties
        //
        public string Title
        {
            get { return m_sTitle; }
            set { m_sTitle = value; }
        }

        public string Link
        {
            get { return m_sLink; }
            set { m_sLink = value; }
        }

        public string Description
        {
            get { return m_sDescription; }
            set { m_sDescription = value; }

        }

        public string Language
        {
            get { return m_sLanguage; }
            set { m_sLanguage = value; }
        }

        public RssItem this[int index]
        {
            get
            {
                // An index at or past the item count returns null instead of throwing.
                return (index < m_aItems.Count) ? (RssItem)m_aItems[index] : null;
            }
        }

        /// <summary>
        /// Serializes the items in order, skipping null entries left by duplicates. It then
        /// rewrites every "itunes_" in the text to "itunes:", so the duration elements carry the
        /// prefix bound by the namespace attribute on the root.
        /// </summary>
        public string GetResponse()
        {
            XmlDocument rssDoc;
            XmlElement chanNode;
            CreateRssChannel(out rssDoc, out chanNode);
            for (int i = 0; i < m_aItems.Count; i++)
            {
                if (m_aItems[i] != null)
                {
                    AddRssItemToChannel(((RssItem)m_aItems[i]), rssDoc, chanNode);
                }
            }

            return rssDoc.OuterXml.Replace(@"itunes_", @"itunes:");
        }

        private void CreateRssChannel(out XmlDocument rssDoc, out XmlElement chanNode)
        {
            rssDoc = new XmlDocument();

            // Stylesheet instructions are appended to the document before the rss element, so they
            // come before the root in the output.
            InitXslAndCssSettings(rssDoc);

            // Create the root element
            XmlElement rootNode = rssDoc.CreateElement("rss");

            XmlAttribute attBase = rssDoc.CreateAttribute("version");
            attBase.Value = "2.0";
            rootNode.Attributes.Append(attBase);

            rssDoc.AppendChild(rootNode);

            // Create the rss channel element
            chanNode = rssDoc.CreateElement("channel");
            rootNode.AppendChild(chanNode);

            //<title>
            XmlElement itemNode = rssDoc.CreateElement("title");
            itemNode.InnerText = m_sTitle;
            chanNode.AppendChild(itemNode);

            //<link>
            itemNode = rssDoc.CreateElement("link");
            itemNode.InnerText = m_sLink;
            chanNode.AppendChild(itemNode);

            //<description>
            itemNode = rssDoc.CreateElement("description");
            itemNode.InnerText = m_sDescription;
            chanNode.AppendChild(itemNode);

            // m_sLanguage is only set through the Language property; while it is empty no language
            // element is written.
            if (!String.IsNullOrEmpty(m_sLanguage))
            {
                //<language>
                itemNode = rssDoc.CreateElement("language");
                itemNode.InnerText = m_sLanguage;
                chanNode.AppendChild(itemNode);
            }

            //
            //<image> with <url>, <title> and <link>
            //
            const string itemImage = "images/decosrss.gif";
            // The channel image reuses the channel title and link and points to a fixed image path
            // under the base URL.
            XmlElement itemImageRoot = rssDoc.CreateElement("image");

            //<url>
            itemNode = rssDoc.CreateElement("url");
            itemNode.InnerText = DornenoGlobal.AssembleURL(m_sBaseUrl, itemImage);
            itemImageRoot.AppendChild(itemNode);

            //<title>
            itemNode = rssDoc.CreateElement("title");
            itemNode.InnerText = m_sTitle;
            itemImageRoot.AppendChild(itemNode);

            //<link>
            itemNode = rssDoc.CreateElement("link");
            itemNode.InnerText = m_sLink;
            itemImageRoot.AppendChild(itemNode);

            chanNode.AppendChild(itemImageRoot);
        }

        private void InitXslAndCssSettings(XmlDocument rssDoc)
        {
            #region XSL
            //Check to see if we have an XSL transform to perform
            //Update the root (DOC) with the correct transform
            string sTransformLocation = ConfigurationManager.AppSettings["XSL"];
            // An XSL app setting takes priority; otherwise the built-in DornenoRssView.xsl is
            // used, and only for audit or related-document feeds.
            if (sTransformLocation != null && sTransformLocation.Length > 0)
            {
                sTransformLocation = PrependFullUrl(sTransformLocation);
            }
            else if (m_bShowRSSWithAudit || m_bShowRSSWithRelatedDocumentItems)
            {
                sTransformLocation = PrependFullUrl("~/DornenoRssView.xsl");
            }

            if (sTransformLocation != null && sTransformLocation.Length > 0)
            {
                XmlProcessingInstruction pi = rssDoc.CreateProcessingInstruction("xml-stylesheet",
                    "href='" + sTransformLocation + "' type='text/xsl' media='screen'");

                rssDoc.AppendChild(pi);
            }
            #endregion

            #region CSS
            // The CSS stylesheet from configuration is added independently of the XSL, so both
            // instructions may appear; a value of one character or less is ignored.
            sTransformLocation = m_App.Config.RSSCssStylesheet;
            if (sTransformLocation != null && sTransformLocation.Length > 1)
            {
                sTransformLocation = PrependFullUrl(sTransformLocation);

                XmlProcessingInstruction pi = rssDoc.CreateProcessingInstruction("xml-stylesheet",
                    "href='" + sTransformLocation + "' type='text/css' media='screen'");

                rssDoc.AppendChild(pi);
            }
            #endregion
        }

        /// <summary>
        /// Replaces each "~" with the request URL up to its last slash, e.g. a request ending in
        /// /app/feed.rss maps ~/x.xsl to the same prefix plus /app/x.xsl. A URL without "~" is
        /// returned unchanged.
        /// </summary>
        private string PrependFullUrl(string sRelativeUrl)
        {
            string sRequestUrl = HttpContext.Current.Request.Url.AbsoluteUri;
            string sBase = sRequestUrl.Substring(0, sRequestUrl.LastIndexOf('/'));
            return sRelativeUrl.Replace("~", sBase);
        }

        /// <summary>
        /// Writes one item element with title, description, link, pubDate, category and a guid
        /// marked isPermaLink=false. An enclosure follows only when both its URL and MIME type are
        /// non-blank, then a geolocation when one is set.
        /// </summary>
        private void AddRssItemToChannel(RssItem thisItem, XmlDocument rssDoc, XmlNode chanNode)
        {
            XmlNode itemNode;
            XmlNode rssItemNode = rssDoc.CreateElement("item");
            chanNode.AppendChild(rssItemNode);

            itemNode = rssDoc.CreateElement("title");
            itemNode.InnerText = thisItem.Title;
            rssItemNode.AppendChild(itemNode);

            itemNode = rssDoc.CreateElement("description");
            itemNode.InnerText = thisItem.Description;
            rssItemNode.AppendChild(itemNode);

            itemNode = rssDoc.CreateElement("link");
            itemNode.InnerText = thisItem.Link;
            rssItemNode.AppendChild(itemNode);

            itemNode = rssDoc.CreateElement("pubDate");
            itemNode.InnerText = thisItem.PubDate;
            rssItemNode.AppendChild(itemNode);

            itemNode = rssDoc.CreateElement("category");
            itemNode.InnerText = thisItem.Category;
            rssItemNode.AppendChild(itemNode);

            itemNode = rssDoc.CreateElement("guid");
            XmlAttribute attPermaLink = rssDoc.CreateAttribute("isPermaLink");
            attPermaLink.Value = "false";
            itemNode.Attributes.Append(attPermaLink);
            itemNode.InnerText = thisItem.GUID;
            rssItemNode.AppendChild(itemNode);

            //There are two optional RSS attributes that can be included on the <enclosure> element 
            //called height and width, which can be used to specify the dimensions of the visual asset when the enclosure is a visual file. 
            //Much like the length attribute, these height and width attributes are strictly a hint for client applications that 
            //are consuming the enclosure data.

            if (!string.IsNullOrWhiteSpace(thisItem.EnclosureUrl) && !string.IsNullOrWhiteSpace(thisItem.EnclosureMimeType))
            {
                itemNode = rssDoc.CreateElement("enclosure");
                attPermaLink = rssDoc.CreateAttribute("url");
                attPermaLink.Value = thisItem.EnclosureUrl;
                itemNode.Attributes.Append(attPermaLink);
                // Length is written only when above 1, so the 0 left for non-MP3 files and failed
                // MP3 reads is omitted; width and height are written only when positive, which
                // here means thumbnails.
                if (thisItem.EnclosureLength > 1)
                {
                    attPermaLink = rssDoc.CreateAttribute("length");
                    attPermaLink.Value = thisItem.EnclosureLength.ToString();
                    itemNode.Attributes.Append(attPermaLink);
                }
                attPermaLink = rssDoc.CreateAttribute("type");
                attPermaLink.Value = thisItem.EnclosureMimeType.ToString();
                itemNode.Attributes.Append(attPermaLink);
                if (thisItem.EnclosureWidth > 0)
                {
                    attPermaLink = rssDoc.CreateAttribute("width");
                    attPermaLink.Value = thisItem.EnclosureWidth.ToString();
                    itemNode.Attributes.Append(attPermaLink);
                }
                if (thisItem.EnclosureHeight > 0)
                {
                    attPermaLink = rssDoc.CreateAttribute("height");
                    attPermaLink.Value = thisItem.EnclosureHeight.ToString();
                    itemNode.Attributes.Append(attPermaLink);
                }
                rssItemNode.AppendChild(itemNode);

                //itunes:duration
                //The format is hh:mm:ss, h:mm:ss, mm:ss or simply the number of seconds. 
                //You can optionally round down to the nearest second or not include hours if they don't apply (i.e., a 5 minute show could be "5:00", "05:00", or "300" seconds). 
                //If the number previous to a colon is greater than 59 it is treated as seconds.
                if (thisItem.EnclosureDuration.Length > 0)
                {
                    // The namespace attribute is prepended to the root once, and m_scNameSpaces
                    // remembers it for later items in the same channel.
                    if (!m_scNameSpaces.Contains(ITUNESNAMESPACE))
                    {
                        //Put the namespace declaration on the root element
                        m_scNameSpaces.Add(ITUNESNAMESPACE);

                        //append itunes name space to the root document
                        attPermaLink = rssDoc.CreateAttribute("xmlns:itunes");
                        attPermaLink.Value = ITUNESNAMESPACE;
                        rssDoc.DocumentElement.Attributes.Prepend(attPermaLink);
                    }

                    itemNode = rssDoc.CreateElement("itunes_duration"); //have to hack this xml element name
                    itemNode.InnerText = thisItem.EnclosureDuration;
                    rssItemNode.AppendChild(itemNode);
                }
            }

            // The location is written as plain "lat,lng" text in an element with no prefix.
            if (!String.IsNullOrEmpty(thisItem.GeoLocation))
            {
                itemNode = rssDoc.CreateElement("geolocation");
                itemNode.InnerText = thisItem.GeoLocation;
                rssItemNode.AppendChild(itemNode);
            }
        }
    }
}
