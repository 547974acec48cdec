/*
 * Reads, caches, checks and writes rows of the ENTITYDEFINITION table and their field mappings,
 * and answers lookups on that table for the current connect system. A constructor either takes a
 * definition key directly or works one out later from a mark, an entity type and a system key.
 * LoadEntityDefinition then reads the row through an in-memory cache keyed on that definition key
 * and copies its columns into private fields. Those fields in turn drive the rights bits, the
 * shared flag and the connect system's key. Insert, Update, Copy and FromXML all pass through
 * ValidateEntityDefinition before writing, and field mappings are loaded lazily through
 * FieldMapping. Many getters run SQL and fill caches on first read, so reading a property can have
 * side effects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Xml;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using static Dorneno.DornenoApp.Config;
using EvdaBex = Dorneno.EvdaBex;
using GaltaNia = Dorneno.GaltaNia;
using Db = Dorneno.DornenoApp.Db;
using Dorneno.GaltaNia;

namespace VelviVia.Mapping
{
    /// <summary>
    /// Holds one entity definition's stored columns plus derived state: the rights bits, the shared
    /// flag and the owning system key. It is tied to one App instance, and several properties
    /// resolve lazily against the database and the App's in-memory cache.
    /// </summary>
    public class EntityDefinition
    {
        #region PrivateMembers
        /// <summary>
        /// Filled lazily by LoadFieldMappings. Both null and an empty list count as not loaded, so
        /// a definition with no mappings queries again on every read of FieldMappings.
        /// </summary>
        private List<FieldMapping> m_lstFieldMappings;
        #endregion PrivateMembers

        #region Constructor
        /// <summary>
        /// Builds an unloaded instance. The empty key makes the chained constructor skip
        /// LoadEntityDefinition, so every field keeps its empty default until it is set or resolved
        /// lazily.
        /// </summary>
        public EntityDefinition(App oApp)
            :
            this(oApp, string.Empty, false)
        { }
        #endregion Constructor

        #region Consructor
        public EntityDefinition(App oApp, string sEntityDefinitionKey, bool bLoadMappings)
            : this(oApp, sEntityDefinitionKey, bLoadMappings, false)
        { }

        /// <summary>
        /// Loads only when a key is given. When bClearCache is true, both the cached row and the
        /// cached field mapping list for that key are dropped before reading, so the database is
        /// read again.
        /// </summary>
        public EntityDefinition(App oApp, string sEntityDefinitionKey, bool bLoadMappings, bool bClearCache)
        {
            m_App = oApp;

            if (!string.IsNullOrEmpty(sEntityDefinitionKey))
            {
                // The key must be stored before LoadEntityDefinition runs. Otherwise the
                // EntityDefinitionKey getter would try to resolve a key from the mark or from the
                // default definition.
                m_sEntityDefinitionKey = sEntityDefinitionKey;
                LoadEntityDefinition(bLoadMappings, bClearCache);
            }
        }
        #endregion Constructor

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public EntityDefinition(App oApp, string sCollectionIdentifier, string sEntityTypeKey, ConnectSystem oConnectSystem)
            : this(oApp, sCollectionIdentifier, sEntityTypeKey, oConnectSystem, false)
        { }
        
        /// <summary>
        /// Constructor
        /// </summary>
        public EntityDefinition(App oApp, string sCollectionIdentifier, string sEntityTypeKey, ConnectSystem oConnectSystem, bool bSharedEDI)
        {     
            m_App = oApp;
            m_sMappingDefinitionID = sCollectionIdentifier;
            m_sEntityTypeKey = sEntityTypeKey;
            m_oConnectSystem = oConnectSystem;
            m_bSharedEDI = bSharedEDI;
            // Field mappings are always loaded by this constructor. No key is set here, so the
            // first read of EntityDefinitionKey inside the load resolves one from the mark, entity
            // type and system. When the mark is empty, the default definition is used instead. A
            // null identifier is accepted, because that getter turns a null mark into an empty
            // string.
            LoadEntityDefinition(true);
        }
        #endregion Constructor

        #region PublicProperties
        /// <summary>
        /// Gets or sets the Description
        /// </summary>
        public string Description
        {
            get { return m_sDescription; }
            set { m_sDescription = value; }
        }

        /// <summary>
        /// Gets or sets the DornenoBookKey for this Entity
        /// </summary>
        public string DornenoBookKey
        {
            get { return m_sDornenoBookKey; }
            set { m_sDornenoBookKey = value; }
        }
 
        /// <summary>
        /// Gets or sets the GaltaNiaType
        /// </summary>
        public string GaltaNiaType
        {
            get { return m_sGaltaNiaType; }
            set { m_sGaltaNiaType = value; }
        }

        /// <summary>
        /// Gets or sets the MappingDefinitionID
        /// </summary>
        public string MappingDefinitionID
        {
            get { return m_sMappingDefinitionID; }
            set { m_sMappingDefinitionID = value; }
        }

        /// <summary>
        /// Gets or sets the IdentifierField
        /// </summary>
        public string IdentifierField
        {
            get
            {
                // An empty identifier field reads as ITEM_KEY, and that fallback is stored in the
                // field. Insert and Update therefore write ITEM_KEY into UNIQUE_FIELD whenever
                // nothing else was set.
                if (string.IsNullOrEmpty(m_sIdentifierField))
                {
                    m_sIdentifierField = "ITEM_KEY";
                }
                return m_sIdentifierField;
            }
            set
            {
                m_sIdentifierField = value;
                
            }
        }

        /// <summary>
        /// Gets the FieldMappings for this Entity Mapping
        /// </summary>
        public List<FieldMapping> FieldMappings
        {
            get
            {
                // Reloads whenever the list is null or empty. If loading throws, LoadFieldMappings
                // only traces the error, so the value returned here can still be null.
                if (m_lstFieldMappings == null || m_lstFieldMappings.Count == 0)
                {
                    LoadFieldMappings();
                }
                return m_lstFieldMappings;
            }
        }

        /// <summary>
        /// Gets or sets the EntityTypeKey
        /// </summary>
        public string EntityTypeKey
        {
            get
            {
                // The lookup runs only while the cached type is empty. It filters by the current
                // system and by either the mark or a null MARK. The answer is stored even when it
                // is empty, so an empty result makes the next read query again.
                if (m_sEntityTypeKey.Length == 0)
                {
                    string sSql;
                    sSql = "SELECT ENTITYTYPE_KEY FROM ENTITYDEFINITION WHERE ";
                    if (m_sMappingDefinitionID.Length > 0)
                    {
                        // The mark value is upper-cased in C# and the column is passed through
                        // UpperWhenNeeded, so both sides of the match are put in upper case
                        // wherever that helper applies it. For example, a mark of 'Cases' can
                        // match a stored 'CASES'.
                        sSql += Application.DataConn.UpperWhenNeeded("MARK") + " = " + Application.DataConn.SqlEncode(m_sMappingDefinitionID.ToUpper());
                    }
                    else
                    {
                        sSql += "MARK IS NULL";
                    }
                    sSql += " AND SYSTEM_KEY = " + Application.DataConn.SqlEncode(this.ConnectSystem.SystemKey);
                    m_sEntityTypeKey = Application.DataConn.SqlFirstString(sSql, Db.Index.EntityDefinitionKey);
                }
                return m_sEntityTypeKey;
            }
            set { m_sEntityTypeKey = value; }
        }

        /// <summary>
        /// Gets or sets the Entity Definition Key
        /// </summary>
        public string EntityDefinitionKey
        {
            get 
            {
                // Resolution order: a key that is already set is kept. With a mark, the cache
                // entry is tried first, then the direct ENTITYDEFINITION query, then the
                // ENTITY_SHARES subscription query. With no mark, DefaultEntityDefinitionKey is
                // used.
                if (string.IsNullOrEmpty(m_sEntityDefinitionKey))
                {
                    if (m_sMappingDefinitionID == null)
                        m_sMappingDefinitionID = string.Empty;
                    
                    if (m_sMappingDefinitionID.Length > 0)
                    {
                        // The cache name combines the upper-cased mark, the upper-cased entity
                        // type and the system key. For example, mark 'abc', type 'Case' and system
                        // 'S1' give ENTITYDEFINITION_KEY_ABC_CASE_S1. Reading EntityTypeKey here
                        // can itself run a query.
                        string sCacheVarName = string.Format("ENTITYDEFINITION_KEY_{0}_{1}_{2}", m_sMappingDefinitionID.ToUpper(), EntityTypeKey.ToUpper(), this.ConnectSystem.SystemKey);
                        m_sEntityDefinitionKey = Application.Cache.InMemoryCache[sCacheVarName] as string;

                        if (string.IsNullOrEmpty(m_sEntityDefinitionKey))
                        {
                            string sSql;
                            sSql = "SELECT ENTITYDEFINITION_KEY FROM ENTITYDEFINITION WHERE " + Application.DataConn.UpperWhenNeeded("MARK");
                            sSql += " = " + Application.DataConn.SqlEncode(m_sMappingDefinitionID.ToUpper());
                            sSql += " AND " + Application.DataConn.UpperWhenNeeded("ENTITYTYPE_KEY") + " = " + Application.DataConn.SqlEncode(EntityTypeKey.ToUpper());
                            // The system filter is added only for a non-empty system key. With no
                            // system key, the first row returned for that mark and type matches,
                            // whichever system it belongs to.
                            if (this.ConnectSystem.SystemKey.Length > 0)
                                sSql += " AND SYSTEM_KEY = " + Application.DataConn.SqlEncode(this.ConnectSystem.SystemKey);
                            m_sEntityDefinitionKey = Application.DataConn.SqlFirstString(sSql, Db.Index.EntityDefinitionKey);

                            // The shares query runs only when the direct lookup found nothing and
                            // the config reports that the shares table exists. It accepts a
                            // definition subscribed to by this system through ENTITY_SHARES, as
                            // well as one owned by this system.
                            if (m_sEntityDefinitionKey.Length == 0 && m_App.Config.EntitySharesTableExists)
                            {
                                // Check the shared entities subscriptions (entity_shares table)
                                sSql = "SELECT EN.ENTITYDEFINITION_KEY FROM ENTITYDEFINITION EN, EDISUBSCRIPTION ED, ENTITY_SHARES ES";
                                sSql += " WHERE " + Application.DataConn.UpperWhenNeeded("MARK") + " = " + Application.DataConn.SqlEncode(m_sMappingDefinitionID.ToUpper()) + " AND";
                                sSql += " ED.ENTITYDEFINITION_KEY = EN.ENTITYDEFINITION_KEY AND";
                                sSql += " ES.EDISUBSCRIPTION_KEY = ED.EDISUBSCRIPTION_KEY AND";
                                sSql += " (ES.SYSTEM_KEY="+Application.DataConn.SqlEncode(this.ConnectSystem.SystemKey)+" OR EN.SYSTEM_KEY=" + Application.DataConn.SqlEncode(this.ConnectSystem.SystemKey) + ") AND ";
                                sSql += Application.DataConn.UpperWhenNeeded("ENTITYTYPE_KEY") + " = " + Application.DataConn.SqlEncode(EntityTypeKey.ToUpper());
                                m_sEntityDefinitionKey = Application.DataConn.SqlFirstString(sSql, Db.Index.EntityDefinitionKey, "EN");
                            }
                            // The result is cached even when it is empty. The next read then sees
                            // an empty entry, which IsNullOrEmpty treats as a miss, so the
                            // database is queried again.
                            Application.Cache.InMemoryCache[sCacheVarName] = m_sEntityDefinitionKey;
                        }
                    }
                    else
                    {
                        // With no mark the default definition key is used. That property keeps its
                        // own cache entry per entity type and system.
                        m_sEntityDefinitionKey = DefaultEntityDefinitionKey;
                    }
                }
                return m_sEntityDefinitionKey;
            }
            
            // Private setter. Copy uses it to clear the key so that Insert allocates a new one,
            // and FromXML uses it to adopt the imported key.
            private set { m_sEntityDefinitionKey = value; }
        }

        /// <summary>
        /// Gets or sets if this Entity Definition may be changed
        /// </summary>
        public bool Fixed
        {
            // Set from the FIXED column when the row is loaded. When it is true, Update writes
            // nothing and still returns true.
            get{ return m_bFixed; }
            private set { m_bFixed = value; }
        }

        /// <summary>
        /// Rights
        /// </summary>
        public string Rights
        {
            get 
            {
                // An empty rights string reads as the fixed default shown here. Insert and Update
                // store whatever this getter returns, so that default is written into
                // SYSTEM_RIGHTS when no rights were set.
                if (!string.IsNullOrEmpty(m_sRights))
                    return m_sRights;
                
                return "5CAD"; 
            }
            set 
            {
                // The rights bits are recomputed only when the new value differs from the old one,
                // ignoring case. The setter passes 0 as the second argument, whereas
                // LoadEntityDefinition passes 15.
                if (String.Compare(m_sRights, value, true) != 0)
                    m_iRightsResult = DornenoRights.ToDefaultRightsInt(value, 0);
                m_sRights = value;
            }
        }

        /// <summary>
        /// Gets or Sets the user rights on this mapping
        /// </summary>
        public bool MayView
        {
            // Each May* property tests one bit of m_iRightsResult: view is 1, edit 2, add 4 and
            // delete 8. For example, a result of 5 (1 + 4) grants view and add only. All four stay
            // false until rights are loaded or set, because the field starts at 0.
            get { return (m_iRightsResult & 0x1) == 0x1; }
        }

        public bool MayEdit
        {
            get { return (m_iRightsResult & 0x2) == 0x2; }
        }

        public bool MayAdd
        {
            get { return (m_iRightsResult & 0x4) == 0x4; }
        }

        public bool MayDelete
        {
            get { return (m_iRightsResult & 0x8) == 0x8; }
        }

        /// <summary>
        /// Gets or sets COnnect System
        /// </summary>
        public ConnectSystem ConnectSystem
        {
            get
            {
                // When no connect system was supplied, one is created from the App on first read.
                // Every system filter in this class reads SystemKey through this property.
                // LoadEntityDefinition may overwrite that key with the owning system's key.
                if (m_oConnectSystem == null)
                {
                    m_oConnectSystem = new ConnectSystem(Application);
                }
                return m_oConnectSystem;
            }
            set { m_oConnectSystem = value; }
        }

        /// <summary>
        /// Is this EDI a Metadata book?
        /// </summary>
        public bool MetaDataBook
        {
            get
            {
                string sBookKey = DornenoGlobal.ConvertNullAndTrim(DornenoBookKey);
                if (!m_bMetaDataBook.HasValue && sBookKey.Length > 0)
                {
                    // The book is fetched as a container. The result is true only when the
                    // container exists and its BookProperties include the HierarchicalRoot bit;
                    // otherwise it is false.
                    IGaltaNiaContainer oContainer = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBookKey, Application, "CONTAINER") as IGaltaNiaContainer;
                    if (oContainer != null && ((int)oContainer.BookProperties & (int)App.BookProperty.HierarchicalRoot) == (int)App.BookProperty.HierarchicalRoot)
                    {
                        m_bMetaDataBook = true;
                    }
                    else
                    {
                        m_bMetaDataBook = false;
                    }
                }
                // Returns false when DornenoBookKey is empty and nothing has set
                // m_bMetaDataBook, because the lookup above is skipped and the nullable stays
                // unset. Once a value is worked out it is kept, even if DornenoBookKey changes
                // later.
                return m_bMetaDataBook.GetValueOrDefault();
            }
        }
        
        /// <summary>
        /// The External Id Type field.
        /// </summary>
        public string ExternalIdType
        {
            get{ return m_sExternalIdType;}
            set{ m_sExternalIdType = value;}
        }

        /// <summary>
        /// Shared EDI.
        /// </summary>
        public bool SharedEDI
        {
            get
            {
                // A definition whose owning system equals the current system, ignoring case, is
                // not shared. Otherwise a cache entry per definition key and system records either
                // the sharing system's key or "0". This getter is read during loading, after
                // OriginalSystemKey is set.
                if (string.Compare(this.ConnectSystem.SystemKey, OriginalSystemKey, true) == 0)
                {
                    m_bSharedEDI = false;
                }
                else
                {
                    // Reading EntityDefinitionKey here may resolve the key and run queries first.
                    string sCacheVarName = string.Format("ENTITYDEFINITION_HASSHAREDEDI_{0}_{1}", EntityDefinitionKey, this.ConnectSystem.SystemKey);
                    string sSharingSystemKey = Application.Cache.InMemoryCache[sCacheVarName] as string;
                    // An empty entry means the check has not run yet, so the subscription count
                    // query runs. When it finds a subscription, this system's key is cached, and
                    // later reads take the else-if branch below without querying.
                    if (string.IsNullOrEmpty(sSharingSystemKey))
                    {
                        // Check the shared entities subscriptions (entity_shares table)
                        string sSql = "SELECT COUNT(*) FROM EDISUBSCRIPTION ED, ENTITY_SHARES ES";
                        sSql += " WHERE ED.ENTITYDEFINITION_KEY =" + Application.DataConn.SqlEncode(EntityDefinitionKey);
                        sSql += " AND ES.EDISUBSCRIPTION_KEY= ED.EDISUBSCRIPTION_KEY AND (ES.SYSTEM_KEY=" + Application.DataConn.SqlEncode(this.ConnectSystem.SystemKey) + ")";

                        if (m_App.DataConn.SqlFirstNum(sSql) > 0)
                        {
                            // The ED isn't originated on the current system but there is a subscription
                            // for the current system to the ED. Therefore, this EDI is shared with the 
                            // current system.
                            Application.Cache.InMemoryCache[sCacheVarName] = this.ConnectSystem.SystemKey;
                            m_bSharedEDI = true;
                        }
                        else
                        {
                            // The ED isn't originated on the current system and there is no
                            // subscription for the current system to the ED.
                            // => Non-shared EDI
                            Application.Cache.InMemoryCache[sCacheVarName] = "0";
                        }
                    }
                    else if (string.Compare(sSharingSystemKey, this.ConnectSystem.SystemKey, true) == 0)
                    {
                        m_bSharedEDI = true;
                    }
                }
                return m_bSharedEDI;
            }
            set { m_bSharedEDI = value; }
        }

        /// <summary>
        /// The SystemKey of the original system from which this mapping is loaded.
        /// </summary>
        public string OriginalSystemKey
        {
            get { return m_sOriginalSystemKey; }
            set { m_sOriginalSystemKey = value; }
        }

        #endregion PublicProperties

        #region PrivateProperties
        /// <summary>
        /// Gets the Application Object
        /// </summary>
        private App Application
        {
            get { return m_App; }
        }

        /// <summary>
        /// GetJobProperty operation defaults to get the Default (first) EntityDefinitionKey defined
        /// </summary>
        private string DefaultEntityDefinitionKey
        {
            get
            {
                // Chooses a definition with a null MARK for the entity type that belongs to the
                // current system or has FIXED = '1'. When the system key is empty, that filter is
                // dropped. The answer is cached per entity type and system, and an empty cached
                // answer is treated as a miss on the next read.
                if (string.IsNullOrEmpty(m_sDefaultEntityDefinitionKey))
                {
                    string sCacheVarName = string.Format("DEFAULTENTITYDEFINITIONKEY_{0}_{1}", EntityTypeKey.ToUpper(), this.ConnectSystem.SystemKey);
                    m_sDefaultEntityDefinitionKey = Application.Cache.InMemoryCache[sCacheVarName] as string;
                    if (string.IsNullOrEmpty(m_sDefaultEntityDefinitionKey))
                    {
                        // EntityDefKey operation is defaulting to the first Entity Definition Key not fixed and for the current system since
                        // no entity definition key was specified
                        string sSql = "SELECT ENTITYDEFINITION_KEY FROM ENTITYDEFINITION WHERE MARK IS NULL AND " + Application.DataConn.UpperWhenNeeded("ENTITYTYPE_KEY");
                        sSql += " = " + Application.DataConn.SqlEncode(EntityTypeKey.ToUpper());
                        if (this.ConnectSystem.SystemKey.Length > 0)
                            sSql += " AND (SYSTEM_KEY = " + Application.DataConn.SqlEncode(this.ConnectSystem.SystemKey) + " OR FIXED = '1')";
                        m_sDefaultEntityDefinitionKey = Application.DataConn.SqlFirstString(sSql, Db.Index.EntityDefinitionKey);
                        Application.Cache.InMemoryCache[sCacheVarName] = m_sDefaultEntityDefinitionKey;
                    }
                }
                return m_sDefaultEntityDefinitionKey;
            }
        }

        public EvdaBex.DornenoRights UserRights
        {
            get
            {
                // The rights object is built once, and only when the App user has a user name and
                // a connect system created for the same key allows impersonation. Until then it
                // stays null, and each read checks these conditions again.
                if (m_DornenoRights == null && !string.IsNullOrEmpty(Application.User.UserName) &&
                    new ConnectSystem(Application, ConnectSystem.SystemKey).AllowSystemImpersonation)
                {
                    m_DornenoRights = new DornenoRights(Application, GaltaNia.GaltaNia.GetIGaltaNiaFromKey(DornenoBookKey, Application), Application.User);
                }
                return m_DornenoRights;
            }
        }

        /// <summary>
        /// Loads the Entity Definition Properties
        /// </summary>
        private void LoadEntityDefinition(bool bLoadFieldMappings, bool bClearCache)
        {
            // The whole load sits in a catch block that only traces the exception. A failed query
            // leaves the fields as they were, and the caller gets no indication of the failure.
            try
            {
                // Reading EntityDefinitionKey can resolve a key by mark or fall back to the
                // default definition. When nothing resolves, nothing is loaded, including the
                // field mappings.
                if (EntityDefinitionKey.Length > 0)
                {
                    if (m_App.Config.LogFeature(FeatureLog.Connect))
                    {
                        System.Diagnostics.Trace.WriteLine("LoadEntityDefinition: ED Key:" + EntityDefinitionKey);
                    }
                    DataSet dsData = new DataSet();
                    string sCacheVarName = "ENTITY_DEFINITION_PROPERTIES_" + EntityDefinitionKey;
                    // Both cache entries are cleared so that the row and the field mappings are
                    // read again. The field mapping entry uses the same name that Update clears
                    // after rewriting mappings.
                    if (bClearCache)
                    {
                        Application.Cache.InMemoryCache[sCacheVarName] = null;
                        Application.Cache.InMemoryCache["FIELDMAPPING_" + EntityDefinitionKey] = null;
                    }
                    // The cache holds the loaded DataRow under the key. Only a non-null DataRow
                    // counts as a hit.
                    DataRow drData = Application.Cache.InMemoryCache[sCacheVarName] as DataRow;
                    if (drData == null)
                    {
                        if (m_App.Config.LogFeature(FeatureLog.Connect))
                        {
                            System.Diagnostics.Trace.WriteLine("LoadEntityDefinition: Cached is null, loading entity from database");
                        }
                        
                        string sql = "SELECT ED.ITEM_KEY, ED.SYSTEM_KEY, ED.UNIQUE_FIELD, ED.ITEMTYPE_KEY, ED.ENTITYTYPE_KEY, ED.MARK, ED.FIXED, ED.DESCRIPTION, ED.SYSTEM_RIGHTS";
                        // EXTERNALIDTYPE is selected only when the config reports that the column
                        // exists. The same flag guards reading that column near the end of this
                        // method, so the two checks must stay in step or the column lookup on the
                        // row fails.
                        if (m_App.Config.ExternalIdTypeColumnExists)
                        {
                            sql += ", ED.EXTERNALIDTYPE";
                        }
                        sql += " FROM ENTITYDEFINITION ED WHERE ED.ENTITYDEFINITION_KEY = " + Application.DataConn.SqlEncode(EntityDefinitionKey);
                        Application.DataConn.SqlQuery(sql, dsData, "EntityDefinition");

                        // Only the first row is used and cached. When no row matches, nothing is
                        // cached and the fields keep their current values.
                        if (dsData != null && dsData.Tables.Count > 0 && dsData.Tables[0].Rows.Count > 0)
                        {
                            drData = dsData.Tables[0].Rows[0];

                            Application.Cache.InMemoryCache[sCacheVarName] = drData;
                        }
                    }
                    if (drData != null)
                    {
                        DataRow dr = drData;

                        m_sDescription = DornenoGlobal.ConvertNullAndTrim(dr["DESCRIPTION"]);
                        m_sGaltaNiaType = DornenoGlobal.ConvertNullAndTrim(dr["ITEMTYPE_KEY"]);

                        // OriginalSystemKey must be set before SharedEDI is read, because that
                        // getter compares it with the connect system's key.
                        OriginalSystemKey = DornenoGlobal.ConvertNullAndTrim(dr["SYSTEM_KEY"]);

                        // If the definition is not shared with the current system, the connect
                        // system takes the owner's key. Later queries from this instance then
                        // filter on the owning system.
                        if (!SharedEDI)
                        {
                            this.ConnectSystem.SystemKey = m_sOriginalSystemKey;
                        }

                        m_sIdentifierField = DornenoGlobal.ConvertNullAndTrim(dr["UNIQUE_FIELD"]);
                        m_sEntityTypeKey = DornenoGlobal.ConvertNullAndTrim(dr["ENTITYTYPE_KEY"]);

                        // For TASK definitions, ITEM_KEY holds another entity definition key. That
                        // definition is loaded without mappings and its book key is copied here.
                        // If the referenced definition is itself a TASK definition, the same step
                        // repeats inside its constructor.
                        if (m_sEntityTypeKey.Length > 0 && String.Compare(m_sEntityTypeKey, "TASK", true) == 0)
                        {
                            string sCollectionBookKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
                            EntityDefinition oTaskCollection = new EntityDefinition(m_App, sCollectionBookKey, false);
                            m_sDornenoBookKey = oTaskCollection.DornenoBookKey;
                        }
                        else
                        {
                            m_sDornenoBookKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
                        }

                        // The mark from the row replaces any mark passed to the constructor.
                        m_sMappingDefinitionID = DornenoGlobal.ConvertNullAndTrim(dr["MARK"]);
                        m_bFixed = DornenoGlobal.ConvertNullToBool(dr["FIXED"]);
                        // Snapshot of the loaded identifier field. Update compares it with the
                        // current value to tell whether UNIQUE_FIELD changed.
                        m_sPrevIdentifierField = m_sIdentifierField;

                        m_sRights = DornenoGlobal.ConvertNullAndTrim(dr["SYSTEM_RIGHTS"]);
                        if (String.Compare(OriginalSystemKey, this.ConnectSystem.SystemKey, true) != 0 && SharedEDI
                            && !m_App.Config.AllowEditPluginItems)
                        {
                            m_sRights = "2R";
                        }
                        // The bits are set directly here rather than through the Rights setter.
                        // The setter would skip the recomputation, because m_sRights already holds
                        // the same value.
                        m_iRightsResult = DornenoRights.ToDefaultRightsInt(m_sRights, 15);

                        if (m_App.Config.LogFeature(FeatureLog.Connect))
                        {
                            System.Diagnostics.Trace.WriteLine(string.Format("LoadEntityDefinition from cached: m_iRightsResult :{0} Description: {1}, DornenoBookKey: {2}", m_iRightsResult, Description, DornenoBookKey));
                        }

                        if (m_App.Config.ExternalIdTypeColumnExists)
                        {
                            m_sExternalIdType = DornenoGlobal.ConvertNullAndTrim(dr["EXTERNALIDTYPE"]);
                        }
                    }
                    
                    // Mappings load whenever a key resolved, even when no row was found for that
                    // key.
                    if (bLoadFieldMappings)
                    {
                        LoadFieldMappings();
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);

            }
        }

        /// <summary>
        /// Loads the FieldMappings
        /// </summary>
        private void LoadFieldMappings()
        {
            // Replaces the list with the collection for the current key. The FieldMapping instance
            // is created only to run that query. An exception is traced, and the previous list
            // stays in place.
            try
            {
                FieldMapping oFieldMapping = new FieldMapping(Application);
                m_lstFieldMappings = oFieldMapping.GetFieldMappingCollection(EntityDefinitionKey);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }
        
        /// <summary>
        /// Writes an EntityDefintions root element with one EntityDefintion child per row, carrying
        /// mark, description, entity type and rights. Readers of this XML must use these exact
        /// element names. Any exception gives an empty string.
        /// </summary>
        private string GetCollectionsXMLString(DataRowCollection drcCollections)
        {
            string sXML = string.Empty;
            try
            {
                System.IO.StringWriter sw = new System.IO.StringWriter();
                XmlTextWriter txtWriter = new XmlTextWriter(sw);

                txtWriter.WriteStartDocument();
                txtWriter.WriteStartElement("EntityDefintions");
                foreach (DataRow dr in drcCollections)
                {
                    txtWriter.WriteStartElement("EntityDefintion");
                    txtWriter.WriteElementString("COLLECTIONIDENTIFIER", DornenoGlobal.ConvertNullAndTrim(dr["MARK"]));
                    txtWriter.WriteElementString("DESCRIPTION", DornenoGlobal.ConvertNullAndTrim(dr["DESCRIPTION"]));
                    txtWriter.WriteElementString("ENTITYTYPE", DornenoGlobal.ConvertNullAndTrim(dr["ENTITYTYPE_KEY"]));
                    // Rights are computed only for rows owned by the current system, using
                    // case-sensitive string equality. Rows from any other system get the fixed
                    // restricted string.
                    if (ConnectSystem.SystemKey == DornenoGlobal.ConvertNullAndTrim(dr["SYSTEM_KEY"]))
                    {
                        txtWriter.WriteElementString("SYSTEMRIGHTS", CalculateSystemRightsByImpersonation(dr));
                    }
                    else
                    {
                        txtWriter.WriteElementString("SYSTEMRIGHTS", "2R");
                    }
                    txtWriter.WriteEndElement();
                }
                txtWriter.WriteEndElement();
                txtWriter.WriteEndDocument();
                // Closing the writer flushes it, so the StringWriter holds the complete document
                // before ToString is called.
                txtWriter.Close();
                sXML = sw.ToString();
            }
            catch(Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return sXML;
        }

        /// <summary>
        /// With an impersonated connect system, the rights come from the user's rights on the row's
        /// own definition, using the task variant for TASK rows. Otherwise the stored SYSTEM_RIGHTS
        /// column is returned unchanged. Any exception gives an empty string.
        /// </summary>
        private string CalculateSystemRightsByImpersonation(DataRow drCollection)
        {
            string sSystemRights = string.Empty;
            string sEntityType = string.Empty;
            bool bCheckForTask = false;
            try
            {
                if (ConnectSystem.IsImpersonated)
                {
                    sEntityType = DornenoGlobal.ConvertNullAndTrim(drCollection["ENTITYTYPE_KEY"]);
                    if (sEntityType.Length > 0 && String.Compare(sEntityType, "TASK", true) == 0)
                    {
                        bCheckForTask = true;
                    }
                    // The referenced definition is loaded without field mappings only to reach its
                    // UserRights and DornenoBookKey. The row must therefore carry an
                    // ENTITYDEFINITION_KEY column, as the query in GetCollectionsForCurrentSystem
                    // selects.
                    EntityDefinition oCollection = new EntityDefinition(Application, DornenoGlobal.ConvertNullAndTrim(drCollection["ENTITYDEFINITION_KEY"]), false);
                    if (oCollection != null)
                    {
                        sSystemRights = bCheckForTask ? CalculateUserRightsForTask(oCollection.UserRights, oCollection.DornenoBookKey) : oCollection.UserRights.RetrieveStringRight();
                    }
                }
                else
                {
                    sSystemRights = DornenoGlobal.ConvertNullAndTrim(drCollection["SYSTEM_RIGHTS"]);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return sSystemRights;
        }

        /// <summary>
        /// Builds the rights string letter by letter. It is "N" when the user may not view.
        /// Otherwise it starts with "R", then adds "C" when a book key is given and the user can
        /// handle that book's activity or has the moderator right, then "A" with the create right
        /// and "D" with the delete right. For example, a viewer with only the create right and an
        /// empty book key gets "RA".
        /// </summary>
        private string CalculateUserRightsForTask(DornenoRights drUserRight, string sBookKey)
        {
            string sUserRights = string.Empty;
            bool bShowRights = false;

            try
            {
                bShowRights = drUserRight.MayView;
                if (!bShowRights)
                {
                    sUserRights = "N";
                }
                else
                {
                    if (bShowRights)
                    {
                        sUserRights = "R";
                    }

                    if (sBookKey.Length > 0)
                    {
                        if (Application.User.CanHandleBookActivity(sBookKey) || Application.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.Moderator))
                        {
                            sUserRights += "C";
                        }
                    }

                    if (Application.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.Create))
                    {
                        sUserRights += "A";
                    }

                    if (Application.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.Delete))
                    {
                        sUserRights += "D";
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return sUserRights;
        }
        

        /// <summary>
        /// Loads the Entity Definition Properties
        /// </summary>
        private void LoadEntityDefinition(bool bLoadFieldMappings)
        {
            // Overload that never clears the cache.
            LoadEntityDefinition(bLoadFieldMappings, false);
        }
        #endregion PrivateProperties

        #region PrivateMethods
        /// <summary>
        /// Create the SQL statement for getting the Entity Definitions for the current system
        /// </summary>
        /// <param name="sCommaSeparatedSelectFields"></param>
        /// <param name="sEntityType"></param>
        private string GetSQLToGetCollectionsForSystem(string sCommaSeparatedSelectFields, string sEntityType)
        {
            // Returns an empty string when the select list or the system key is missing or empty,
            // and callers skip the query in that case. When the shares table exists, the left
            // joins through EDISUBSCRIPTION and ENTITY_SHARES let a definition shared to this
            // system match as well as one it owns. An optional entity type filter is compared in
            // upper case.
            string sSql = string.Empty;
            try
            {
                if (sCommaSeparatedSelectFields != null && sCommaSeparatedSelectFields.Length > 0 && ConnectSystem != null && ConnectSystem.SystemKey.Length > 0)
                {
                    if (m_App.Config.EntitySharesTableExists)
                    {
                        sSql = string.Format("SELECT {0} FROM ENTITYDEFINITION EN LEFT OUTER JOIN EDISUBSCRIPTION ED ON EN.ENTITYDEFINITION_KEY = ED.ENTITYDEFINITION_KEY LEFT OUTER JOIN ENTITY_SHARES ES ON ES.EDISUBSCRIPTION_KEY = ED.EDISUBSCRIPTION_KEY WHERE ", sCommaSeparatedSelectFields);
                        if (sEntityType != null && sEntityType.Length > 0)
                        {
                            sSql += Application.DataConn.UpperWhenNeeded("EN.ENTITYTYPE_KEY") + " = " + Application.DataConn.SqlEncode(sEntityType.ToUpper()) + " AND ";
                        }
                        sSql += "(ES.SYSTEM_KEY=" + Application.DataConn.SqlEncode(this.ConnectSystem.SystemKey) + " OR EN.SYSTEM_KEY = " + Application.DataConn.SqlEncode(this.ConnectSystem.SystemKey) + ")";
                    }
                    else
                    {
                        // Without the shares table, only definitions owned by the system match.
                        // The leading space keeps the SQL well formed after either "WHERE " or "
                        // AND ".
                        sSql = string.Format("SELECT {0} FROM ENTITYDEFINITION EN WHERE ", sCommaSeparatedSelectFields);
                        if (sEntityType != null && sEntityType.Length > 0)
                        {
                            sSql += Application.DataConn.UpperWhenNeeded("EN.ENTITYTYPE_KEY") + " = " + Application.DataConn.SqlEncode(sEntityType.ToUpper()) + " AND ";
                        }
                        sSql += " EN.SYSTEM_KEY = " + Application.DataConn.SqlEncode(this.ConnectSystem.SystemKey);
                    }
                }
            }
            catch(Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return sSql;
        }

        /// <summary>
        /// Runs two checks, each excluding this definition's own key. First, no other definition on
        /// this system may share the mark and entity type. Second, none may share the book key and
        /// entity type. The first failed check clears the matching property and the method returns
        /// false; an exception also returns false.
        /// </summary>
        public bool ValidateEntityDefinition()
        {
            bool bIsValid = false;

            try
            {
                string sSql = string.Empty;

                ///Check for duplicate MappingDefinitionID
                sSql = "SELECT COUNT(ENTITYDEFINITION_KEY) FROM ENTITYDEFINITION WHERE ENTITYDEFINITION_KEY <> " + Application.DataConn.SqlEncode(EntityDefinitionKey);
                sSql += " AND " + Application.DataConn.UpperWhenNeeded("MARK") + " = " + Application.DataConn.SqlEncode(MappingDefinitionID.ToUpper());
                sSql += " AND " + Application.DataConn.UpperWhenNeeded("ENTITYTYPE_KEY") + " = " + Application.DataConn.SqlEncode(EntityTypeKey.ToUpper());
                sSql += " AND SYSTEM_KEY =" + Application.DataConn.SqlEncode(this.ConnectSystem.SystemKey);

                bIsValid = (Application.DataConn.SqlFirstNum(sSql) == 0);

                // Because the failed check empties its own property, the caller can tell which
                // check failed: an empty MappingDefinitionID or an empty DornenoBookKey.
                if (!bIsValid)
                    MappingDefinitionID = string.Empty;

                if (bIsValid)
                {
                    //Check for duplicate itemkey
                    sSql = "SELECT COUNT(ENTITYDEFINITION_KEY) FROM ENTITYDEFINITION WHERE ENTITYDEFINITION_KEY <> " + Application.DataConn.SqlEncode(EntityDefinitionKey);
                    sSql += " AND ITEM_KEY = " + Application.DataConn.SqlEncode(DornenoBookKey);
                    sSql += " AND " + Application.DataConn.UpperWhenNeeded("ENTITYTYPE_KEY") + " = " + Application.DataConn.SqlEncode(EntityTypeKey.ToUpper());
                    sSql += " AND SYSTEM_KEY =" + Application.DataConn.SqlEncode(this.ConnectSystem.SystemKey);

                    bIsValid = (Application.DataConn.SqlFirstNum(sSql) == 0);

                    if (!bIsValid)
                        DornenoBookKey = string.Empty;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return bIsValid;
        }
        #endregion PrivateMethods

        #region PublicMethods
        /// <summary>
        /// Insert a new mapping
        /// </summary>
        public bool Insert(bool bCreateFieldMappings)
        {
            bool bResult = false;

            try
            {
                // The field is read instead of the getter, so no lookup by mark runs here. A key
                // that is already set, such as one from FromXML, is kept, and only an empty key
                // gets a new UID.
                if (m_sEntityDefinitionKey.Length == 0)
                {
                    m_sEntityDefinitionKey = DornenoGlobal.DornenoGetUID();
                }

                bResult = ValidateEntityDefinition();

                if (bResult)
                {
                    string sSql = "INSERT INTO ENTITYDEFINITION (ENTITYDEFINITION_KEY, ITEM_KEY, DESCRIPTION, UNIQUE_FIELD, SYSTEM_KEY, MARK, ITEMTYPE_KEY, ENTITYTYPE_KEY, SYSTEM_RIGHTS, FIXED";

                    bool bIsExternalIdTypeSupported = Application.Config.ExternalIdTypeColumnExists;
                    // The ED_TIMESTAMP column is probed on every insert. The column list and the
                    // value list are extended under the same two flags, so they stay aligned.
                    bool bIsEdTimestampSupported = Application.DataConn.ColumnExists("ED_TIMESTAMP", "ENTITYDEFINITION", "ENTITYDEFINITION_KEY");

                    if (bIsExternalIdTypeSupported)
                    {
                        sSql = sSql + ", EXTERNALIDTYPE";
                    }

                    if (bIsEdTimestampSupported)
                    {
                        sSql = sSql + ", ED_TIMESTAMP";
                    }
                    // The values come from the getters, so IdentifierField falls back to ITEM_KEY
                    // and Rights to its default string. FIXED is always written as '0', and the
                    // current connect system becomes the owner.
                    sSql = sSql + ") VALUES ("
                        + Application.DataConn.SqlEncode(EntityDefinitionKey) + ", "
                        + Application.DataConn.SqlEncode(DornenoBookKey) + ", "
                        + Application.DataConn.SqlEncode(Description) + ", "
                        + Application.DataConn.SqlEncode(IdentifierField) + ", "
                        + Application.DataConn.SqlEncode(this.ConnectSystem.SystemKey) + ", "
                        + Application.DataConn.SqlEncode(MappingDefinitionID) + ", "
                        + Application.DataConn.SqlEncode(GaltaNiaType) + ", "
                        + Application.DataConn.SqlEncode(EntityTypeKey)
                        + "," + Application.DataConn.SqlEncode(Rights) + ", '0'";

                    if (bIsExternalIdTypeSupported)
                    {
                        sSql = sSql + ", " + Application.DataConn.SqlEncode(ExternalIdType);
                    }

                    if (bIsEdTimestampSupported)
                    {
                        sSql = sSql + ", " + Application.DataConn.SqlEncode(DornenoGlobal.TimestampString());
                    }

                    sSql += ")";
                    // Success needs at least one affected row. Cache invalidation and mapping
                    // creation happen only after that.
                    bResult = Application.DataConn.SqlExec(sSql) > 0;
                    if (bResult)
                    {
                        InvalidateWfsLayers();
                    }

                    if (bResult && bCreateFieldMappings)
                    {
                        FieldMapping oFieldMapping = new FieldMapping(Application);
                        // The default mapping set is created for the new key and entity type. Its
                        // result becomes the return value, so a mapping failure returns false even
                        // though the definition row was inserted.
                        bResult = oFieldMapping.CreateFieldMappingCollection(EntityDefinitionKey, EntityTypeKey);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return bResult;
        }

        public bool Insert()
        {
            // Overload that also creates the default field mappings.
            return Insert(true);
        }

        /// <summary>
        /// Validates first. A fixed definition is left unwritten but the method returns true.
        /// Otherwise every editable column is written, including SYSTEM_KEY taken from the current
        /// connect system. Follow-up steps then run for an identifier change and for CASETYPE
        /// definitions.
        /// </summary>
        public bool Update()
        {
            bool bResult = false;

            try
            {
                bResult = ValidateEntityDefinition();
                
                if (bResult)
                {
                    if (!Fixed)
                    {
                        // Update
                        string sSql = "UPDATE ENTITYDEFINITION SET ITEM_KEY = " + Application.DataConn.SqlEncode(DornenoBookKey);
                        sSql += ", DESCRIPTION = " + Application.DataConn.SqlEncode(Description);
                        sSql += ", UNIQUE_FIELD = " + Application.DataConn.SqlEncode(IdentifierField);
                        sSql += ", SYSTEM_KEY = " + Application.DataConn.SqlEncode(this.ConnectSystem.SystemKey);
                        sSql += ", MARK = " + Application.DataConn.SqlEncode(MappingDefinitionID);
                        sSql += ", ITEMTYPE_KEY = " + Application.DataConn.SqlEncode(GaltaNiaType);
                        sSql += ", SYSTEM_RIGHTS = " + Application.DataConn.SqlEncode(Rights);
                        sSql += ", ENTITYTYPE_KEY = " + Application.DataConn.SqlEncode(EntityTypeKey);

                        if (Application.Config.ExternalIdTypeColumnExists)
                        {
                            sSql = sSql + ", EXTERNALIDTYPE = " + Application.DataConn.SqlEncode(ExternalIdType);
                        }

                        if (Application.DataConn.ColumnExists("ED_TIMESTAMP", "ENTITYDEFINITION", "ENTITYDEFINITION_KEY"))
                        {
                            sSql = sSql + ", ED_TIMESTAMP=" + Application.DataConn.SqlEncode(DornenoGlobal.TimestampString());
                        }

                        sSql = sSql + " WHERE ENTITYDEFINITION_KEY = " + Application.DataConn.SqlEncode(EntityDefinitionKey);

                        bResult = Application.DataConn.SqlExec(sSql) > 0;
                        if(bResult)
                        {
                            InvalidateWfsLayers();
                        }

                        // When UNIQUE_FIELD changed since the load, the mapping whose Dorneno
                        // field equals the new identifier field has that field emptied and is
                        // saved. Reading FieldMappings here may load the list first.
                        if (bResult && String.Compare(m_sPrevIdentifierField, m_sIdentifierField, true) != 0)
                        {
                            FieldMapping fmIdentifier = FieldMappings.Find(delegate(FieldMapping oFM)
                            {
                                bool bFoundMatch = false;
                                if (oFM != null)
                                {
                                    bFoundMatch = String.Compare(oFM.DornenoField, IdentifierField, true) == 0;
                                }
                                return bFoundMatch;
                            });
                            if (fmIdentifier != null)
                            {
                                fmIdentifier.DornenoField = string.Empty;
                                fmIdentifier.Update();
                            }
                        }

                        // ZTC page: metadata books, drive business rules Filenr by field mapping
                        if (string.Compare(EntityTypeKey, "CASETYPE", true) == 0)
                        {
                            // This block applies only when the book is a hierarchical root
                            // container. bMatchZtcRootBookKey compares the container's metadata
                            // root key with the configured root key, ignoring case.
                            IGaltaNiaContainer oContainer = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(DornenoBookKey, m_App, "CONTAINER") as IGaltaNiaContainer;
                            if (oContainer != null && ((int)oContainer.BookProperties & (int)App.BookProperty.HierarchicalRoot) == (int)App.BookProperty.HierarchicalRoot)
                            {
                                string sCacheVarName = string.Empty;
                                bool bFieldMappingChanges = false;
                                bool bMatchZtcRootBookKey = string.Compare(oContainer.HierarchicalRootBookKeyOfMetaData, m_App.Config.ZtcRootBookKey, true) == 0;
                                foreach (FieldMapping fm in FieldMappings)
                                {
                                    bFieldMappingChanges = false;
                                    // A DESCRIPTION mapping is always pointed at BOOKNAME. The two
                                    // ZTCINFO targets are forced only when the root keys match.
                                    // For example, a MANUALWORKFLOW mapping on a book whose root
                                    // key differs is left unchanged.
                                    switch (fm.EntityProperty.ToUpper())
                                    {
                                        case "DESCRIPTION":
                                            if (string.Compare(fm.EntityProperty, "DESCRIPTION", true) == 0 &&
                                                string.Compare(fm.DornenoField, "BOOKNAME", true) != 0)
                                            {
                                                fm.DornenoField = "BOOKNAME";
                                                bFieldMappingChanges = true;
                                            }
                                            break;
                                        case "MANUALWORKFLOW":
                                            if (bMatchZtcRootBookKey && string.Compare(fm.DornenoField, "ZTCINFO\\MANUALWORKFLOW", true) != 0)
                                            {
                                                fm.DornenoField = "ZTCINFO\\MANUALWORKFLOW";
                                                bFieldMappingChanges = true;
                                            }
                                            break;
                                        case "HANDLERROLESPECIFIED":
                                            if (bMatchZtcRootBookKey && string.Compare(fm.DornenoField, "ZTCINFO\\HANDLERROLESPECIFIED", true) != 0)
                                            {
                                                fm.DornenoField = "ZTCINFO\\HANDLERROLESPECIFIED";
                                                bFieldMappingChanges = true;
                                            }
                                            break;
                                    }

                                    // Each changed mapping is saved on its own, and the cached
                                    // mapping list for this key is dropped so the next load reads
                                    // the new targets. This instance's list already holds the
                                    // changed objects.
                                    if (bFieldMappingChanges)
                                    {
                                        sCacheVarName = "FIELDMAPPING_" + EntityDefinitionKey;
                                        fm.Update();
                                        Application.Cache.InMemoryCache[sCacheVarName] = null;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        bResult = true; //Nothing to "update"
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return bResult;
        }

        /// <summary>
        /// Acts only for CASE definitions, compared ignoring case. It deletes every cache table row
        /// whose CACHE_VARIABLE starts with the fixed prefix shown. Insert, Update and Delete each
        /// call it after writing.
        /// </summary>
        private void InvalidateWfsLayers()
        {
            // For case entity definitions, clear the cached WFS layers.
            if (String.Compare(EntityTypeKey, "CASE", true) == 0)
            {
                Application.DataConn.SqlExec("DELETE FROM DECOSCACHE WHERE CACHE_VARIABLE LIKE 'BOOK-HDB|WFSF%'");
            }
        }

        public bool Delete(bool bKeepDornenoBook = false)
        {
            bool bResult = false;
            try
            {
                // With bKeepDornenoBook, the event and EDI subscriptions are kept. FromXML relies
                // on this when it replaces a definition in place.
                if (!bKeepDornenoBook)
                {
                    //Delete the EventSubscriptions first
                    Application.DataConn.SqlExec("DELETE FROM EVENTSUBSCRIPTION WHERE ENTITYDEFINITION_KEY = " + Application.DataConn.SqlEncode(EntityDefinitionKey));
                    // The global type variable for the book is dropped only when at least one
                    // subscription row was deleted.
                    if (Application.DataConn.SqlExec("DELETE FROM EDISUBSCRIPTION WHERE ENTITYDEFINITION_KEY = " + Application.DataConn.SqlEncode(EntityDefinitionKey)) > 0)
                    {
                        m_App.Config.DeleteGlobalVar("TYPEOF_" + DornenoGlobal.ConvertNullAndTrim(DornenoBookKey));
                    }
                }

                // Field mappings are deleted before the definition row, and ADMINCONTREL rows
                // keyed by this definition are removed as well. None of these results are checked,
                // so the method returns true once no exception occurs.
                Application.DataConn.SqlExec("DELETE FROM FIELDMAPPINGS WHERE ENTITYDEFINITION_KEY = " + Application.DataConn.SqlEncode(EntityDefinitionKey));
                Application.DataConn.SqlExec("DELETE FROM ENTITYDEFINITION WHERE ENTITYDEFINITION_KEY = " + Application.DataConn.SqlEncode(EntityDefinitionKey));
                Application.DataConn.SqlExec("DELETE FROM ADMINCONTREL WHERE REL_KEY = " + Application.DataConn.SqlEncode(EntityDefinitionKey));
                bResult = true;
                // InvalidateWfsLayers reads EntityTypeKey as held in memory. If that value were
                // empty, its lookup would no longer find the row just deleted.
                InvalidateWfsLayers();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return bResult;
        }

        /// <summary>
        /// Turns this instance into the copy. Key, book key and GaltaNia type are cleared, the mark
        /// gets a numbered suffix, and Insert(false) writes the row under a new UID. Each source
        /// mapping is then copied to the new key, stopping at the first failure.
        /// </summary>
        public bool Copy()
        {
            bool bResult = true;
            string sEntityDefinitionKey;
            try
            {
                sEntityDefinitionKey = EntityDefinitionKey;
                List<FieldMapping> lstFieldMappings = FieldMappings;
                // With an empty key, Insert allocates a fresh UID. The empty book key also keeps
                // the ITEM_KEY duplicate check from matching the source row's book.
                EntityDefinitionKey = string.Empty;
                DornenoBookKey = string.Empty;
                GaltaNiaType = string.Empty;
                string strArgument = Application.LoadString("ENTITYDEFINITION_COPY_TEXT");
                
                string sSql = "SELECT COUNT(MARK) FROM ENTITYDEFINITION WHERE ";
                sSql += Application.DataConn.UpperWhenNeeded("MARK") + " LIKE " + Application.DataConn.SqlEncode(MappingDefinitionID.ToUpper() + "-" + strArgument.ToUpper() + "%");
                sSql += " AND ";
                sSql += Application.DataConn.UpperWhenNeeded("ENTITYTYPE_KEY") + " = " + Application.DataConn.SqlEncode(EntityTypeKey.ToUpper());
                // The counter is one more than the number of marks, on any system, that start with
                // "<mark>-<text>" for this entity type, compared in upper case. For example, mark
                // "Main", text "Copy" and two earlier copies: pattern "MAIN-COPY%" counts 2, so
                // the new mark becomes "Main-Copy(3)".
                int iCount = Application.DataConn.SqlFirstNum(sSql, Db.Index.EntityDefinitionKey) + 1;
                


                MappingDefinitionID = MappingDefinitionID + "-" + strArgument + "(" + iCount.ToString() + ")";

                bResult = Insert(false);
                // This step uses the source definition's mappings, loaded before the key was
                // cleared.
                if (bResult && lstFieldMappings != null && lstFieldMappings.Count > 0)
                {
                    foreach (FieldMapping fm in lstFieldMappings)
                    {
                        try
                        {
                            // Each mapping copy is checked. A false result or an exception stops
                            // the loop, leaving the mappings copied so far in place.
                            bResult = fm.Copy(EntityDefinitionKey);
                            if (!bResult)
                                break;
                        }
                        catch (Exception ex)
                        {
                            System.Diagnostics.Trace.WriteLine(ex);
                            bResult = false;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return bResult;
        }

        /// <summary>
        /// Return entity definition keys and descriptions based upon collection type
        /// </summary>
        public DataTable GetEntityDefinitionsByItemType(string sItemType, string sSkipEntityType)
        {
            DataTable dt = null;
            try
            {
                // Filters on item type in upper case, with no system filter. An optional entity
                // type is excluded. The method returns null when the query fails or yields no
                // table.
                string sSql = "SELECT ENTITYDEFINITION_KEY,DESCRIPTION FROM ENTITYDEFINITION WHERE " + Application.DataConn.UpperWhenNeeded("ITEMTYPE_KEY") + " = " + Application.DataConn.SqlEncode(sItemType.ToUpper());
                if (sSkipEntityType.Length > 0)
                {
                    sSql += " AND " + Application.DataConn.UpperWhenNeeded("ENTITYTYPE_KEY") + " <> " + Application.DataConn.SqlEncode(sSkipEntityType.ToUpper());
                }
                DataSet ds = new DataSet();
                Application.DataConn.SqlQuery(sSql, ds, "ENTITYDEFINITION");
                if (ds != null && ds.Tables.Count > 0)
                {
                    dt = ds.Tables[0];
                }
            }

            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return dt;
        }

        /// <summary>
        /// Return entity definition keys and descriptions based upon collection type
        /// </summary>
        public DataTable GetEntityDefinitionsByItemType(string sItemType)
        {
            // Overload with no entity type excluded.
            return GetEntityDefinitionsByItemType(sItemType, string.Empty);
        }

        /// <summary>
        /// Retrieves task collection book key for entity definition
        /// </summary>
        public string GetItemKeyForTask(string sEntityDefinitionKey)
        {
            try
            {
                // Returns the raw ITEM_KEY of the given definition. For TASK definitions this
                // holds another definition key, as LoadEntityDefinition shows. An error gives an
                // empty string.
                string sSql = "SELECT ITEM_KEY FROM ENTITYDEFINITION WHERE ENTITYDEFINITION_KEY=" +
                    Application.DataConn.SqlEncode(sEntityDefinitionKey);
                return Application.DataConn.SqlFirstString(sSql, Db.Index.ItemKey);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns EntityDefinition Keys for a system
        /// </summary>
        public string GetCollectionsForCurrentSystem()
        {
            string sXML = string.Empty, sSQL = string.Empty;
            DataSet ds = new DataSet();
            try
            {
                // Selects exactly the columns that GetCollectionsXMLString and
                // CalculateSystemRightsByImpersonation read. The method returns an empty string
                // when there is no system key, no row or an error.
                sSQL = GetSQLToGetCollectionsForSystem("EN.ENTITYDEFINITION_KEY, EN.MARK, EN.DESCRIPTION, EN.ENTITYTYPE_KEY, EN.SYSTEM_RIGHTS, EN.SYSTEM_KEY", string.Empty);
                if (sSQL.Length > 0)
                {
                    Application.DataConn.SqlQuery(sSQL, ds, "ENTITYDEFINITION");
                }
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    sXML = GetCollectionsXMLString(ds.Tables[0].Rows);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sXML;
        }

        public string GetEntityType(string sBookKey, string sItemType)
        {
            string sEntityType = string.Empty;
            try
            {
                // Both the book key and the item type must be non-empty; otherwise the method
                // returns an empty string without querying. The system filter is added only when a
                // system key exists.
                if (sBookKey.Length > 0 && sItemType.Length > 0)
                {
                    System.Text.StringBuilder sbSQL = new System.Text.StringBuilder();
                    sbSQL.Append("SELECT ENTITYTYPE_KEY FROM ENTITYDEFINITION WHERE ITEM_KEY=" +
                        Application.DataConn.SqlEncode(sBookKey) + " AND " +
                        Application.DataConn.UpperWhenNeeded("ITEMTYPE_KEY") + " = " + Application.DataConn.SqlEncode(sItemType.ToUpper()));
                    if (!string.IsNullOrEmpty(this.ConnectSystem.SystemKey))
                    {
                        sbSQL.Append(" AND SYSTEM_KEY = " + Application.DataConn.SqlEncode(this.ConnectSystem.SystemKey));
                    }
                    sEntityType = Application.DataConn.SqlFirstString(sbSQL.ToString(), Db.Index.ItemKey);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return sEntityType;
        }

        public DataTable GetEntityDefinitions()
        {
            DataSet ds = null;
            string sSql = string.Empty;
            try
            {
                ds = new DataSet();
                // Lists definitions across all systems, excluding the FILE and MAILINGCODE entity
                // types, sorted by description.
                sSql = "SELECT ED.ENTITYDEFINITION_KEY, ED.DESCRIPTION, ED.ITEMTYPE_KEY, ED.ENTITYTYPE_KEY FROM ENTITYDEFINITION ED " +
                        "WHERE ED.ENTITYTYPE_KEY NOT IN ('FILE','MAILINGCODE') ORDER BY ED.DESCRIPTION ASC";
                Application.DataConn.SqlQuery(sSql, ds, "EntityDefinition", Db.Index.Description);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            // Returns null when the query produced no tables.
            return (ds == null || ds.Tables.Count == 0 ? null : ds.Tables[0]);
        }

        public string GetEntityDefinitionKey(string sBookKey)
        {
            string sResult = string.Empty;
            try
            {
                string sEntityType = string.Empty;
                IGaltaNiaContainer oContainer = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBookKey, Application, "CONTAINER") as IGaltaNiaContainer;
                // An exclusive document book is redirected to its exclusive root folder, and the
                // search is then limited to CASEDOCUMENT definitions.
                if (oContainer != null && oContainer.IsExclusiveDocumentBook)
                {
                    sBookKey = oContainer.ExclusiveRootFolderBookKey;
                    sEntityType = "CASEDOCUMENT";
                }
                
                string sSql = "SELECT ENTITYDEFINITION_KEY FROM ENTITYDEFINITION WHERE ITEM_KEY=" + Application.DataConn.SqlEncode(sBookKey);
                if (!string.IsNullOrEmpty(this.ConnectSystem.SystemKey))
                {
                    sSql = sSql + " AND SYSTEM_KEY = " + Application.DataConn.SqlEncode(this.ConnectSystem.SystemKey);
                }

                if (!string.IsNullOrEmpty(sEntityType))
                {
                    sSql = sSql + " AND " + Application.DataConn.UpperWhenNeeded("ENTITYTYPE_KEY") + " = " + Application.DataConn.SqlEncode(sEntityType.ToUpper());
                }
                sResult = Application.DataConn.SqlFirstString(sSql, Db.Index.ItemKey);

                // On a miss for a hierarchical book that is not its own root, the query is retried
                // with the root book key put in place of the book key by text replacement.
                if (string.IsNullOrEmpty(sResult) && oContainer != null && oContainer.IsHierarchicalBook && !string.IsNullOrEmpty(sBookKey) &&
                    string.Compare(sBookKey, oContainer.HierarchicalRootBookKey, true) != 0)
                {
                    sSql = sSql.Replace(sBookKey, oContainer.HierarchicalRootBookKey);
                    sResult = Application.DataConn.SqlFirstString(sSql, Db.Index.ItemKey);
                }

            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return sResult;
        }

        public DataTable GetEntityDefinitionsForSystem(string sSystemKey)
        {
            DataTable dt = null;
            try
            {
                // No filter except the system key. The method returns null when no table comes
                // back.
                string sSql = "SELECT ENTITYDEFINITION_KEY FROM ENTITYDEFINITION WHERE SYSTEM_KEY = " + Application.DataConn.SqlEncode(sSystemKey);
                DataSet ds = new DataSet();
                Application.DataConn.SqlQuery(sSql, ds, "ENTITYDEFINITION");
                if (ds != null && ds.Tables.Count > 0)
                {
                    dt = ds.Tables[0];
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return dt;
        }

        /// <summary>
        /// Writes the properties as attributes, using the names FromXML reads, and imports each
        /// field mapping's own XML under FieldMappings. Description, mark and system key pass
        /// through XmlEncode. The element belongs to a new XmlDocument and is not attached to it,
        /// so callers must import it into their own document. Any exception gives null.
        /// </summary>
        public XmlElement ToXML()
        {
            try
            {
                XmlDocument xml = new XmlDocument();
                XmlElement entityDefinition = xml.CreateElement("EntityDefinition");

                entityDefinition.SetAttribute("EntityDefinitionKey", EntityDefinitionKey);
                entityDefinition.SetAttribute("Description", DornenoGlobal.XmlEncode(Description));
                entityDefinition.SetAttribute("DornenoBookKey", DornenoBookKey);
                entityDefinition.SetAttribute("GaltaNiaType", GaltaNiaType);
                entityDefinition.SetAttribute("MappingDefinition", DornenoGlobal.XmlEncode(MappingDefinitionID));
                entityDefinition.SetAttribute("SystemKey", DornenoGlobal.XmlEncode(ConnectSystem.SystemKey));
                entityDefinition.SetAttribute("IdentifierField", IdentifierField);
                entityDefinition.SetAttribute("EntityTypeKey", EntityTypeKey);
                entityDefinition.SetAttribute("Rights", Rights);
                entityDefinition.SetAttribute("ExternalIdType", ExternalIdType);

                XmlElement fieldMappings = xml.CreateElement("FieldMappings");

                foreach (FieldMapping fm in FieldMappings)
                {
                    XmlElement fieldMapping = fm.ToXML();
                    fieldMappings.AppendChild(xml.ImportNode(fieldMapping, true));
                }

                entityDefinition.AppendChild(fieldMappings);

                return entityDefinition;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;
        }

        public void FromXML(XmlNode xn)
        {
            try
            {
                // Every attribute must be present. A missing one makes the indexer return null,
                // and the whole import stops in the catch block.
                EntityDefinitionKey = DornenoGlobal.ConvertNullAndTrim(DornenoGlobal.XmlDecode(xn.Attributes["EntityDefinitionKey"].Value));
                EntityTypeKey = DornenoGlobal.ConvertNullAndTrim(xn.Attributes["EntityTypeKey"].Value);
                Description = DornenoGlobal.ConvertNullAndTrim(DornenoGlobal.XmlDecode(xn.Attributes["Description"].Value));
                MappingDefinitionID = DornenoGlobal.ConvertNullAndTrim(DornenoGlobal.XmlDecode(xn.Attributes["MappingDefinition"].Value));
                GaltaNiaType = DornenoGlobal.ConvertNullAndTrim(xn.Attributes["GaltaNiaType"].Value);
                DornenoBookKey = DornenoGlobal.ConvertNullAndTrim(xn.Attributes["DornenoBookKey"].Value);
                IdentifierField = DornenoGlobal.ConvertNullAndTrim(xn.Attributes["IdentifierField"].Value);

                // A book key whose container no longer exists is dropped. For an existing
                // container, the item type is replaced by the container's ItemType2 when they
                // differ.
                if (DornenoBookKey.Length > 0)
                {
                    IGaltaNiaContainer oContainer = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(DornenoBookKey, Application, "CONTAINER") as IGaltaNiaContainer;
                    if (oContainer != null)
                    {
                        if (!oContainer.Exists)
                        {
                            DornenoBookKey = string.Empty;
                        }
                        else if (String.Compare(GaltaNiaType, oContainer.ItemType2, true) != 0)
                        {
                            GaltaNiaType = oContainer.ItemType2;
                        }
                    }
                }

                Rights = DornenoGlobal.ConvertNullAndTrim(xn.Attributes["Rights"].Value);
                ExternalIdType = DornenoGlobal.ConvertNullAndTrim(xn.Attributes["ExternalIdType"].Value);

                string sSql = "SELECT COUNT(ENTITYDEFINITION_KEY) FROM ENTITYDEFINITION WHERE ENTITYDEFINITION_KEY = " + Application.DataConn.SqlEncode(EntityDefinitionKey);

                // When the key already exists, the stored ITEM_KEY wins over the imported one and
                // the definition is validated. Its row and mappings are then deleted with the
                // subscriptions kept, and the definition is inserted again below.
                if (Application.DataConn.SqlFirstNum(sSql) > 0)
                {
                    string sItemKey = Application.DataConn.SqlFirstString("SELECT ITEM_KEY FROM ENTITYDEFINITION WHERE ENTITYDEFINITION_KEY=" +
                    Application.DataConn.SqlEncode(EntityDefinitionKey));
                    if (!string.IsNullOrEmpty(sItemKey))
                    {
                        DornenoBookKey = sItemKey;
                    }
                    if (!ValidateEntityDefinition())
                    {
                        return;
                    }
                    Delete(true);
                }

                // Insert keeps the imported key because the field is non-empty. Mappings are not
                // generated here, because they come from the XML instead.
                if (!Insert(false))
                {
                    return;
                }

                // Mappings are read from the children of the first child node. ToXML writes
                // FieldMappings as the only child, and each mapping reads its own node in
                // FieldMapping.FromXML.
                foreach (XmlNode xnFM in xn.ChildNodes[0].ChildNodes)
                {
                    FieldMapping fm = new FieldMapping(Application);
                    fm.EntityDefinitionKey = EntityDefinitionKey;
                    fm.FromXML(xnFM);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        public FieldMapping FindFieldMapping(string sName, bool bDornenoField)
        {
            FieldMapping oFieldMapping = null;
            try
            {
                // Matches by Dorneno field or by entity property, depending on bDornenoField, and
                // ignores case. The first match wins.
                oFieldMapping = FieldMappings.Find(delegate(FieldMapping oFM)
                {
                    bool bFoundMatch = false;
                    if (oFM != null)
                    {
                        bFoundMatch = String.Compare(bDornenoField ? oFM.DornenoField : oFM.EntityProperty, sName, true) == 0;
                    }
                    return bFoundMatch;
                });

                // SAV-487: Exclude the description field mapping from EDIs of metadata books, if not stored in book_memoline
                bool bIsMetadataDescription = (oFieldMapping != null && String.Compare(oFieldMapping.DornenoField, "BOOKNAME", true) == 0 && MetaDataBook);

                // A hit is discarded unless its Dorneno field is an item field, MEMO, or BOOKNAME
                // on a metadata book. For example, a BOOKNAME mapping survives only when BOOKNAME
                // is an item field or MetaDataBook is true.
                if (oFieldMapping != null && !Application.Item.IsItemField(oFieldMapping.DornenoField)
                    && String.Compare(oFieldMapping.DornenoField, "MEMO", true) != 0
                    && !bIsMetadataDescription)
                    oFieldMapping = null;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return oFieldMapping;
        }

        public DataTable GetCollectionIdentifiers(string sEntityType)
        {
            DataTable dt = null;
            string sSql = string.Empty;
            DataSet ds = new DataSet();
            try
            {
                // Returns the system's definitions, optionally limited to one entity type. With no
                // system key no SQL is built, the DataSet stays empty and the method returns null.
                sSql = GetSQLToGetCollectionsForSystem("EN.MARK, EN.DESCRIPTION", sEntityType);
                if (sSql.Length > 0)
                {
                    Application.DataConn.SqlQuery(sSql, ds, "ENTITYDEFINITION");
                }
                if (ds != null && ds.Tables.Count > 0)
                {
                    dt = ds.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return dt;
        }

        public DataTable GetEntityDefinitionsByEntityTypeForSystem(string sSystemKey, string sEntityType)
        {
            DataTable dt = null;
            try
            {
                // The entity type is compared in upper case. The method returns null when the
                // query yields no table.
                string sSql = "SELECT ENTITYDEFINITION_KEY,DESCRIPTION,ITEM_KEY FROM ENTITYDEFINITION WHERE SYSTEM_KEY = " + Application.DataConn.SqlEncode(sSystemKey);
                sSql += " AND " + Application.DataConn.UpperWhenNeeded("ENTITYTYPE_KEY") + " = " + Application.DataConn.SqlEncode(sEntityType.ToUpper());
                DataSet ds = new DataSet();
                Application.DataConn.SqlQuery(sSql, ds, "ENTITYDEFINITION");
                if (ds != null && ds.Tables.Count > 0)
                {
                    dt = ds.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return dt;
        }

        public DataTable GetAllEntityDefinitionsForTask()
        {
            DataTable oResult = null;
            try
            {
                string sEntityDefinitionKeys = string.Empty;
                string sItemKeys = string.Empty;
                string sSql = string.Empty;

                // ITEM_KEY on TASK rows holds other definition keys, so these are collected to
                // fetch the referenced definitions. If none are found, the query is not run.
                sSql = "SELECT ITEM_KEY,ENTITYDEFINITION_KEY FROM ENTITYDEFINITION WHERE ENTITYDEFINITION_KEY IN ({0})";

                DataTable dt = GetEntityDefinitionsByEntityTypeForSystem(this.ConnectSystem.SystemKey, "TASK");
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        sItemKeys = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
                        if (sItemKeys.Length > 0)
                        {
                            // Each ITEM_KEY is SQL-encoded before it joins the comma-separated
                            // list, so the list can be placed straight into IN (...).
                            DornenoGlobal.AddStringToList(ref sEntityDefinitionKeys, m_App.DataConn.SqlEncode(sItemKeys), ",");
                        }
                    }

                    if (sEntityDefinitionKeys.Length > 0)
                    {
                        sSql = string.Format(sSql, sEntityDefinitionKeys);

                        DataSet ds = new DataSet();
                        m_App.DataConn.SqlQuery(sSql, ds, "ENTITYDEFINITION");
                        if (ds != null && ds.Tables.Count > 0)
                        {
                            oResult = ds.Tables[0];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return oResult;
        }


        /// <summary>
        /// Retrieves collectionidentifier based on itemkey and entitytype
        /// </summary>
        /// <returns>CollectionIdentifier(MARK field in ENTITYDEFINITION table</returns>
        public string GetCollectionIdentifier(string sBookKey, string sEntityType)
        {
            string sResult = string.Empty, sSql = string.Empty;
            string[] arBookKeys;
            string sBookKeyPath = string.Empty;
            try
            {

                // Exact match on book key and entity type, with no upper-casing, plus the system
                // key when there is one.
                sSql = "SELECT MARK FROM ENTITYDEFINITION WHERE ITEM_KEY=" + Application.DataConn.SqlEncode(sBookKey);
                sSql = sSql + " AND ENTITYTYPE_KEY=" + Application.DataConn.SqlEncode(sEntityType);
                if (!string.IsNullOrEmpty(this.ConnectSystem.SystemKey))
                {
                    sSql = sSql + " AND SYSTEM_KEY = " + Application.DataConn.SqlEncode(this.ConnectSystem.SystemKey);
                }
                sResult = Application.DataConn.SqlFirstString(sSql, Db.Index.ItemKey);

                if (string.IsNullOrEmpty(sResult))
                {
                    IGaltaNiaContainer oContainer = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBookKey, Application, "CONTAINER") as IGaltaNiaContainer;
                    // On a miss for a multi-level book, the ancestors listed in the container's
                    // DEPARTMENT column, separated by '|', are tried one by one.
                    if (oContainer != null && (oContainer.CheckBookProperty(App.BookProperty.MultiLevel)))
                    {
                        sBookKeyPath = DornenoGlobal.ConvertNullAndTrim(oContainer.ItemDataRow["DEPARTMENT"]);
                        // Get the parent nodes
                        arBookKeys = sBookKeyPath.Split(new char[] { Convert.ToChar("|") });

                        sBookKeyPath = sBookKey;
                        // Walks from the last entry back to the first, replacing the previously
                        // tried key in the SQL text each time. For example, DEPARTMENT "A|B|C"
                        // tries C, then B, then A, and stops at the first non-empty result.
                        for (int i = arBookKeys.Length - 1; i >= 0; i--)
                        {
                            sSql = sSql.Replace(sBookKeyPath, arBookKeys[i]);
                            sBookKeyPath = arBookKeys[i];
                            sResult = Application.DataConn.SqlFirstString(sSql, Db.Index.ItemKey);
                            if (!string.IsNullOrEmpty(sResult))
                            {
                                break;
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sResult;
        }

        /// <summary>
        /// Clones the EntityDefition Object
        /// </summary>
        /// <param name="aNew"></param>
        public EntityDefinition Clone(App aNew)
        {
            // Shallow copy: the strings, the field mapping list and the connect system object are
            // shared with the original. The rights object is reset so that UserRights builds it
            // again for the new App.
            EntityDefinition oClone = (EntityDefinition)this.MemberwiseClone();
            oClone.m_DornenoRights = null;
            oClone.m_App = aNew;
            return oClone;
        }

        #endregion

        #region PrivateMembers

        private string m_sDescription = string.Empty;
        private string m_sDornenoBookKey = string.Empty;
        private string m_sGaltaNiaType = string.Empty;
        private string m_sMappingDefinitionID = string.Empty;
        private string m_sIdentifierField = string.Empty;
        private string m_sEntityTypeKey = string.Empty;
        private string m_sEntityDefinitionKey = string.Empty;


        // Not persisted properties
        private App m_App;
        /// <summary>
        /// Cached result of DefaultEntityDefinitionKey for this instance.
        /// </summary>
        private string m_sDefaultEntityDefinitionKey = string.Empty;
        private string m_sPrevIdentifierField = string.Empty;
        private bool m_bFixed;
        /// <summary>
        /// Bits read by the May* properties. Set by LoadEntityDefinition or by the Rights setter.
        /// </summary>
        private int m_iRightsResult;
        private string m_sRights = string.Empty;
        private DornenoRights m_DornenoRights;
        private string m_sExternalIdType = string.Empty;
        private ConnectSystem m_oConnectSystem;
        /// <summary>
        /// SYSTEM_KEY of the loaded row. It is compared with the connect system's key to decide
        /// sharing and rights.
        /// </summary>
        private string m_sOriginalSystemKey = string.Empty;
        /// <summary>
        /// Nullable so that "not yet computed" differs from false. MetaDataBook fills it once and
        /// keeps the value.
        /// </summary>
        private bool? m_bMetaDataBook;
        /// <summary>
        /// Written by SharedEDI and by the five-argument constructor before loading. In SharedEDI,
        /// a cached "0" leaves it unchanged.
        /// </summary>
        private bool m_bSharedEDI;
        #endregion PrivateMembers

    }
}
