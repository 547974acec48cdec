/*
 * Central static state for the synchronisation: it holds the host application, the mapping
 * DataSet, a lazily loaded string table and the cached service URLs, and gives shared helpers to
 * the rest of the sync. InitApp must run first, because almost every member here reads m_App.
 * InitApp loads the mapping XML from a global memo, or builds a default structure when none is
 * stored. SaveMappingField writes the mapping back, keeps one zipped backup per day and prunes
 * older ones. Database health comes from DatabaseConnectionProblem, which compares the
 * connection's SQL exception count with a threshold read from the registry;
 * CheckDatabaseConnection polls it, and the load and save paths are gated on it.
 */
using VelviVia.Mapping;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.Ztc.D5SyncCore.WebServices.ZtcService;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Win32;
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Xml;

namespace Dorneno.Ztc.D5SyncCore
{
    //Global class
    public class Global
    {
        /// <summary>
        /// Host application set by SetDornenoApp. The config, database and user lookups below all
        /// go through it, so they fail when called before SetDornenoApp or InitApp has run.
        /// </summary>
        private static App m_App;
        /// <summary>
        /// Backing field for MappingDataSet. It stays null until InitApp loads or creates the set,
        /// and SaveMappingField returns false while it is null.
        /// </summary>
        private static DataSet m_dsMappingXml = null;
        private static DataTable dtStrings; // Voor het inlezen van resource bestand met alle strings
        /// <summary>
        /// Filled from config on the first GetZtcService call and then reused, so a URL changed in
        /// config later is not seen by this type.
        /// </summary>
        private static string m_sZtcServiceUrl = null;

        /// <summary>
        /// Cached the same way for GetINavigatorService. A null config value is read again on the
        /// next call, but an empty string is cached and then stays.
        /// </summary>
        private static string m_sINavigatorServiceUrl = null;

        //Roottype itemkey
        private static IGaltaNiaContainer m_diRootCasetypeContainer = null;

        public const string CaseMapRootTableName = "rootcase";
        public const string CaseTypeMapTableName = "casetype";

        /// <summary>
        /// Entities in following keys should not be validated for completeness and corrected if needed.
        ///     AccessRole      : Contains the Customer's thesaurus.
        ///     HandlingRole    : Contains the actor names and department which are trimmed in validation.
        ///     PropertyTable   : Used for default values in some Property / Columns or used internally in other entities
        ///     
        /// Constants (starting with __) are skipped internally for all Operations
        /// </summary>
        public const string SkipValidationForEntities = "|AccessRole|HandlingRole|PropertyTable";

        public const string DefaultHandlingRoleId = "DEFAULT_HANDLINGROLENAME";

        /// <summary>
        /// Holds a reference to one shared instance with no copying, so any change a caller makes
        /// to the returned set is what SaveMappingField later serialises.
        /// </summary>
        public static DataSet MappingDataSet
        {
            get { return m_dsMappingXml; }
            set { m_dsMappingXml = value; }
        }

        public static ZtcServiceClient GetZtcService()
        {
            if (m_sZtcServiceUrl == null)
                m_sZtcServiceUrl = m_App.Config.ZtcCustomServiceUrl;

            ZtcServiceClient ztcServiceInstance = null;

            if (m_sZtcServiceUrl.ToLower().StartsWith("https://"))
                ztcServiceInstance = new ZtcServiceClient("BasicHttpsBinding_IZtcService", m_sZtcServiceUrl);
            else
                ztcServiceInstance = new ZtcServiceClient("BasicHttpBinding_IZtcService", m_sZtcServiceUrl);

            return ztcServiceInstance;
        }

        /// <summary>
        /// The getter returns an empty string when the key is unset. The setter stores the key and
        /// then resolves the container again at once, so RootCaseTypeContainer matches the new key;
        /// an empty value is also passed to the lookup.
        /// </summary>
        public static string RootCaseTypeKey
        {
            get
            {
                return m_App.Config.GetGlobalConfigVar("ROOTCASETYPEKEY", string.Empty);
            }
            set
            {
                m_App.Config.SetGlobalConfigVar("ROOTCASETYPEKEY", value);
                m_diRootCasetypeContainer = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(value, m_App, "CONTAINER") as IGaltaNiaContainer;
            }
        }

        /// <summary>
        /// Stored as a global config variable; the getter returns an empty string when the variable
        /// is unset.
        /// </summary>
        public static string CheckCaseActionType
        {
            get
            {
                return m_App.Config.GetGlobalConfigVar("CHECKCASE", string.Empty);
            }
            set
            {
                m_App.Config.SetGlobalConfigVar("CHECKCASE", value);
            }
        }

        /// <summary>
        /// Stored in a global memo rather than a config variable, with the same false flag for both
        /// reading and writing.
        /// </summary>
        public static string DecisionChapter
        {
            get
            {
                return m_App.Config.GetGlobalMemo("ZTC_DECISIONCHAPTERS", false);
            }
            set
            {
                m_App.Config.SetGlobalMemo("ZTC_DECISIONCHAPTERS", value, false);
            }
        }

        /// <summary>
        /// Resolved lazily, only while the cache is null and RootCaseTypeKey is non-empty. A failed
        /// lookup, or an item that is not a container and so becomes null through "as", is not
        /// cached, so the lookup runs again on every read. Once the container is cached, it changes
        /// only through the RootCaseTypeKey setter.
        /// </summary>
        public static IGaltaNiaContainer RootCaseTypeContainer
        {
            get
            {
                if (m_diRootCasetypeContainer == null)
                    if (RootCaseTypeKey.Length > 0)
                        m_diRootCasetypeContainer = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(RootCaseTypeKey, m_App, "CONTAINER") as IGaltaNiaContainer;

                return m_diRootCasetypeContainer;
            }
        }

        // tijdelijk om in te lezen vanuit resource
        private static void LoadStringDataTable()
        {
            // Reads the "string" table of the embedded Strings.xml. If this fails, dtStrings stays
            // null, so every later LoadString call tries the load again.
            try
            {
                dtStrings = GetDataSetFromXmlResource("Strings.xml").Tables["string"];
            }
            catch (Exception excp)
            {
                System.Diagnostics.Trace.Write(excp);
            }
        }

        /// <summary>
        /// Looks the text up in the current user's language. Any exception, including one thrown
        /// while m_App is still unset, gives an empty string.
        /// </summary>
        public static string LoadString(string sId)
        {
            string sResult = string.Empty;
            try
            {
                sResult = LoadString(sId, m_App.User.Language);
            }
            catch (Exception excp)
            {
                System.Diagnostics.Trace.Write(excp);
            }
            return sResult;
        }

        /// <summary>
        /// Finds the row whose id matches and returns its column named after the language. An
        /// unknown id gives an empty string. An unknown language column throws inside Select's
        /// result access, and that is caught, so it also gives an empty string.
        /// </summary>
        public static string LoadString(string sId, string sLanguage)
        {
            string sResult = string.Empty;
            try
            {
                if (dtStrings == null)
                {
                    LoadStringDataTable();
                }
                // An empty or null language falls back to the "NL" column.
                if (string.IsNullOrEmpty(sLanguage))
                {
                    // Default
                    sLanguage = "NL";
                }
                if (dtStrings != null)
                {
                    // Single quotes are doubled so the id cannot break the filter expression; for
                    // example, O'Neil becomes the filter id = 'O''Neil'. A null id is searched as
                    // an empty string.
                    DataRow[] rowFound = dtStrings.Select("id = '" + (sId ?? string.Empty).Replace("'", "''") + "'");
                    if (rowFound.Length > 0)
                    {
                        // name comes from Strings.xml
                        sResult = rowFound[0][sLanguage].ToString();
                    }
                }
                else
                {
                    System.Diagnostics.Trace.WriteLine("Strings datatable is null or empty");
                }
            }
            catch (Exception excp)
            {
                System.Diagnostics.Trace.Write(excp);
            }
            return sResult;
        }

        internal static void SetDornenoApp(App app)
        {
            // The SQL exception counter is reset here, so DatabaseConnectionProblem only counts
            // errors that happen after the app is attached.
            m_App = app;
            m_App.DataConn.ResetSqlExceptions();
        }

        /// <summary>
        /// Steps in order: attach the app, widen the ACTIONDEF field, wait for a healthy database,
        /// count the stored mapping memo rows, check the database again, then load, create or
        /// refuse the mapping. The result is false on any caught exception, and otherwise it is a
        /// last health check.
        /// </summary>
        public static bool InitApp(App app)
        {
            SetDornenoApp(app);

            FixActionTypeDescriptionLength(app);

            try
            {
                // Arguments 5 and 60 mean up to five checks, with four waits of 60 seconds between
                // them, so this can block for about four minutes before giving up.
                if (!CheckDatabaseConnection(5, 60))
                {
                    return false;
                }

                // The rows are counted before the memo is read, so "no memo row" (count 0) can be
                // told apart from "row present but empty or unreadable".
                int count = m_App.DataConn.SqlFirstNum("SELECT COUNT(*) FROM GLOBALMEMO WHERE " + m_App.DataConn.UpperWhenNeeded("SESSION_VARIABLE") +
                                     " = 'ZTCD5MAPPINGXML'");
                string sMappingXml = string.Empty;
                // The database is checked again after the count query, so a count obtained while
                // the connection is judged unhealthy is not acted on.
                if (!CheckDatabaseConnection(5, 60))
                {
                    return false;
                }

                // The memo is read only for exactly one row. With two or more rows sMappingXml
                // stays empty, and the branch below aborts the sync.
                if (count == 1)
                {
                    sMappingXml = m_App.Config.GetGlobalMemo("ZTCD5MAPPINGXML", true);
                }

                // A default mapping is created only when no row exists at all. An existing but
                // empty row aborts instead, so stored mapping data is never replaced with defaults
                // by mistake.
                if (string.IsNullOrEmpty(sMappingXml) && count == 0)
                {
                    System.Diagnostics.Trace.WriteLine("Creating default mapping xml structure");
                    MappingDataSet = MappingField.CreateDefaultMappingTableStructure();
                }
                else if (string.IsNullOrEmpty(sMappingXml) && count != 0)
                {
                    System.Diagnostics.Trace.WriteLine("Error fetching mapping xml, aborting current sync", "ERROR");
                    return false;
                }
                else
                {
                    DataSet ds = new DataSet();
                    // The memo text is turned into UTF-8 bytes and read through an XmlReader into
                    // a fresh DataSet, which then replaces MappingDataSet as a whole.
                    using (System.IO.MemoryStream ms = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(sMappingXml)))
                    {
                        System.Xml.XmlReader xmlreader = System.Xml.XmlReader.Create(ms);
                        ds.ReadXml(xmlreader);
                    }
                    MappingDataSet = ds;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                return false;
            }
            return !DatabaseConnectionProblem;
        }

        /// <summary>
        /// Returns true at once when the database is healthy. Otherwise it sleeps and checks again,
        /// making iNumberOfTimesIfFailed checks in total. With the defaults (1, 30) there is no
        /// retry and no sleep, so it returns false straight away. It blocks the calling thread
        /// while it waits.
        /// </summary>
        public static bool CheckDatabaseConnection(int iNumberOfTimesIfFailed = 1, int iIntervalInSeconds = 30)
        {
            if (!DatabaseConnectionProblem)
                return true;

            for (int i = 1; i < iNumberOfTimesIfFailed; i++)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("Currently facing issue with database connection, tried {0} times. " +
                    "Will again try after {1} seconds.", i, iIntervalInSeconds), "ERROR");
                System.Threading.Thread.Sleep(iIntervalInSeconds * 1000);
                if (!DatabaseConnectionProblem)
                {
                    System.Diagnostics.Trace.WriteLine("Connected to database sucessfully.");
                    return true;
                }
            }

            System.Diagnostics.Trace.WriteLine("Failed to connect to database", "ERROR");
            return false;
        }

        /// <summary>
        /// -1 means the value has not been read yet. After the first read it is 0 or higher, and 0
        /// turns the exception check off.
        /// </summary>
        private static int m_iSqlExceptionThreshold = -1;

        private const string ZTCSYNCREGKEY = @"SOFTWARE\Dorneno\Ztc Sync Service";
        private const string SQLEXCEPTIONREGVALUENAME = "SqlExceptionThreshold";
        private const int SQLEXCEPTIONTHRESHOLD = 3;

        /// <summary>
        /// Read once from the machine registry value under the sync service key, using the 32-bit
        /// view path the helper returns, and then cached. A missing key, a missing value, a
        /// negative value or a read error all give the default of 3.
        /// </summary>
        private static int SqlExceptionThreshold
        {
            get
            {
                if (m_iSqlExceptionThreshold < 0)
                {
                    try
                    {
                        var strZtcSyncKey = DornenoGlobal.GetMachineWow6432RegistryKey(ZTCSYNCREGKEY);
                        using (RegistryKey regkey = Registry.LocalMachine.OpenSubKey(strZtcSyncKey, false))
                        {
                            if (null != regkey)
                            {
                                var objValue = regkey.GetValue(SQLEXCEPTIONREGVALUENAME);
                                if (null != objValue)
                                    m_iSqlExceptionThreshold = DornenoGlobal.ConvertNullToInt32(objValue);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Trace.Write(ex);
                    }
                    if (m_iSqlExceptionThreshold < 0)
                        m_iSqlExceptionThreshold = SQLEXCEPTIONTHRESHOLD;
                    if (m_iSqlExceptionThreshold > 0)
                        System.Diagnostics.Trace.WriteLine("Configured SQL exception threshold to " + m_iSqlExceptionThreshold);
                    else
                        System.Diagnostics.Trace.WriteLine("SQL exception check disabled");
                }
                return m_iSqlExceptionThreshold;
            }
        }

        /// <summary>
        /// Reading this property is not side-effect free. With no app it reports a problem. When
        /// the check is off, or the exception count is below the threshold, it resets the counter
        /// and reports no problem, so errors below the threshold are discarded on each read. For
        /// example, with a threshold of 3, two exceptions are logged and cleared, while three
        /// exceptions trigger a live connection probe.
        /// </summary>
        public static bool DatabaseConnectionProblem
        {
            get
            {
                try
                {
                    if (m_App != null)
                    {
                        if (SqlExceptionThreshold <= 0 || m_App.DataConn.SqlExceptions < SqlExceptionThreshold)
                        {
                            if (m_App.DataConn.SqlExceptions > 0)
                                System.Diagnostics.Trace.WriteLine(string.Format("{0} SQL exceptions accurred, but still below threshold of {1}. Resetting counter.",
                                    m_App.DataConn.SqlExceptions, SqlExceptionThreshold));
                            m_App.DataConn.ResetSqlExceptions();
                            return false;
                        }
                        // Significant number of SQL exceptions, but connection may be up and running again
                        // To establish actual connection status: connect and query
                        if (m_App.DataConn.ValidConnection())
                        {
                            System.Diagnostics.Trace.WriteLine(string.Format("{0} SQL exception(s) occurred. Database is up, but query results may be unreliable.",
                                m_App.DataConn.SqlExceptions), "WARNING");
                            return true;
                        }
                        System.Diagnostics.Trace.WriteLine("Database connection is down", "WARNING");
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.Write(ex);
                }
                // If unsure, better assume there is a problem
                return true;
            }
        }

        /// <summary>
        /// Runs on every InitApp, before the connection check, and sets the SUBJECT1 field of the
        /// ACTIONDEF profile to width and length 250. Running it again writes the same values. A
        /// failure is traced, and initialisation continues.
        /// </summary>
        private static void FixActionTypeDescriptionLength(App app)
        {
            try
            {
                if (app != null)
                {
                    app.DataConn.SqlExec("UPDATE ITEMFIELD SET DISPLAY_WIDTH_FORM = 250, USED_LEN = 250 WHERE ITEMPROFILE_KEY = 'ACTIONDEF' AND FIELD = 'SUBJECT1'");
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Saves only when CustomerId is set, a mapping set exists and the database is healthy; if
        /// any of these fails it returns false without a trace. It writes the memo, then the
        /// timestamp variable, then the daily backup. A backup failure does not change the result,
        /// because BackupMappingXml catches it.
        /// </summary>
        public static bool SaveMappingField()
        {
            try
            {
                if (!CustomerId.Equals(Guid.Empty))
                {
                    if (MappingDataSet != null)
                    {
                        if (!DatabaseConnectionProblem)
                        {
                            using (StringWriter sw = new StringWriter())
                            {
                                MappingDataSet.WriteXml(sw);
                                string sMappingXml = sw.ToString();
                                m_App.Config.SetGlobalMemo("ZTCD5MAPPINGXML", sMappingXml);
                                m_App.Config.SetGlobalVar("ZTCMAPPINGTIMESTAMP", DornenoGlobal.TimestampString());
                                BackupMappingXml(m_App.Config.CommonPath, sMappingXml);
                            }
                            System.Diagnostics.Trace.WriteLine("Mapping xml saved in Global Memo");
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                System.Diagnostics.Trace.WriteLine("Error while saving Mapping xml in global Memo");
            }
            return false;
        }

        /// <summary>
        /// At most one backup file is made per local calendar day. When today's file already
        /// exists, its path is returned and nothing is written, so the first save of the day is the
        /// one kept. The finally block prunes old files on every path; a null path skips the
        /// pruning inside RemoveOldBackups. Returns null when no path could be built or the file
        /// could not be created.
        /// </summary>
        public static string BackupMappingXml(string sPath, string sMappingXml)
        {
            string sDailyBackupZipFilePath = null;
            try
            {
                sDailyBackupZipFilePath = GetDailyBackupZipFilePath(sPath);
                if (sDailyBackupZipFilePath != null && !System.IO.File.Exists(sDailyBackupZipFilePath))
                {
                    return CreateDailyBackup(sDailyBackupZipFilePath, sMappingXml);
                }
                return sDailyBackupZipFilePath;
            }
            catch (Exception excp)
            {
                System.Diagnostics.Trace.Write(excp);
            }
            finally
            {
                RemoveOldBackups(sDailyBackupZipFilePath, MaxZtcMappingBackupFiles);
            }

            return null;
        }

        public const int MaxZtcMappingBackupFiles = 7;

        /// <summary>
        /// Looks at every .zip in the backup folder. The names carry yyyyMMdd dates, so sorting
        /// them puts the oldest first. It deletes the oldest files other than the current one until
        /// only iMaximumFilesToKeep remain; for example, with 9 zips and a limit of 7, the two
        /// oldest non-current files are deleted. Returns the number of files deleted before any
        /// exception stopped the loop.
        /// </summary>
        public static int RemoveOldBackups(string sDailyBackupZipFilePath, int iMaximumFilesToKeep = MaxZtcMappingBackupFiles)
        {
            int iPendingRemovals = 0;
            try
            {
                if (!string.IsNullOrEmpty(sDailyBackupZipFilePath))
                {
                    var asFiles = Directory.GetFiles(Path.GetDirectoryName(sDailyBackupZipFilePath), "*.zip");
                    if (asFiles.Length > iMaximumFilesToKeep)
                    {
                        Array.Sort(asFiles);
                        // Note: current one is included, so 1 is always kept
                        int iRemainingFilesToBeRemoved = asFiles.Length - iMaximumFilesToKeep;
                        foreach (string sFilePath in asFiles)
                        {
                            // The comparison ignores letter case, so the current backup is skipped
                            // even when its path differs only in case.
                            if (string.Compare(sFilePath, sDailyBackupZipFilePath, true) != 0)
                            {
                                DornenoFso.DeleteFile(sFilePath);
                                ++iPendingRemovals;
                                if (iPendingRemovals == iRemainingFilesToBeRemoved)
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception excp)
            {
                System.Diagnostics.Trace.Write(excp);
            }
            return iPendingRemovals;
        }
        /// <summary>
        /// Creates a "ZTC" subfolder under sPath if it is missing. The file name is built from
        /// DateTime.Today as yyyyMMdd, so every save on one local day maps to the same file. Any IO
        /// failure is traced, and the method returns null.
        /// </summary>
        public static string GetDailyBackupZipFilePath(string sPath)
        {
            try
            {
                string sMappingXmlBackupDir = Path.Combine(sPath, "ZTC");
                if (!Directory.Exists(sMappingXmlBackupDir))
                    Directory.CreateDirectory(sMappingXmlBackupDir);
                return Path.Combine(sMappingXmlBackupDir, string.Format("MappingXml-{0:yyyyMMdd}.zip", DateTime.Today));
            }
            catch (Exception excp)
            {
                System.Diagnostics.Trace.Write(excp);
            }
            System.Diagnostics.Trace.WriteLine(string.Format("GetDailyBackupZipFilePath({0}) returns null", sPath), "WARNING");
            return null;
        }

        private static string CreateDailyBackup(string sDailyBackupZipFilePath, string sMappingXml)
        {
            try
            {
                // The entry name carries a full timestamp, so the time of the save that made the
                // day's backup is kept inside the archive.
                string sZipEntryPath = string.Format("MappingXml-{0}.xml", DornenoGlobal.TimestampString());
                using (FileStream createStreamWriter = System.IO.File.Create(sDailyBackupZipFilePath))
                {
                    using (ZipOutputStream zipOutputStream = new ZipOutputStream(createStreamWriter))
                    {
                        zipOutputStream.SetLevel(9); // 0 - store only to 9 - means best compression

                        ZipEntry xmlEntry = new ZipEntry(sZipEntryPath);
                        xmlEntry.DateTime = DateTime.UtcNow;

                        zipOutputStream.PutNextEntry(xmlEntry);
                        // The XML is encoded with code page 1252 for the archive, while InitApp
                        // parses memo text as UTF-8. Characters outside that code page are
                        // replaced by the encoder's fallback.
                        var writeBuffer = System.Text.Encoding.GetEncoding(1252).GetBytes(sMappingXml);
                        zipOutputStream.Write(writeBuffer, 0, writeBuffer.Length);
                        // Finish writes the archive's central directory before the streams are
                        // disposed, so the zip is complete.
                        zipOutputStream.Finish();
                    }
                }
                System.Diagnostics.Trace.WriteLine("Created backup of mapping xml in file " + sDailyBackupZipFilePath);
                return sDailyBackupZipFilePath;
            }
            catch (Exception excp)
            {
                System.Diagnostics.Trace.Write(excp);
            }
            finally
            {
                // Forces a full garbage collection after every attempt, whether it succeeded or
                // failed.
                GC.Collect();
            }
            System.Diagnostics.Trace.WriteLine("Did not create backup of mapping xml in file " + sDailyBackupZipFilePath, "WARNING");
            return null;
        }

        /// <summary>
        /// Restores a book only when it is marked deleted. It restores and commits the book,
        /// restores its metadata item if that item is deleted, then restores the first related
        /// default workflow setting if that setting is deleted; only the book itself is committed
        /// here. A key that resolves to no container throws on IsDeleted, and that is caught and
        /// traced.
        /// </summary>
        internal static void RestoreBookonDelete(string sItemKey)
        {
            try
            {
                IGaltaNiaContainer idiBook = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, m_App, "CONTAINER") as IGaltaNiaContainer;

                if (idiBook.IsDeleted)
                {
                    idiBook.UndeleteItem();
                    idiBook.Commit();
                    if (idiBook.MetaDataItem != null)
                        if (idiBook.MetaDataItem.IsDeleted)
                            idiBook.MetaDataItem.UndeleteItem();

                    // Dependent DEFAULTWORKFLOWSETTING
                    string[] saDefaultWorkflowSettingKeys = idiBook.GetRelItemKeys(
                        "DEFAULTWORKFLOWSETTING", "BOOKDEFAULTWORKFLOW", true);

                    string sDefaultWorkflowSettingKey = string.Empty;
                    if (saDefaultWorkflowSettingKeys != null && saDefaultWorkflowSettingKeys.Length > 0)
                        sDefaultWorkflowSettingKey = saDefaultWorkflowSettingKeys[0];

                    if (sDefaultWorkflowSettingKey != null && !string.IsNullOrEmpty(sDefaultWorkflowSettingKey))
                    {
                        IGaltaNia oDefaultWorkflowSetting = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(
                            sDefaultWorkflowSettingKey, m_App, "DEFAULTWORKFLOWSETTING");
                        if (oDefaultWorkflowSetting != null && oDefaultWorkflowSetting.IsDeleted)
                        {
                            oDefaultWorkflowSetting.UndeleteItem();
                        }
                    }
                    System.Diagnostics.Trace.WriteLine("Book restored. Key: " + sItemKey);
                }
            }
            catch (Exception excp)
            {
                System.Diagnostics.Trace.WriteLine(excp);
            }
        }

        /// <summary>
        /// The resource name is the assembly's simple name, a dot and the file name; for example,
        /// MyAssembly.Strings.xml. When the resource is missing, the error is traced and the
        /// following read fails and is caught, so the method returns null.
        /// </summary>
        internal static DataSet GetDataSetFromXmlResource(string sXmlFileName)
        {
            try
            {
                Assembly currassembly = typeof(Global).Assembly;
                if (currassembly != null)
                {
                    DataSet ds = new DataSet();

                    using (Stream sr = currassembly.GetManifestResourceStream(currassembly.GetName().Name + "." + sXmlFileName))
                    {
                        if (sr == null)
                            System.Diagnostics.Trace.WriteLine("Could not find " + sXmlFileName + " in assembly \"" + currassembly.FullName + "\"", "Error");
                        ds.ReadXml(sr);
                    }
                    return ds;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return null;
        }

        internal static string GetAttributeValue(XmlAttributeCollection oXmlAttributeCollection, string sAttribute)
        {
            try
            {
                // Returns an empty string when the attribute is absent. A null collection throws,
                // and that is caught and also gives an empty string.
                return (oXmlAttributeCollection[sAttribute] != null ? oXmlAttributeCollection[sAttribute].Value : string.Empty);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("Attribute " + sAttribute + " not found in Attribute Collection");
                System.Diagnostics.Trace.WriteLine(e);
            }
            return string.Empty;
        }

        // The engine's conversions and attribute look-ups, as the synchronisation's classes call them on Global.
        internal static string GetAttributeValue(ref XmlNode xn, string sAttribute)
        {
            return DornenoGlobal.GetAttributeValue(ref xn, sAttribute);
        }

        internal static string GetAttributeValueFromNode(XmlNode xn, string sAttribute)
        {
            return DornenoGlobal.GetAttributeValueFromNode(xn, sAttribute, string.Empty);
        }

        internal static string GetAttributeValueFromNode(XmlNode xn, string sAttribute, string sDefault)
        {
            return DornenoGlobal.GetAttributeValueFromNode(xn, sAttribute, sDefault);
        }

        /// <summary>
        /// An XmlAttribute is replaced by its Value before conversion, so callers can pass either
        /// an attribute or a raw value.
        /// </summary>
        internal static string ConvertNullAndTrim(object oValue)
        {
            return DornenoGlobal.ConvertNullAndTrim(oValue is XmlAttribute ? ((XmlAttribute)oValue).Value : oValue);
        }

        internal static int ConvertNullToInt32(object oValue)
        {
            return DornenoGlobal.ConvertNullToInt32(oValue);
        }

        internal static bool ConvertNullToBool(object oValue)
        {
            return DornenoGlobal.ConvertNullToBool(oValue);
        }

        /// <summary>
        /// The string is passed to the double conversion helper.
        /// </summary>
        internal static double ConvertStrToNum(string sValue)
        {
            return DornenoGlobal.ConvertNullToDouble(sValue);
        }

        /// <summary>
        /// An entity is valid only when DeletedOn is blank and today falls inside its ValidFrom and
        /// ValidUntil range, with both ends counted and compared by date only. A blank ValidFrom
        /// means no lower bound, and a blank ValidUntil means no upper bound. For example, an
        /// entity whose ValidUntil is today is still valid, and one whose ValidFrom is tomorrow is
        /// not. An unparsable date throws, is caught, and gives false.
        /// </summary>
        public static bool IsValidEntity(XmlNode oEntity)
        {
            bool bValid = false;
            try
            {
                if (string.IsNullOrWhiteSpace(DornenoGlobal.GetAttributeValue(ref oEntity, "DeletedOn")))
                {
                    string sValidUntil = DornenoGlobal.GetAttributeValue(ref oEntity, "ValidUntil");
                    string sValidFrom = DornenoGlobal.GetAttributeValue(ref oEntity, "ValidFrom");

                    DateTime dtValidFrom = string.IsNullOrWhiteSpace(sValidFrom) ? DateTime.MinValue : Global.ToDateTimeLocal(sValidFrom);
                    if (dtValidFrom != DateTime.MinValue)
                    {
                        if (dtValidFrom.Date > DateTime.Now.Date)
                        {
                            return bValid;
                        }
                    }

                    if (string.IsNullOrWhiteSpace(sValidUntil))
                    {
                        bValid = true;
                        return bValid;
                    }

                    DateTime dtValidUntil = Global.ToDateTimeLocal(sValidUntil);
                    if (DateTime.Now.Date >= dtValidFrom.Date)
                    {
                        if (DateTime.Now.Date <= dtValidUntil.Date)
                        {
                            bValid = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
            return bValid;
        }

        /// <summary>
        /// Stays Guid.Empty until InitCustomer succeeds, and SaveMappingField refuses to save while
        /// it is Guid.Empty.
        /// </summary>
        public static Guid CustomerId { get; set; }

        internal static string GetDocumentDirectionValue(string sDirectionId)
        {
            // Ids "1", "2" and "3" become localised texts. Any other id, null included, is
            // returned unchanged, and a text missing from the string table comes back empty.
            string sDirectionValue = sDirectionId;
            switch (sDirectionId)
            {
                case "1": sDirectionValue = Global.LoadString("CASEDOCUMENTIN"); break;
                case "2": sDirectionValue = Global.LoadString("CASEDOCUMENTOUT"); break;
                case "3": sDirectionValue = Global.LoadString("CASEDOCUMENTINTERN"); break;
            }
            return sDirectionValue;
        }

        internal static string GetDecisionCategoryValue(string sDecisionCategoryId)
        {
            // Same mapping scheme as GetDocumentDirectionValue, for decision categories "1" to
            // "3".
            string sDecisionCategoryValue = sDecisionCategoryId;
            switch (sDecisionCategoryId)
            {
                case "1": sDecisionCategoryValue = Global.LoadString("DECISIONCATEGORY_BESCHIKKING"); break;
                case "2": sDecisionCategoryValue = Global.LoadString("DECISIONCATEGORY_ALGEMEEN_VERBINDEND_VOORSCHRIFT"); break;
                case "3": sDecisionCategoryValue = Global.LoadString("DECISIONCATEGORY_BELEIDSREGEL"); break;
            }
            return sDecisionCategoryValue;
        }

        /// <summary>
        /// Returns null, with a warning, when no URL is configured, so callers must check the
        /// result. The scheme test here is "https:" without the slashes, and each call builds a new
        /// client.
        /// </summary>
        public static INavigatorService.ModelDSPClient GetINavigatorService()
        {
            if (m_sINavigatorServiceUrl == null)
                m_sINavigatorServiceUrl = m_App.Config.ZtcVhicUrl;

            INavigatorService.ModelDSPClient iNavigatorClient = null;

            if (!string.IsNullOrEmpty(m_sINavigatorServiceUrl))
            {
                if (m_sINavigatorServiceUrl.ToLower().StartsWith("https:"))
                {
                    iNavigatorClient = new INavigatorService.ModelDSPClient
                        ("SecureIModelDSPPort", m_sINavigatorServiceUrl);
                }
                else
                {
                    iNavigatorClient = new INavigatorService.ModelDSPClient
                        ("IModelDSPPort", m_sINavigatorServiceUrl);
                }
            }
            else
            {
                System.Diagnostics.Trace.WriteLine("ZtcVhicUrl not configured !", "WARNING");
            }

            return iNavigatorClient;
        }

        /// <summary>
        /// A configured customer id takes priority, and the service is not called in that case. A
        /// configured Guid.Empty gives false, and a malformed id throws FormatException, which is
        /// caught and gives false. Without a configured id, the service is asked to identify the
        /// customer, and the id it returns is stored in config so later runs take the first path.
        /// </summary>
        public static bool InitCustomer(ZtcServiceClient m_zsc)
        {
            try
            {
                string sCustomerId = m_App.Config.ZtcCustomerId;
                if (!string.IsNullOrEmpty(sCustomerId))
                {
                    if (Dorneno.DornenoApp.ConfigDornenoOnline.IsDornenoOnlineServer)
                    {
                        System.Diagnostics.Trace.WriteLine(m_App.DataConn.DatabaseName + " ZtcCustomerId: " + m_App.Config.ZtcCustomerId);
                    }

                    Guid guCustomerId = new Guid(sCustomerId);

                    if (!guCustomerId.Equals(Guid.Empty))
                    {
                        CustomerId = guCustomerId;
                        return true;
                    }
                    return false;
                }

                // On the online server the identifying name is built from a prefix and the
                // database name; on other servers it is the licence's company name.
                string sCompanyName = Dorneno.DornenoApp.ConfigDornenoOnline.IsDornenoOnlineServer
                    ? string.Format("DornenoOnline|" + m_App.DataConn.DatabaseName)
                    : m_App.Config.License.CompanyName;
                Guid guNewlyAssignedId = m_zsc.IdentifyCustomer(sCompanyName);
                if (!guNewlyAssignedId.Equals(Guid.Empty))
                {
                    CustomerId = guNewlyAssignedId;
                    m_App.Config.SetGlobalConfigVar("ZtcCustomerId", guNewlyAssignedId.ToString());
                    return true;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }

            return false;
        }

        /// <summary>
        /// Method to remove any special character from given input () ; > @ for Compare purpose
        /// </summary>
        /// <param name="text">input text to be compared</param>
        /// <returns></returns>
        public static string StripText(string text)
        {
            // Only the ASCII letters and digits are kept, so accented letters and spaces are
            // removed too; for example, "Zaak (2) é" becomes "Zaak2".
            if (!String.IsNullOrEmpty(text))
            {
                return System.Text.RegularExpressions.Regex.Replace(text, "[^a-zA-Z0-9]", string.Empty);
            }
            return string.Empty;
        }

        internal static DateTime ToDateTimeLocal(string sDate)
        {
            // The string is parsed with the current culture. A value with no offset is treated as
            // UTC by ToLocalTime and shifted to local time, which can move its .Date to the next
            // or previous day near midnight.
            return Convert.ToDateTime(sDate).ToLocalTime();
        }

        /// <summary>
        /// Deletes the book profile whose key is in the row's "itemkey" column, but only when that
        /// profile exists. In decision-making mode the key from the root case is passed to
        /// DeleteItemProfile; otherwise an empty string is passed. Errors, such as a missing
        /// column, are traced.
        /// </summary>
        public static void DeleteAndUpdateMetadataSetInJoin(DataRow dr, bool bIsDecisionMaking = false)
        {
            try
            {
                if (dr != null)
                {
                    DornenoProfile existingItemProfile = null;
                    string sExistingProfileKey = DornenoGlobal.ConvertNullAndTrim(dr["itemkey"]);
                    if (!string.IsNullOrEmpty(sExistingProfileKey))
                    {
                        existingItemProfile = new Dorneno.EvdaBex.DornenoProfile(m_App, sExistingProfileKey, DornenoProfile.ProfileType.BOOKPROFILE);
                    }
                    if (existingItemProfile != null && existingItemProfile.Exists(sExistingProfileKey))
                    {
                        //get the metadatasetdefault key saved in the rootcase object
                        string sProfileKeyToReference = bIsDecisionMaking ? GetDefaultProfileItemKey() : string.Empty;
                        existingItemProfile.DeleteItemProfile(sProfileKeyToReference);
                        System.Diagnostics.Trace.WriteLine(string.Format("Itemprofile deleted from ItemProfile table with key - {0}" , sExistingProfileKey));
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        public static string GetDefaultProfileItemKey()
        {
            string sItemKey = string.Empty;
            // The bool result is ignored; the method returns whatever RootCaseAttributeExists
            // writes to the out parameter.
            MappingField.RootCaseAttributeExists("exclusivedocumentbookprofiledecisionmakingkey", out sItemKey);
            return sItemKey;
        }

        public static bool FindExistingItemByName(string sParentType, string sItemType, string sField, string sDescription,
            ref string sItemKey, string sTraceExtra = null)
        {
            if (string.IsNullOrEmpty(sDescription))
                return false;    // Do not return the first item of that type
            // The description is matched exactly on the given field. Workflows also need BOL1 to
            // be null or 0 to count as a match, and sItemKey is changed only when a match is
            // found.
            string sAdditional = m_App.DataConn.UpperWhenNeeded(sField) + " = " + m_App.DataConn.SqlEncode(sDescription);
            if (string.Compare(sItemType, "WORKFLOW", true) == 0)
                sAdditional += string.Format(" AND ({0} IS NULL OR {0} = 0)", m_App.DataConn.UpperWhenNeeded("BOL1"));
            string sExistingItemKey = m_App.Item.FindChildItem(sParentType, sItemType, sAdditional);
            if (string.IsNullOrEmpty(sExistingItemKey))
                return false;
            // Below is a warning, it is recommended that this should never happen
            string sWarning = string.Format("Duplicate {0} found for {1}, reusing existing {0} {2}", sItemType, sDescription, sExistingItemKey);
            if (!string.IsNullOrEmpty(sTraceExtra))
                sWarning += string.Format(" : {0}", sTraceExtra);
            System.Diagnostics.Trace.WriteLine(sWarning, "WARNING");
            sItemKey = sExistingItemKey;
            return true;
        }

        public static bool ItemProfileExists(string sProfileKey)
        {
            try
            {
                // False for an empty key, for a key with no book profile, and for any exception
                // during the lookup.
                if (!string.IsNullOrEmpty(sProfileKey)
                   && new DornenoProfile(m_App, DornenoProfile.ProfileType.BOOKPROFILE).Exists(sProfileKey))
                    return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }
    }
}
