/*
 * Loads, saves and deletes one row of the EDISUBSCRIPTION table, together with its companion
 * EDISUBSCRIPTIONREL row and, when the configuration reports that the ENTITY_SHARES table exists,
 * its shared system keys. Constructing with a key first resolves or generates the rel key and then
 * loads the fields, so Insert, Update and Delete act on that loaded state. Shared system keys are
 * held as a pipe-delimited string in the application's in-memory cache under a per-subscription
 * name, and inserts made through Insert or Update clear and reload that entry. Update also keeps a
 * global configuration variable named after the entity definition's book key in step with the row.
 * Lookup helpers find subscriptions by entity definition or book key and list distinct endpoint
 * assemblies, URLs and class names. Errors are written to Trace and not rethrown, so callers see
 * false, null or empty results instead of exceptions.
 */
using System;
using System.Diagnostics;
using System.Data;


namespace VelviVia.EDI.Subscription
{
    /// <summary>
    /// Holds one subscription's column values in memory. EDISubscriptionKey and
    /// EDISubscriptionRelKey have no setters, so only the constructor decides which rows this
    /// instance reads and writes.
    /// </summary>
    public class EDISubscription
    {
        private Dorneno.DornenoApp.App m_oApp;
        /// <summary>
        /// Creates an unloaded instance. With an empty key the other constructor skips both
        /// lookups, so every field stays empty, the rel key included.
        /// </summary>
        public EDISubscription(Dorneno.DornenoApp.App oApp)
            : this(oApp, string.Empty)
        {
        }

        private string m_sEDISubscriptionKey = string.Empty;
        private string m_sEntityDefinitionKey = string.Empty;
        private string m_sModuleCode = string.Empty;
        private string m_sEndpointURL = string.Empty;
        private string m_sEndpointAssembly = string.Empty;
        private string m_sDescription = string.Empty;
        private string m_sClassName = string.Empty;
        /// <summary>
        /// Name of the global configuration variable for this subscription, always "TYPEOF_"
        /// followed by the entity definition's book key, as set by InitEDISubscription and Update.
        /// </summary>
        private string m_sSessionVariable = string.Empty;
        private string m_sRelatedEntityDefinitionKey = string.Empty;
        /// <summary>
        /// Key of the EDISUBSCRIPTIONREL row. It comes from the database when that row exists, and
        /// otherwise from a newly generated UID that Insert then writes.
        /// </summary>
        private string m_sEDISubscriptionRelKey = string.Empty;
        /// <summary>
        /// Pipe-delimited system keys, in the same format as the cached value that
        /// SetSharedSystemKeys builds.
        /// </summary>
        private string m_SharedSystemKeys = string.Empty;

        public EDISubscription(Dorneno.DornenoApp.App oApp, string sEDISubscriptionKey)
        {
            m_oApp = oApp;
            if (!string.IsNullOrEmpty(sEDISubscriptionKey))
            {
                m_sEDISubscriptionKey = sEDISubscriptionKey;
                // Must run before InitEDISubscription, because SetRelatedEntityDefinitionKey
                // selects by EDISubscriptionRelKey and would otherwise search with an empty key.
                SetEDISubscriptionRelKey();
                InitEDISubscription();
            }
        }

        private Dorneno.DornenoApp.App Application
        {
            get
            {
                return m_oApp;
            }
        }

        private string SessionVariable
        {
            get { return m_sSessionVariable; }
            set { m_sSessionVariable = value; }
        }

        public string ClassName
        {
            get { return m_sClassName; }
            set { m_sClassName = value; }
        }

        public string EDISubscriptionKey
        {
            get { return m_sEDISubscriptionKey; }
        }

        public string EntityDefinitionKey
        {
            get { return m_sEntityDefinitionKey; }
            set { m_sEntityDefinitionKey = value; }
        }

        public string EndpointURL
        {
            get { return m_sEndpointURL; }
            set { m_sEndpointURL = value; }
        }

        public string EndpointAssembly
        {
            get { return m_sEndpointAssembly; }
            set { m_sEndpointAssembly = value; }
        }

        public string Description
        {
            get { return m_sDescription; }
            set { m_sDescription = value; }
        }

        public string RelatedEntityDefinitionKey
        {
            get { return m_sRelatedEntityDefinitionKey; }
            set { m_sRelatedEntityDefinitionKey = value; }
        }

        public string EDISubscriptionRelKey
        {
            get { return m_sEDISubscriptionRelKey; }
        }

        public string SharedSystemKeys
        {
            get { return m_SharedSystemKeys; }
            set { m_SharedSystemKeys = value; }
        }

        /// <summary>
        /// Reads the subscription row and copies its trimmed columns into the fields. If no row
        /// matches, the fields keep their previous values. Any exception is traced, which can leave
        /// the object partly loaded.
        /// </summary>
        public void InitEDISubscription()
        {
            try
            {
                string sQueryString = "SELECT ENTITYDEFINITION_KEY, ASSEMBLY, URL, DESCRIPTION, CLASSNAME FROM EDISUBSCRIPTION WHERE EDISUBSCRIPTION_KEY = " + Application.DataConn.SqlEncode(EDISubscriptionKey);
                System.Data.DataRow oRow = Application.DataConn.SqlFirstRow(sQueryString);
                if (oRow != null)
                {
                    EntityDefinitionKey = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(oRow["ENTITYDEFINITION_KEY"]);
                    EndpointAssembly = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(oRow["ASSEMBLY"]);
                    EndpointURL = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(oRow["URL"]);
                    m_sClassName = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(oRow["CLASSNAME"]);
                    Description = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(oRow["DESCRIPTION"]);
                    SetRelatedEntityDefinitionKey();
                    // Shared keys are loaded only when that table exists. Otherwise
                    // SharedSystemKeys keeps its prior value.
                    if (m_oApp.Config.EntitySharesTableExists)
                    {
                        SetSharedSystemKeys();
                    }
                }
                // Runs even when no row was found, so the book key is resolved from whatever
                // EntityDefinitionKey currently holds. An empty book key gives a session variable
                // of just "TYPEOF_", which Update then treats as having no variable to delete.
                VelviVia.Mapping.EntityDefinition ed = new VelviVia.Mapping.EntityDefinition(m_oApp, EntityDefinitionKey, false);
                SessionVariable = "TYPEOF_" + Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(ed.DornenoBookKey);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Returns true only when both the subscription row and its rel row were inserted. The
        /// shared-key inserts do not affect the result.
        /// </summary>
        public bool Insert()
        {
            bool bInserted = false;
            try
            {
                // Only the key and description are written here. The entity definition, assembly,
                // URL and class name columns are set by a later Update.
                string sQueryString = "INSERT INTO EDISUBSCRIPTION(EDISUBSCRIPTION_KEY, DESCRIPTION) VALUES (" + Application.DataConn.SqlEncode(EDISubscriptionKey) + ", " + Application.DataConn.SqlEncode(Description) + ")";
                bInserted = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToBool(Application.DataConn.SqlExec(sQueryString));
                if (bInserted)
                {
                    // Overwrites the first result, so a failed rel insert reports false even
                    // though the subscription row already exists.
                    bInserted = InsertRelatedEntityDefinition();
                    if (m_oApp.Config.EntitySharesTableExists)
                    {
                        InsertSharedSystemKeys(SharedSystemKeys);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bInserted;
        }

        /// <summary>
        /// Saves the current field values, but only when no other subscription already uses the
        /// same book key. It returns false when that check fails or when either UPDATE reports
        /// failure.
        /// </summary>
        public bool Update()
        {
            bool bUpdated = false;
            try
            {
                // Loads the entity definition being assigned, only to obtain its book key for the
                // uniqueness check and the session variable name.
                VelviVia.Mapping.EntityDefinition oEdCurrent = new VelviVia.Mapping.EntityDefinition(m_oApp, EntityDefinitionKey, false, true);
                string sEntityDefKey = GetEDISubscriptionKey(oEdCurrent.DornenoBookKey, true);
                // The comparison ignores case. If the book key belongs to subscription "X" and
                // this object is "x", the update proceeds. If it belongs to a different
                // subscription, nothing is written.
                if (sEntityDefKey.Length == 0 || string.Compare(sEntityDefKey, m_sEDISubscriptionKey, true) == 0)
                {
                    string sQueryString = "UPDATE EDISUBSCRIPTION SET ENTITYDEFINITION_KEY = " + Application.DataConn.SqlEncode(EntityDefinitionKey) + ", ASSEMBLY = " + Application.DataConn.SqlEncode(EndpointAssembly.Trim()) + ", DESCRIPTION = " + Application.DataConn.SqlEncode(Description) + ", URL = " + Application.DataConn.SqlEncode(EndpointURL.Trim()) + ", CLASSNAME = " + Application.DataConn.SqlEncode(ClassName) + " WHERE EDISUBSCRIPTION_KEY = " + Application.DataConn.SqlEncode(EDISubscriptionKey);
                    bUpdated = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToBool(Application.DataConn.SqlExec(sQueryString));
                    if (bUpdated)
                    {
                        bUpdated = UpdateRelatedEntityDefinition();
                        // Example: when the loaded SessionVariable is "TYPEOF_A" and the new book
                        // key is "B", the code deletes "TYPEOF_A", writes "TYPEOF_B" and remembers
                        // it. When the name is unchanged, nothing is touched.
                        string sSessionVariable = "TYPEOF_" + oEdCurrent.DornenoBookKey;
                        if (string.Compare(SessionVariable, sSessionVariable, true) != 0)
                        {
                            // A bare "TYPEOF_" means no book key was known when the object loaded,
                            // so there is no old variable to remove.
                            if (string.Compare(SessionVariable, "TYPEOF_", true) != 0)
                            {
                                m_oApp.Config.DeleteGlobalVar(SessionVariable);
                            }
                            // The write is forced by temporarily setting
                            // AlwaysWriteGlobalConfigVar, then the caller's setting is restored.
                            // An exception in SetGlobalConfigVar would skip the restore.
                            bool bAlwaysWriteGlobalConfigVariable = m_oApp.Config.AlwaysWriteGlobalConfigVar;
                            m_oApp.Config.AlwaysWriteGlobalConfigVar = true;
                            m_oApp.Config.SetGlobalConfigVar(sSessionVariable, "VelviVia.EDI|VelviVia.EDI.ExternalDataIntegration");
                            m_oApp.Config.AlwaysWriteGlobalConfigVar = bAlwaysWriteGlobalConfigVariable;
                            SessionVariable = sSessionVariable;
                        }
                    }
                    // Runs whenever the uniqueness check passed, even if the UPDATE statements
                    // reported failure.
                    if (m_oApp.Config.EntitySharesTableExists)
                    {
                        UpdateSharedSystemKeys(SharedSystemKeys);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bUpdated;
        }

        /// <summary>
        /// Related cleanup runs only after the subscription row is deleted. The return value
        /// reflects that first DELETE only.
        /// </summary>
        public bool Delete()
        {
            bool bDeleted = false;
            try
            {
                string sQueryString = "DELETE FROM EDISUBSCRIPTION WHERE EDISUBSCRIPTION_KEY = " + Application.DataConn.SqlEncode(EDISubscriptionKey);
                bDeleted = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToBool(Application.DataConn.SqlExec(sQueryString));
                if (bDeleted)
                {
                    m_oApp.Config.DeleteGlobalVar(SessionVariable);
                    DeleteRelatedEntityDefinition();
                    if (m_oApp.Config.EntitySharesTableExists)
                    {
                        // Called with an empty string, it removes every ENTITY_SHARES row for this
                        // subscription.
                        DeleteSharedSystemKeys(string.Empty);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bDeleted;
        }

        /// <summary>
        /// Matches the given key against ENTITYDEFINITION_KEY directly, with no join. It returns an
        /// empty string when nothing matches or an error occurs.
        /// </summary>
        public string GetEDISubscriptionKey(string sEntityDefinitionKey)
        {
            string sEDISubscriptionKey = string.Empty;
            try
            {
                sEDISubscriptionKey = GetEDISubscriptionKey(sEntityDefinitionKey, false);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sEDISubscriptionKey;
        }

        /// <summary>
        /// When bIsBookKey is true, the key is compared with ENTITYDEFINITION.ITEM_KEY through a
        /// join. Otherwise it is compared with the subscription's own ENTITYDEFINITION_KEY column.
        /// </summary>
        public string GetEDISubscriptionKey(string sKey, bool bIsBookKey)
        {
            string sEDISubscriptionKey = string.Empty;
            try
            {
                string sQueryString = "SELECT ES.EDISUBSCRIPTION_KEY FROM EDISUBSCRIPTION ES";
                if (bIsBookKey)
                {
                    sQueryString = sQueryString + ", ENTITYDEFINITION ED WHERE ES.ENTITYDEFINITION_KEY = ED.ENTITYDEFINITION_KEY AND ED.ITEM_KEY = " + Application.DataConn.SqlEncode(sKey);
                }
                else
                {
                    sQueryString = sQueryString + " WHERE ES.ENTITYDEFINITION_KEY = " + Application.DataConn.SqlEncode(sKey);
                }
                // Only the first value is returned. If several subscriptions match, the rest are
                // ignored.
                sEDISubscriptionKey = Application.DataConn.SqlFirstString(sQueryString);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sEDISubscriptionKey;
        }

        /// <summary>
        /// Returns the first table of the query result, holding one EDISUBSCRIPTION_KEY column, or
        /// null when the query fails or yields no table.
        /// </summary>
        public System.Data.DataTable GetEDISubscriptions(string sEntityDefinition)
        {
            string sQueryString = string.Empty;
            System.Data.DataTable oEDISubscriptionKeys = null;
            try
            {
                sQueryString = "SELECT EDISUBSCRIPTION_KEY FROM EDISUBSCRIPTION WHERE ENTITYDEFINITION_KEY = " + Application.DataConn.SqlEncode(sEntityDefinition);
                DataSet oDataSet = new DataSet("EDISUB");
                Application.DataConn.SqlQuery(sQueryString, oDataSet, "EDISUB", Dorneno.DornenoApp.Db.Index.ENTITYDEFINITION_INDEX);
                if (oDataSet != null && oDataSet.Tables.Count > 0)
                {
                    oEDISubscriptionKeys = oDataSet.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return oEDISubscriptionKeys;
        }

        /// <summary>
        /// These overloads pass an empty filter or assembly name, which GetEndpoints treats as no
        /// restriction.
        /// </summary>
        public string[] GetEndPointAssemblies()
        {
            return GetEndPointAssemblies(string.Empty);
        }

        public string[] GetEndPointAssemblies(string sFilterText)
        {
            return GetEndpoints(sFilterText, "ASSEMBLY", string.Empty);
        }

        public string[] GetEndPointURLs()
        {
            return GetEndPointURLs(string.Empty);
        }

        public string[] GetEndPointURLs(string sFilterText)
        {
            return GetEndpoints(sFilterText, "URL", string.Empty);
        }

        public string[] GetEndPointClasses(string sAssemblyName)
        {
            return GetEndPointClasses(string.Empty, sAssemblyName);
        }

        public string[] GetEndPointClasses(string sFilterText, string sAssemblyName)
        {
            return GetEndpoints(sFilterText, "CLASSNAME", sAssemblyName);
        }

        /// <summary>
        /// Returns the distinct non-empty-filtered values of one column, or null, never an empty
        /// array, when the column name is empty, nothing matches or an error occurs.
        /// </summary>
        private string[] GetEndpoints(string sFilterText, string sEndpoint, string sAssemblyName)
        {
            string[] sEndpoints = null;
            try
            {
                if (sEndpoint.Length > 0)
                {
                    DataSet oDS = new DataSet();
                    // The WHERE clause is always completed below: the optional assembly test ends
                    // in " AND ", and either the LIKE test or the IS NOT NULL test follows it.
                    string sQueryString = "SELECT DISTINCT(" + sEndpoint + ") FROM EDISUBSCRIPTION WHERE ";
                    // The assembly restriction applies only to class-name lookups. Its value is
                    // upper-cased and the column is wrapped by UpperWhenNeeded, so callers may
                    // pass any case.
                    if ((string.Compare(sEndpoint, "CLASSNAME", true) == 0) && sAssemblyName.Length > 0)
                    {
                        sQueryString = sQueryString + Application.DataConn.UpperWhenNeeded("ASSEMBLY") + " = " + Application.DataConn.SqlEncode(sAssemblyName.ToUpper()) + " AND ";
                    }
                    if (sFilterText.Length > 0)
                    {
                        // Example: a filter of "ord" becomes the pattern "%ORD%" compared against
                        // the wrapped column, so it matches the text anywhere in the value.
                        sQueryString = sQueryString + Application.DataConn.UpperWhenNeeded(sEndpoint) + " LIKE " + Application.DataConn.SqlEncode("%" + sFilterText.ToUpper() + "%");
                    }
                    else
                    {
                        sQueryString = sQueryString + sEndpoint + " IS NOT NULL";
                    }
                    // Columns other than the three known ones keep this default index value,
                    // because the switch assigns nothing for them.
                    Dorneno.DornenoApp.Db.Index eDbIndex = new Dorneno.DornenoApp.Db.Index();
                    switch (sEndpoint.ToUpper())
                    {
                        case "ASSEMBLY":
                        case "CLASSNAME":
                            eDbIndex = Dorneno.DornenoApp.Db.Index.EDISUB_IDX_ENDPOINT_ASSEMBLY;
                            break;
                        case "URL":
                            eDbIndex = Dorneno.DornenoApp.Db.Index.EDISUB_IDX_ENDPOINT_URL;
                            break;
                    }
                    Application.DataConn.SqlQuery(sQueryString, oDS, sEndpoint, eDbIndex);
                    if (oDS != null && oDS.Tables.Count > 0 && oDS.Tables[0].Rows.Count > 0)
                    {
                        sEndpoints = new string[oDS.Tables[0].Rows.Count];
                        for (int iCount = 0; iCount < oDS.Tables[0].Rows.Count; iCount++)
                        {
                            // The result column is read by the same name as the endpoint argument.
                            // Each value is trimmed, and null becomes empty.
                            sEndpoints[iCount] = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(oDS.Tables[0].Rows[iCount][sEndpoint]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sEndpoints;
        }

        /// <summary>
        /// Fills RelatedEntityDefinitionKey from the rel row. When no row exists, the current value
        /// is left unchanged.
        /// </summary>
        private void SetRelatedEntityDefinitionKey()
        {
            try
            {
                string sQueryString = "SELECT ENTITYDEFINITION_KEY FROM EDISUBSCRIPTIONREL WHERE EDISUBSCRIPTIONREL_KEY = " + Application.DataConn.SqlEncode(EDISubscriptionRelKey);
                System.Data.DataRow oRow = Application.DataConn.SqlFirstRow(sQueryString);
                if (oRow != null)
                {
                    RelatedEntityDefinitionKey = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(oRow["ENTITYDEFINITION_KEY"]);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Writes the rel row with only its two keys. Its ENTITYDEFINITION_KEY is filled later by
        /// UpdateRelatedEntityDefinition during Update.
        /// </summary>
        private bool InsertRelatedEntityDefinition()
        {
            bool bInserted = false;
            try
            {
                string sQueryString = "INSERT INTO EDISUBSCRIPTIONREL(EDISUBSCRIPTIONREL_KEY , EDISUBSCRIPTION_KEY) VALUES (" + Application.DataConn.SqlEncode(EDISubscriptionRelKey) + " , " + Application.DataConn.SqlEncode(EDISubscriptionKey) + ")";
                bInserted = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToBool(Application.DataConn.SqlExec(sQueryString));
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bInserted;
        }

        /// <summary>
        /// Stores RelatedEntityDefinitionKey on the rel row. An empty value is written as is.
        /// </summary>
        private bool UpdateRelatedEntityDefinition()
        {
            bool bUpdated = false;
            try
            {
                string sQueryString = "UPDATE EDISUBSCRIPTIONREL SET ENTITYDEFINITION_KEY = " + Application.DataConn.SqlEncode(RelatedEntityDefinitionKey) + " WHERE EDISUBSCRIPTIONREL_KEY = " + Application.DataConn.SqlEncode(EDISubscriptionRelKey);
                bUpdated = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToBool(Application.DataConn.SqlExec(sQueryString));
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bUpdated;
        }

        /// <summary>
        /// Uses the existing rel key when a row is found, and otherwise generates a fresh UID, so
        /// Insert always has a key to write.
        /// </summary>
        private void SetEDISubscriptionRelKey()
        {
            try
            {
                string sQueryString = "SELECT EDISUBSCRIPTIONREL_KEY FROM EDISUBSCRIPTIONREL WHERE EDISUBSCRIPTION_KEY= " + Application.DataConn.SqlEncode(m_sEDISubscriptionKey);
                System.Data.DataRow oRow = Application.DataConn.SqlFirstRow(sQueryString);
                if (oRow != null)
                {
                    m_sEDISubscriptionRelKey = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(oRow["EDISUBSCRIPTIONREL_KEY"]);
                }
                else
                {
                    m_sEDISubscriptionRelKey = Dorneno.EvdaBex.DornenoGlobal.DornenoGetUID();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// The DELETE's result is discarded, so Delete cannot tell whether the rel row existed.
        /// </summary>
        private void DeleteRelatedEntityDefinition()
        {
            try
            {
                string sQueryString = "DELETE FROM EDISUBSCRIPTIONREL WHERE EDISUBSCRIPTIONREL_KEY = " + Application.DataConn.SqlEncode(EDISubscriptionRelKey);
                Dorneno.EvdaBex.DornenoGlobal.ConvertNullToBool(Application.DataConn.SqlExec(sQueryString));
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Fills SharedSystemKeys from the cache, or from ENTITY_SHARES when the cached value is
        /// null or empty, and stores the database result back in the cache.
        /// </summary>
        private void SetSharedSystemKeys()
        {
            try
            {
                string sSystemKeys = string.Empty;
                string sSystemKeyVarName = "EDISHAREDSYSTEMKEYS_" + EDISubscriptionKey;
                // In the admin application the cache entry is cleared first, so every call there
                // rereads the database. Other applications reuse the cached string.
                if (Application.IsAdminApp)
                {
                    Application.Cache.InMemoryCache[sSystemKeyVarName] = string.Empty;
                }
                else
                {
                    sSystemKeys = Application.Cache.InMemoryCache[sSystemKeyVarName] as string;
                }
                if (string.IsNullOrEmpty(sSystemKeys))
                {
                    string sQueryString = "SELECT SYSTEM_KEY FROM ENTITY_SHARES WHERE EDISUBSCRIPTION_KEY = " + Application.DataConn.SqlEncode(EDISubscriptionKey);
                    DataSet oDS = new DataSet();
                    Application.DataConn.SqlQuery(sQueryString, oDS, "ENTITY_SHARES");
                    if (oDS != null && oDS.Tables.Count > 0 && oDS.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow oRow in oDS.Tables[0].Rows)
                        {
                            string sSystemKey = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(oRow["SYSTEM_KEY"]);
                            if (sSystemKey.Length > 0)
                            {
                                // Builds a string such as "S1|S2|". Blank keys are skipped.
                                sSystemKeys = sSystemKeys + sSystemKey + "|";
                            }
                        }
                    }
                    if (!string.IsNullOrEmpty(sSystemKeys))
                    {
                        Dorneno.EvdaBex.DornenoGlobal.AddPipeIfMissing(ref sSystemKeys);
                    }
                    // An empty list is cached as an empty string, which the IsNullOrEmpty check
                    // treats as a miss, so a subscription with no shares is queried again on every
                    // call.
                    Application.Cache.InMemoryCache[sSystemKeyVarName] = sSystemKeys;
                }
                SharedSystemKeys = sSystemKeys;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Adds an ENTITY_SHARES row for each non-empty key that is not already shared, then
        /// refreshes the cache. The argument must not be null, because Split runs before the try
        /// and its exception would reach the caller.
        /// </summary>
        private void InsertSharedSystemKeys(string sSharedSystemKeys)
        {
            string[] sKeys = sSharedSystemKeys.Split('|');
            try
            {
                foreach (string sKey in sKeys)
                {
                    // IsEDISharedWithSystem may itself load the cache, so a key that repeats
                    // within the argument can still be inserted twice, because the cache is
                    // reloaded only after the loop.
                    if (sKey.Length > 0 && !IsEDISharedWithSystem(sKey))
                    {
                        string sQueryString = "INSERT INTO ENTITY_SHARES(EDISUBSCRIPTION_KEY , SYSTEM_KEY) VALUES (" + Application.DataConn.SqlEncode(EDISubscriptionKey) + " , " + Application.DataConn.SqlEncode(sKey) + ")";
                        Application.DataConn.SqlExec(sQueryString);
                    }
                }
                // Clearing the entry forces SetSharedSystemKeys to read the database, so the cache
                // then includes the rows just inserted.
                Application.Cache.InMemoryCache["EDISHAREDSYSTEMKEYS_" + EDISubscriptionKey] = string.Empty;
                SetSharedSystemKeys();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Makes the stored shares match the given list: missing keys are inserted first, then
        /// cached keys absent from the list are deleted.
        /// </summary>
        private void UpdateSharedSystemKeys(string sSharedSystemKeys)
        {
            try
            {
                string sSystemKeyVarName = "EDISHAREDSYSTEMKEYS_" + EDISubscriptionKey;
                string unSharedSystemKeys = string.Empty;
                // Inserts first so that the cache read next already includes the new keys and is
                // not stale.
                InsertSharedSystemKeys(sSharedSystemKeys);
                string sSharedSystemKeysFromCache = Application.Cache.InMemoryCache[sSystemKeyVarName] as string;
                if (string.IsNullOrEmpty(sSharedSystemKeysFromCache))
                {
                    SetSharedSystemKeys();
                    sSharedSystemKeysFromCache = Application.Cache.InMemoryCache[sSystemKeyVarName] as string;
                }
                // The requested list is normalised in the same way as the cached string, so the
                // "|key|" searches below match on the same delimiters.
                Dorneno.EvdaBex.DornenoGlobal.AddPipeIfMissing(ref sSharedSystemKeys);
                string[] sKeys = sSharedSystemKeysFromCache.Split('|');
                foreach (string sKey in sKeys)
                {
                    // Example: when the requested list holds A and C and the cache holds A, B and
                    // C, only the search for "|B|" fails, so B alone is collected for deletion.
                    if (sKey.Length > 0 && sSharedSystemKeys.IndexOf("|" + sKey + "|") == -1)
                    {
                        unSharedSystemKeys = unSharedSystemKeys + sKey + "|";
                    }
                }
                if (!string.IsNullOrEmpty(unSharedSystemKeys))
                {
                    // After deleting, the cache is cleared and reloaded so that it drops the
                    // removed keys.
                    DeleteSharedSystemKeys(unSharedSystemKeys);
                    Application.Cache.InMemoryCache[sSystemKeyVarName] = string.Empty;
                    SetSharedSystemKeys();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        private void DeleteSharedSystemKeys(string sSystemKey)
        {
            try
            {
                string sSystemKeys = string.Empty;
                // An empty argument means "all keys stored for this subscription", which
                // is what Delete relies on.
                bool bAllKeys = sSystemKey.Length == 0;
                if (bAllKeys)
                {
                    sSystemKey = (Application.Cache.InMemoryCache["EDISHAREDSYSTEMKEYS_" + EDISubscriptionKey] as string) ?? string.Empty;
                }
                // For a specific list, each non-empty key is SQL-encoded and appended to the IN
                // list. When all keys are requested, the list is built but not used, because the
                // statement has no IN clause.
                string[] sKeys = sSystemKey.Split('|');
                foreach (string sKey in sKeys)
                {
                    if (sKey.Length > 0)
                    {
                        Dorneno.EvdaBex.DornenoGlobal.AddFieldToFieldList(ref sSystemKeys, Application.DataConn.SqlEncode(sKey));
                    }
                }
                string sQueryString = "DELETE FROM ENTITY_SHARES WHERE EDISUBSCRIPTION_KEY = " + Application.DataConn.SqlEncode(EDISubscriptionKey) + (bAllKeys ? string.Empty : " AND SYSTEM_KEY IN(" + sSystemKeys + ")");
                Application.DataConn.SqlExec(sQueryString);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Returns true only when the cached pipe-delimited list contains the key between two
        /// pipes. An empty key or any error gives false.
        /// </summary>
        private bool IsEDISharedWithSystem(string sSystemKey)
        {
            try
            {
                if (sSystemKey.Length > 0)
                {
                    string sSystemKeyVarName = "EDISHAREDSYSTEMKEYS_" + EDISubscriptionKey;
                    string sSharedSystemKeysFromCache = Application.Cache.InMemoryCache[sSystemKeyVarName] as string;
                    if (string.IsNullOrEmpty(sSharedSystemKeysFromCache))
                    {
                        SetSharedSystemKeys();
                        sSharedSystemKeysFromCache = Application.Cache.InMemoryCache[sSystemKeyVarName] as string;
                    }
                    if (sSharedSystemKeysFromCache.Length > 0)
                    {
                        // The search is case-sensitive, and a key matches only as a whole entry:
                        // "|A|" does not match inside "|AB|".
                        if (sSharedSystemKeysFromCache.IndexOf("|" + sSystemKey + "|") > -1)
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }
    }
}
