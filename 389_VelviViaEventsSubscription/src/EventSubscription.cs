/*
 * Loads, saves and deletes one row of the EVENTSUBSCRIPTION table, and answers whether a given
 * book key has any subscription. The constructor reads the row's fields through
 * InitEventSubscription, and Insert, Update and Delete run SQL built from those fields before
 * clearing the subscription cache. SubscriptionExists and GetSubscriptionList call
 * InitializeSubscriptionCache, which fills the set of subscribed book keys in three steps: first
 * from an expiring in-memory cache, then from a pipe-joined string in the App cache, and last from
 * a database join. That join expands case and hierarchical books into their child books.
 * GetSubscriptionList then queries the matching subscription rows, and falls back to the book's
 * root key when the key itself gives no rows.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Collections.Generic;
using System.Web.Caching;

using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.DornenoApp.Db;
using Dorneno.EvdaBex;
using GaltaNia = Dorneno.GaltaNia;
using BookInfoFlags = Dorneno.DornenoApp.App.BookProperty;

namespace VelviVia.Events.Subscription
{
    /// <summary>
    /// Provides access to the eventsubscription entity
    /// </summary>
    public class EventSubscription
    {
        /// <summary>
        /// Supplies the database connection, the caches and the item and container lookups that
        /// every query and cache call here goes through.
        /// </summary>
        private App m_oAppObject;
        /// <summary>
        /// Book keys that have a subscription, either direct or through a parent case or
        /// hierarchical book. InitializeSubscriptionCache assigns it on each lookup, and the same
        /// set object is passed to the expiring cache insert.
        /// </summary>
        private HashSet<string> m_hsSubscriptions;

        private static DateTime m_dtCacheUpdated = DateTime.MinValue;
        /// <summary>
        /// Minutes from insertion until the expiring cache entry lapses. The insert uses
        /// Cache.NoSlidingExpiration, so reading the entry does not extend its lifetime.
        /// </summary>
        private const int m_iCacheExpireDuration = 30;
        /// <summary>
        /// Cache user name passed to every App cache get, add and reset call for the subscription
        /// list.
        /// </summary>
        private const string CACHEUSER = "CONNECT|EVSUB";

        /// <summary>
        /// Constructor that specifies only the App
        /// The App is used for the database connection
        /// used by this object.
        /// </summary>
        /// <param name="oApp">Dorneno.DornenoApp.App</param>
        public EventSubscription(App oApp)
            : this(string.Empty, oApp)
        {
        }

        /// <summary>
        /// Each field defaults to an empty string, so the properties return empty rather than null
        /// when no key is given or no row is found.
        /// </summary>
        private string m_sEventSubscriptionKey = string.Empty;
        private string m_sEntityDefinition = string.Empty;
        private string m_sDescription = string.Empty;
        private string m_sEndpointURL = string.Empty;
        private string m_sEndpointAssembly = string.Empty;
        /// <summary>
        /// m_sEventTypes and m_sFieldChanges have no public property. They are only filled by
        /// InitEventSubscription and written back by Update.
        /// </summary>
        private string m_sEventTypes = string.Empty;
        private string m_sFieldChanges = string.Empty;

        /// <summary>
        /// Constructor that specifies both the eventsubscription_key
        /// as well as the App. The App is used for the database connection
        /// used by this object.
        /// </summary>
        /// <param name="sEventSubscriptionKey"></param>
        /// <param name="oApp"></param>
        public EventSubscription(string sEventSubscriptionKey, App oApp)
        {
            // The key may arrive untrimmed. InitEventSubscription runs it through
            // ConvertNullAndTrim and stores the result back.
            m_sEventSubscriptionKey = sEventSubscriptionKey;
            // The App must be assigned before InitEventSubscription runs, because the load query
            // goes through DornenoApp.DataConn.
            m_oAppObject = oApp;
            this.InitEventSubscription();
        }

        #region Public properties

        private App DornenoApp
        {
            get { return m_oAppObject; }
            set { m_oAppObject = value; }
        }

        /// <summary>
        /// Uniquely identifies the eventsubscription
        /// </summary>
        public string EventSubscriptionKey
        {
            get { return m_sEventSubscriptionKey; }
            set { m_sEventSubscriptionKey = value; }
        }

        /// <summary>
        /// Establishes if this eventsubscription is bound to a specific entitydefinition
        /// </summary>
        public string EntityDefinition
        {
            get { return m_sEntityDefinition; }
            set { m_sEntityDefinition = value; }
        }

        /// <summary>
        /// An optional description for the eventsubscription
        /// </summary>
        public string Description
        {
            get { return m_sDescription; }
            set { m_sDescription = value; }
        }

        /// <summary>
        /// The endpoint url that is called when this eventsubscription is satisfied
        /// </summary>
        public string EndpointURL
        {
            get { return m_sEndpointURL; }
            set { m_sEndpointURL = value; }
        }


        /// <summary>
        /// The endpoint assembly that is called when this eventsubscription is satisfied
        /// </summary>
        public string EndpointAssembly
        {
            get { return m_sEndpointAssembly; }
            set { m_sEndpointAssembly = value; }
        }

        #endregion

        #region Private methods

        #region Eventsubscription caching

        private void InitializeSubscriptionCache()
        {
            try
            {
                // The key includes the database name, so each database keeps its own subscription
                // set.
                string sCacheKey = this.EventSubscriptionCacheKey;

                // First step: the ready-built set held in the expiring cache.
                object oSubscriptionList = this.DornenoApp.Cache.ExpiringCache[sCacheKey];

                if (oSubscriptionList == null)
                {
                    // Second step: the pipe-delimited string of book keys kept in the App cache
                    // under the same key.
                    string sCache = this.DornenoApp.Cache.Get(sCacheKey, EventSubscription.CACHEUSER);

                    if (!string.IsNullOrEmpty(sCache))
                    {
                        // For example, "B1|B2|B1" gives the set {B1, B2}. The return below skips
                        // both the database rebuild and the App cache write.
                        m_hsSubscriptions = new HashSet<string>(sCache.Split('|'));
                        this.DornenoApp.Cache.ExpiringCache.Insert(
                              sCacheKey
                            , m_hsSubscriptions
                            , null
                            , DateTime.Now.AddMinutes(EventSubscription.m_iCacheExpireDuration)
                            , Cache.NoSlidingExpiration);
                        return;
                    }
                }

                // The set is still unresolved here when the expiring cache missed and the App
                // cache string was empty. An empty string is also what gets written when there are
                // no subscriptions, so that case rebuilds from the database each time the expiring
                // entry lapses.
                if (oSubscriptionList == null)
                {
                    m_hsSubscriptions = new HashSet<string>();

                    // Joins every subscription to its entity definition to get the subscribed book
                    // key (ITEM_KEY) and its entity type.
                    string sSql = "SELECT ED.ITEM_KEY, ED.ENTITYTYPE_KEY FROM "
                                + "ENTITYDEFINITION ED, "
                                + "EVENTSUBSCRIPTION ES "
                                + "WHERE ED.ENTITYDEFINITION_KEY = ES.ENTITYDEFINITION_KEY";

                    DataSet oDS = new DataSet("SUBS");

                    this.DornenoApp.DataConn.SqlQuery(sSql, oDS, "SUBS");

                    if (oDS.Tables.Count > 0 && oDS.Tables[0].Rows.Count > 0)
                    {
                        string sSubClassHeadBook = string.Empty;
                        string sSubClassDocument = string.Empty;

                        IGaltaNiaContainer ciSub = null;

                        for (int i = 0; i < oDS.Tables[0].Rows.Count; i++)
                        {
                            // Rows whose ITEM_KEY is empty after trimming are skipped entirely.
                            sSubClassHeadBook = DornenoGlobal.ConvertNullAndTrim(oDS.Tables[0].Rows[i]["ITEM_KEY"]);
                            sSubClassDocument = DornenoGlobal.ConvertNullAndTrim(oDS.Tables[0].Rows[i]["ENTITYTYPE_KEY"]);

                            if (sSubClassHeadBook.Length > 0)
                            {
                                string sSubBook = null;

                                // The entity type check ignores case. The container is looked up
                                // by key with type "CONTAINER". When that lookup gives no
                                // IGaltaNiaContainer, or the container has no
                                // RootExclusiveDocumentBook, the head book key itself is added.
                                if (String.Compare(sSubClassDocument, "CASEDOCUMENT", true) == 0)
                                {
                                    ciSub = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sSubClassHeadBook, this.DornenoApp, "CONTAINER") as IGaltaNiaContainer;

                                    //A case document within the root case book only adds its child books
                                    if (ciSub != null && ciSub.RootExclusiveDocumentBook != null)
                                        sSubBook = ciSub.RootExclusiveDocumentBook.ItemKey;
                                    else
                                        m_hsSubscriptions.Add(sSubClassHeadBook);
                                }
                                else if (!m_hsSubscriptions.Contains(sSubClassHeadBook))
                                {
                                    // A head key already in the set skips both the add and the
                                    // hierarchy check, since its children were added the first
                                    // time. A book whose BookProperties include the Hierarchical
                                    // flag has its child keys from GetHierachicalBookKeys(…, "N")
                                    // merged into the set below.
                                    m_hsSubscriptions.Add(sSubClassHeadBook);

                                    //Find all relevant child books if necessary for hierarchical books
                                    if (((int)this.DornenoApp.Item.BookProperties(sSubClassHeadBook) & (int)BookInfoFlags.Hierarchical) == (int)BookInfoFlags.Hierarchical)
                                        sSubBook = sSubClassHeadBook;
                                }

                                //Add relevant child case/hier books as subscriptions
                                //Only occurs if the case folder is a class or book
                                //is contained within a hierarchical book
                                if (sSubBook != null)
                                    AddBookKeysToSubscriptionList(this.DornenoApp.Item.GetHierachicalBookKeys(sSubBook, "N"));
                            }
                        }
                    }

                    //Set the cache to expire after the cache expire duration
                    this.DornenoApp.Cache.ExpiringCache.Insert(
                          sCacheKey
                        , m_hsSubscriptions
                        , null
                        , DateTime.Now.AddMinutes(EventSubscription.m_iCacheExpireDuration)
                        , Cache.NoSlidingExpiration);

                    // The App cache copy is the set joined with '|', for example {B1, B2} becomes
                    // "B1|B2". It stays empty when no subscriptions were found, and it is stored
                    // under the same key as the expiring entry.
                    string sSubList = string.Empty;

                    if (m_hsSubscriptions.Count > 0)
                        sSubList = string.Join("|", m_hsSubscriptions);

                    this.DornenoApp.Cache.Add(sSubList, sCacheKey, "BOOK-HDB", CACHEUSER, null);
                }
                else
                {
                    // When the expiring cache has an entry, that set is reused directly, with no
                    // database or App cache access. The cast expects the entry to be a
                    // HashSet<string>.
                    m_hsSubscriptions = ((HashSet<string>)oSubscriptionList);
                }

            }
            catch (Exception ex)
            {
                // Exceptions are only written to Trace, and callers carry on with whatever set was
                // assigned.
                Trace.WriteLine(ex);
            }
        }

        private string EventSubscriptionCacheKey
        {
            // For example, a database named "PROD" gives the key "BOOK-HDB|EVSUB.PROD".
            get { return "BOOK-HDB|EVSUB." + this.DornenoApp.DataConn.DatabaseName; }
        }

        private void ClearEventSubscriptionCache()
        {
            try
            {
                // Resets the App cache entry and removes the expiring and ASPX entries under the
                // same key. The next InitializeSubscriptionCache call therefore misses the
                // in-memory set and rebuilds it.
                string ck = this.EventSubscriptionCacheKey;

                //Reset the cache
                this.DornenoApp.Cache.CacheReset(ck, CACHEUSER, true);

                //Empty the expiring cache
                this.DornenoApp.Cache.ExpiringCache.Remove(ck);

                //Remove the ASPX cache
                this.DornenoApp.Cache.ExpiringCache.RemoveAspx(ck);
            }
            catch (Exception ex) { Trace.Write(ex); }
        }

        #endregion

        /// <summary>
        /// Validates existence of subscription
        /// </summary>
        /// <param name="sBookKey"></param>
        /// <returns></returns>
        public bool SubscriptionExists(string sBookKey)
        {
            // Reloads or reuses the set on every call. The lookup is case-sensitive because the
            // HashSet uses the default string comparer.
            InitializeSubscriptionCache();

            return m_hsSubscriptions.Contains(sBookKey);
        }

        /// <summary>
        /// Returns the subscription rows for a book key, or null when the key is not in the
        /// subscription set or an error occurs.
        /// </summary>
        public DataTable GetSubscriptionList(string sBookKey)
        {
            DataTable dtbl = null;

            try
            {
                // Child books of case and hierarchical books are in the set without rows of their
                // own, which is why the empty-result fallback below exists.
                if (this.SubscriptionExists(sBookKey))
                {
                    dtbl = GetSubscriptionBookData(sBookKey);

                    //We didnt find a subscription for a casedocument within a case folder
                    //So we find the rootcasebook key and check if a subscription exists.
                    if (dtbl == null || (dtbl != null && dtbl.Rows != null && dtbl.Rows.Count == 0))
                    {
                        // Resolves the book as a container and swaps in its root key. Exclusive
                        // document books use ExclusiveRootFolderBookKey and hierarchical books use
                        // HierarchicalRootBookKey. If neither applies, the original key is queried
                        // a second time.
                        IGaltaNiaContainer ciSub = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBookKey, this.DornenoApp, "CONTAINER") as IGaltaNiaContainer;

                        if (ciSub != null)
                        {
                            if (ciSub.IsExclusiveDocumentBook)
                            {
                                sBookKey = ciSub.ExclusiveRootFolderBookKey;
                            }
                            else if (ciSub.IsHierarchicalBook)
                            {
                                sBookKey = DornenoGlobal.ConvertNullAndTrim(ciSub.HierarchicalRootBookKey);
                            }
                        }

                        // For example, a child book H2 whose hierarchical root H1 carries the
                        // subscription: the first query for H2 is empty, the key becomes H1, and
                        // the second query returns H1's rows.
                        if (sBookKey.Length > 0)
                            dtbl = GetSubscriptionBookData(sBookKey);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            // The result can also be a table with zero rows when neither the key nor its root has
            // a matching subscription.
            return dtbl;
        }

        private void InitEventSubscription()
        {
            string sSql = string.Empty;

            try
            {
                // The trimmed key is stored back, so Insert, Update and Delete later use the
                // trimmed value.
                m_sEventSubscriptionKey = DornenoGlobal.ConvertNullAndTrim(m_sEventSubscriptionKey);

                // An empty key, as from the App-only constructor, skips the load and leaves every
                // field empty.
                if (m_sEventSubscriptionKey.Length > 0)
                {
                    sSql = "SELECT ES.EVENTSUBSCRIPTION_KEY, ES.ENTITYDEFINITION_KEY, ES.DESCRIPTION, ES.ASSEMBLY, ES.URL, ES.EVENTTYPES_KEY, ES.FIELDCHANGES_KEY "
                             + "FROM EVENTSUBSCRIPTION ES "
                             + "WHERE ES.EVENTSUBSCRIPTION_KEY = " + DornenoApp.DataConn.SqlEncode(m_sEventSubscriptionKey);

                    // Only the first matching row is used. When there is none, the fields keep
                    // their empty defaults.
                    DataRow drw = DornenoApp.DataConn.SqlFirstRow(sSql);

                    if (drw != null)
                    {
                        m_sEntityDefinition = DornenoGlobal.ConvertNullAndTrim(drw["ENTITYDEFINITION_KEY"]);
                        m_sDescription = DornenoGlobal.ConvertNullAndTrim(drw["DESCRIPTION"]);
                        m_sEndpointURL = DornenoGlobal.ConvertNullAndTrim(drw["URL"]);
                        m_sEndpointAssembly = DornenoGlobal.ConvertNullAndTrim(drw["ASSEMBLY"]);
                        m_sEventTypes = DornenoGlobal.ConvertNullAndTrim(drw["EVENTTYPES_KEY"]);
                        m_sFieldChanges = DornenoGlobal.ConvertNullAndTrim(drw["FIELDCHANGES_KEY"]);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Inserts the eventsubscription properties
        /// </summary>
        /// <returns></returns>
        public bool Insert()
        {
            bool bResult = false;
            string sSql = string.Empty;

            try
            {
                // Only the key and description are written. The other columns are set later
                // through Update.
                sSql = "INSERT INTO EVENTSUBSCRIPTION (EVENTSUBSCRIPTION_KEY, DESCRIPTION) VALUES ("
                           + this.DornenoApp.DataConn.SqlEncode(m_sEventSubscriptionKey) + ", "
                           + this.DornenoApp.DataConn.SqlEncode(this.Description) + ")";

                // The result is the SqlExec return value converted by ConvertNullToBool. The cache
                // is cleared even when that result is false.
                bResult = DornenoGlobal.ConvertNullToBool(this.DornenoApp.DataConn.SqlExec(sSql));

                // Clearing the cache makes the next SubscriptionExists call rebuild the set,
                // including this row.
                this.ClearEventSubscriptionCache();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return bResult;
        }

        /// <summary>
        /// Updates the eventsubscription based on the properties
        /// </summary>
        /// <returns></returns>
        public bool Update()
        {
            bool bResult = false;
            string sSql = string.Empty;

            try
            {
                // Writes every field back under the current key, including the event types and
                // field changes loaded at construction, which have no public setter.
                sSql = "UPDATE EVENTSUBSCRIPTION SET DESCRIPTION = " + this.DornenoApp.DataConn.SqlEncode(this.Description) + ", "
                           + "ENTITYDEFINITION_KEY = " + this.DornenoApp.DataConn.SqlEncode(m_sEntityDefinition) + ", "
                           + "EVENTTYPES_KEY = " + this.DornenoApp.DataConn.SqlEncode(m_sEventTypes) + ", "
                           + "FIELDCHANGES_KEY = " + this.DornenoApp.DataConn.SqlEncode(m_sFieldChanges) + ", "
                           + "ASSEMBLY = " + this.DornenoApp.DataConn.SqlEncode(m_sEndpointAssembly) + ", "
                           + "URL = " + this.DornenoApp.DataConn.SqlEncode(m_sEndpointURL)
                       + " WHERE EVENTSUBSCRIPTION_KEY = " + this.DornenoApp.DataConn.SqlEncode(m_sEventSubscriptionKey);

                bResult = DornenoGlobal.ConvertNullToBool(this.DornenoApp.DataConn.SqlExec(sSql));

                // A changed entity definition can change which books are subscribed, so the cached
                // set must be rebuilt.
                this.ClearEventSubscriptionCache();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return bResult;
        }

        /// <summary>
        /// Deletes the eventsubscription
        /// </summary>
        /// <returns></returns>
        public bool Delete()
        {
            bool bResult = false;
            string sSql = string.Empty;

            try
            {
                sSql = "DELETE FROM EVENTSUBSCRIPTION WHERE EVENTSUBSCRIPTION_KEY = " + this.DornenoApp.DataConn.SqlEncode(m_sEventSubscriptionKey);
                // The SqlExec return value is not checked. bResult becomes true whenever no
                // exception is thrown, even if no row matched the key.
                this.DornenoApp.DataConn.SqlExec(sSql);

                this.ClearEventSubscriptionCache();

                bResult = true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return bResult;
        }

        /// <summary>
        /// Returns a DataTable of eventsubscription records given the entitydefinition
        /// </summary>
        /// <param name="sEntityDefinition"></param>
        /// <returns></returns>
        public DataTable GetEventSubscriptions(string sEntityDefinition)
        {
            string sSql = string.Empty;
            DataTable dtbl = null;

            try
            {
                // Returns only the key column. The result is null on error or when the query
                // produced no table, and otherwise it may have zero rows.
                sSql = "SELECT EVENTSUBSCRIPTION_KEY FROM EVENTSUBSCRIPTION WHERE ENTITYDEFINITION_KEY = " + this.DornenoApp.DataConn.SqlEncode(sEntityDefinition);
                DataSet ds = new DataSet("EVENTSUB");

                this.DornenoApp.DataConn.SqlQuery(sSql, ds, "EVENTSUB", Index.ENTITYDEFINITION_KEY);

                if (ds != null && ds.Tables.Count > 0)
                {
                    dtbl = ds.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return dtbl;
        }

        /// <summary>
        /// Returns an array or distinct assemblies sorted alphabetically
        /// </summary>
        /// <returns></returns>
        public string[] GetEndPointAssemblies()
        {
            // An empty filter returns every distinct non-null assembly.
            return this.GetEndPointAssemblies(string.Empty);
        }

        /// <summary>
        /// Returns an array or distinct assemblies sorted alphabetically
        /// using the sFilterText to reduce the results
        /// </summary>
        /// <param name="sFilterText"></param>
        /// <returns></returns>
        public string[] GetEndPointAssemblies(string sFilterText)
        {
            return this.GetEndpoints(sFilterText, "ASSEMBLY");
        }

        /// <summary>
        /// Returns an array or distinct urls sorted alphabetically
        /// </summary>
        /// <returns></returns>
        public string[] GetEndPointURLs()
        {
            // An empty filter returns every distinct non-null URL.
            return this.GetEndPointURLs(string.Empty);
        }

        /// <summary>
        /// Returns an array or distinct urls sorted alphabetically
        /// using the sFilterText to reduce the results
        /// </summary>
        /// <param name="sFilterText"></param>
        /// <returns></returns>
        public string[] GetEndPointURLs(string sFilterText)
        {
            return this.GetEndpoints(sFilterText, "URL");
        }

        /// <summary>
        /// sEndpoint is placed into the SQL text as a column name and is also used as the table
        /// name and row column. The public callers pass only "ASSEMBLY" or "URL".
        /// </summary>
        private string[] GetEndpoints(string sFilterText, string sEndpoint)
        {
            string[] asResult = null;

            try
            {
                DataSet oDs = new DataSet();

                if (sEndpoint.Length > 0)
                {
                    // The column goes through UpperWhenNeeded, and the filter text is uppercased
                    // and wrapped in %. For example, "svc" becomes '%SVC%', a contains match.
                    string sSql = "SELECT DISTINCT(" + sEndpoint + ") FROM EVENTSUBSCRIPTION " +
                        " WHERE " + this.DornenoApp.DataConn.UpperWhenNeeded(sEndpoint);
                    if (sFilterText.Length > 0)
                    {
                        sSql += " LIKE " + this.DornenoApp.DataConn.SqlEncode("%" + sFilterText.ToUpper() + "%");
                    }
                    else
                    {
                        // With no filter, the WHERE clause only excludes nulls, so every distinct
                        // value comes back.
                        sSql += " IS NOT NULL";
                    }

                    Index ixInUse = Index.UNKNOWN;

                    // The index hint is chosen by column name. Any other name keeps Index.UNKNOWN.
                    switch (sEndpoint.ToUpper())
                    {
                        case "ASSEMBLY":
                            ixInUse = Index.ENDPOINTASSEMBLY;
                            break;
                        case "URL":
                            ixInUse = Index.ENDPOINTURL;
                            break;
                    }

                    this.DornenoApp.DataConn.SqlQuery(sSql, oDs, sEndpoint, ixInUse);

                    // When no rows come back, the result stays null rather than becoming an empty
                    // array.
                    if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
                    {
                        asResult = new string[oDs.Tables[0].Rows.Count];

                        for (int i = 0; i < oDs.Tables[0].Rows.Count; i++)
                        {
                            // Each value is trimmed, in the row order the query returned.
                            asResult[i] = DornenoGlobal.ConvertNullAndTrim(oDs.Tables[0].Rows[i][sEndpoint]);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return asResult;
        }

        /// <summary>
        /// Merges child book keys into the subscription set, skipping empty strings and keys
        /// already present. A null or empty array adds nothing.
        /// </summary>
        private void AddBookKeysToSubscriptionList(string[] asSubBookKeyList)
        {
            try
            {
                if (asSubBookKeyList != null && asSubBookKeyList.Length > 0)
                {
                    foreach (string sSubBookKey in asSubBookKeyList)
                    {
                        if (sSubBookKey.Length > 0)
                        {
                            if (!m_hsSubscriptions.Contains(sSubBookKey))
                                m_hsSubscriptions.Add(sSubBookKey);
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Returns the subscription rows whose entity definition points at exactly this book key,
        /// joined with the entity type. An empty key returns null without querying.
        /// </summary>
        private DataTable GetSubscriptionBookData(string sBookKey)
        {
            string sSql = string.Empty;
            DataTable dtbl = null;

            try
            {
                if (sBookKey.Length > 0)
                {
                    sSql = "SELECT ES.EVENTSUBSCRIPTION_KEY, ES.ASSEMBLY, ES.URL, ES.ENTITYDEFINITION_KEY "
                            + ", ED.ENTITYTYPE_KEY "
                            + "FROM EVENTSUBSCRIPTION ES, "
                            + " ENTITYDEFINITION ED "
                            + "WHERE ES.ENTITYDEFINITION_KEY = ED.ENTITYDEFINITION_KEY AND "
                            + "ITEM_KEY = " + this.DornenoApp.DataConn.SqlEncode(sBookKey);

                    DataSet ds = new DataSet("EVENTSUBSCRIPTION");
                    // The table is named EVENTSUBSCRIPTION, and the query is passed the
                    // ENTITYDEFINITION_KEY index hint and the "ES" alias used in the SQL.
                    this.DornenoApp.DataConn.SqlQuery(sSql, ds, "EVENTSUBSCRIPTION", Index.ENTITYDEFINITION_KEY, "ES");

                    if (ds != null && ds.Tables.Count > 0)
                    {
                        dtbl = ds.Tables[0];
                    }
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return dtbl;
        }

        #endregion
    }
}
