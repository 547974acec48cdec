/*
 * Wraps one NHibernate session factory and a lazily opened session per instance, and builds
 * sibling instances for the native, CDR, cache and report databases. The settings constructor
 * checks the connection keys and derives a ping query and database type from the driver name. It
 * takes its factory from static caches keyed by connection string plus schema, so instances with
 * the same key share one configuration and factory. The factory methods fill environment-chosen
 * default settings with a per-database connection string under one static lock. Cache and report
 * managers are also written to files with BinaryFormatter and, once written in this process, read
 * back on later calls.
 */
namespace Dorneno.Kcs.Core.Repository
{
    using System;
    using System.Collections;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using Dorneno.Kcs.Core.Global;
    using Dorneno.Kcs.Core.Interfaces.Repository;
    using log4net;
    using NHibernate;
    using NHibernate.Cfg;
    using NHibernate.Linq;
    using NHibernate.Type;
    using NHibernate.Util;

    /// <summary>
    /// BinaryFormatter needs this to write CachePersistenceManager and ReportPersistenceManager
    /// results to their files; it writes instance fields, so _sessionFactory and any nested
    /// managers become part of that graph.
    /// </summary>
    [Serializable]
    public sealed class PersistenceManager : IPersistenceManager, IDisposable
    {
        /// <summary>
        /// Static cache with session factories.
        /// </summary>
        private static readonly ConcurrentDictionary<string, ISessionFactory> SessionFactoryCache = new ConcurrentDictionary<string, ISessionFactory>();

        //for thread lock
        private static readonly object SynchRoot = new object();

        /// <summary>
        /// Configurations keyed like SessionFactoryCache; GetConfiguration fills it and
        /// ConfigureNHibernate builds factories from its entries.
        /// </summary>
        private static readonly ConcurrentDictionary<string, Configuration> ConfigCache = new ConcurrentDictionary<string, Configuration>();

        private static readonly ILog _logger = LogManager.GetLogger(typeof(PersistenceManager));

        /// <summary>
        /// Set only by ConfigureNHibernate. On a manager from the parameterless constructor or a
        /// null settings map it stays null, and Session, StatelessSession and Close then throw.
        /// </summary>
        private ISessionFactory _sessionFactory;
        /// <summary>
        /// Opened on the first Session read, replaced by CheckConnectionState after a failed ping,
        /// and cleared by CloseSession.
        /// </summary>
        private ISession _session;
        /// <summary>
        /// Ping run by CheckConnectionState; Oracle needs the dual table, while the other databases
        /// accept a bare select.
        /// </summary>
        private readonly string _dummySqlQuery;

        //Persistence Manager classes for different databases
        private PersistenceManager _nativeManager;
        /// <summary>
        /// Each holds the last manager built by its factory method so that Dispose can dispose it.
        /// </summary>
        private PersistenceManager _cdrManager;
        private PersistenceManager _cacheManager;
        private PersistenceManager _reportManager;
        /// <summary>
        /// Static, so shared by every instance in the process: after one successful write, a later
        /// call on any instance reads the file instead of building a new manager.
        /// </summary>
        private static bool _isCacheManagerCreated = false;
        private static bool _isReportManagerCreated = false;
      
        private DatabaseType databaseType;

        public DatabaseType DatabaseType
        {
            get { return databaseType; }
            set { databaseType = value; }
        }

        /// <summary>
        /// Empty persistence manager
        /// </summary>
        public PersistenceManager()
        {
        }

        /// <summary>
        /// Instantiate a persistence manager using the prepared settings specified 
        /// </summary>
        /// <param name="settings">The settings to be used.</param>
        public PersistenceManager(IDictionary<string, string> settings)
        {
            var tempSettings = new Dictionary<string, string>();

            // A null map leaves the manager without a session factory instead of throwing.
            if (settings == null)
                return;

            //Session factory settings -- used in OpenSession
            if (settings.ContainsKey("connection.provider_class") &&
                settings.ContainsKey("connection.driver_class") &&
                settings.ContainsKey("connection.connection_string") &&
                settings.ContainsKey("dialect"))
            {
                //validation fr nhibernate settings 

                if (settings["connection.provider_class"].Length != 0 && settings["connection.driver_class"].Length != 0 && settings["connection.connection_string"].Length != 0 && settings["dialect"].Length != 0)
                {
                    // Only the four keys tested above are checked; the remaining keys are read by
                    // indexer, so a map lacking release_mode, isolation or batch_size throws
                    // KeyNotFoundException.
                    tempSettings.Add("connection.provider_class", settings["connection.provider_class"]);
                    tempSettings.Add("connection.driver_class", settings["connection.driver_class"]);
                    tempSettings.Add("connection.release_mode", settings["connection.release_mode"]);
                    tempSettings.Add("dialect", settings["dialect"]);
                    tempSettings.Add("connection.connection_string", settings["connection.connection_string"]);
                    tempSettings.Add("connection.isolation", settings["connection.isolation"]);
                    tempSettings.Add("adonet.batch_size", settings["adonet.batch_size"]);
                    // An Oracle schema name becomes NHibernate's default_schema and, through
                    // ConfigureNHibernate, part of the session factory cache key.
                    if (settings["connection.driver_class"].ToUpperInvariant().Contains("ORACLE") && settings.ContainsKey("schemaName") && !string.IsNullOrEmpty(settings["schemaName"]))
                    {
                        tempSettings.Add("default_schema", settings["schemaName"]);
                    }

                    _dummySqlQuery = settings["connection.driver_class"].ToUpperInvariant().Contains("ORACLE") ? "select 1 from dual" : "select 1";

                    // Driver names are matched case-insensitively: a name containing ORACLE gives
                    // Oracle, otherwise one containing MYSQL gives MySql, and anything else
                    // SqlServer. NHibernate.Driver.MySqlDataDriver thus gives MySql.
                    databaseType = settings["connection.driver_class"].ToUpperInvariant().Contains("ORACLE") ? DatabaseType.Oracle : settings["connection.driver_class"].ToUpperInvariant().Contains("MYSQL") ? DatabaseType.MySql : DatabaseType.SqlServer;

                    //config the settings 
                    ConfigureNHibernate(tempSettings);
                }
                else
                {  
                    throw new Exception("incorrect settings for persistencemanager");
                }

            }
            else
            {
                throw new Exception("incorrect settings for persistencemanager");
            }
        }

        /// <summary>
        /// Builds a new native manager on each call from the default settings and the native
        /// connection string; thanks to the static caches, only the first build for a given key
        /// creates a configuration and session factory.
        /// </summary>
        public IPersistenceManager NativePersistenceManager()
        {
            lock (SynchRoot)
            {
                var nhibernateSettings = GetDefaultNHibernateSettings();

                // GetDefaultNHibernateSettings returns null for a database type it has no case
                // for, which ends here in an exception.
                if (nhibernateSettings != null && nhibernateSettings.Count > 0)
                {
                    //set native db's connection string for default connection string
                    nhibernateSettings["connection.connection_string"] = EnvironmentVariablesManager.NativeConnectionString;
                }
                else
                {
                    throw new Exception("Default nhibernate settings not set");
                }

                //validate db with connection string
                if (nhibernateSettings.ContainsKey("connection.connection_string") && !string.IsNullOrEmpty(nhibernateSettings["connection.connection_string"]))
                {
                    //instantiate native manager 
                    _nativeManager = new PersistenceManager(nhibernateSettings);
                }
                else
                {
                    throw new Exception("Native database connection string is empty");
                }

                return _nativeManager;
            }

        }

        /// <summary>
        /// Same steps as NativePersistenceManager, with the CDR connection string.
        /// </summary>
        public IPersistenceManager CdrPersistenceManager()
        {
            lock (SynchRoot)
            {
                var nhibernateSettings = GetDefaultNHibernateSettings();

                if (nhibernateSettings != null && nhibernateSettings.Count > 0)
                {
                    //set CDR db's connection string as default connection string
                    nhibernateSettings["connection.connection_string"] = EnvironmentVariablesManager.CDRConnectionString;
                }
                else
                {
                    throw new Exception("Default nhibernate settings not set");
                }

                //validate db with connection string
                if (nhibernateSettings.ContainsKey("connection.connection_string") && !string.IsNullOrEmpty(nhibernateSettings["connection.connection_string"]))
                {
                    //instantiate CDR manager 
                    _cdrManager = new PersistenceManager(nhibernateSettings);
                }
                else
                {
                    throw new Exception("CDR database connection string is empty");
                }

                return _cdrManager;
            }
        }

        /// <summary>
        /// Returns the cache database's manager. Once this process has written
        /// PersistenceManagerForCache_3_1.osl it reads the manager back from that file; otherwise
        /// it builds one from default settings and writes it there. The file name is relative, so
        /// it resolves against the process's current directory.
        /// </summary>
        public IPersistenceManager CachePersistenceManager()
        {
            lock (SynchRoot)
            {
                Stream fileStream = null;

                if (_isCacheManagerCreated)
                {
                    try
                    {
                        // The binder limits which types are read from the file; any other type
                        // makes Deserialize throw, and the catch below turns that into a rebuild.
                        var binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter { Binder = new PersistenceManagerBinder() };

                        fileStream = File.Open("PersistenceManagerForCache_3_1.osl", FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);

                        _cacheManager = (PersistenceManager)binaryFormatter.Deserialize(fileStream);
                    }
                    catch (IOException)
                    {
                        // Any read failure clears the flag so the block below builds and writes a
                        // fresh manager.
                        _isCacheManagerCreated = false;
                    }
                    catch (Exception)
                    {
                        _isCacheManagerCreated = false;
                    }
                    finally
                    {
                        if (fileStream != null)
                        {
                            fileStream.Close();
                        }
                        // The flag is also cleared when no manager was read, so the rebuild below
                        // runs.
                        if (_cacheManager == null)
                        {
                            _isCacheManagerCreated = false;
                        }
                    }
                }

                if (!_isCacheManagerCreated)
                {
                    var nhibernateSettings = GetDefaultNHibernateSettings();

                    if (nhibernateSettings != null && nhibernateSettings.Count > 0)
                    {
                        //set Cache db's connection string in cache settings
                        nhibernateSettings["connection.connection_string"] = EnvironmentVariablesManager.CacheConnectionString;
                    }
                    else
                    {
                        throw new Exception("Default nhibernate settings not set");
                    }

                    //validate db with connection string
                    if (nhibernateSettings.ContainsKey("connection.connection_string") && !string.IsNullOrEmpty(nhibernateSettings["connection.connection_string"]))
                    {
                        //instantiate Cache manager 
                        _cacheManager = new PersistenceManager(nhibernateSettings);
                    }
                    else
                    {
                        throw new Exception("Cache database connection string is empty");
                    }

                    try
                    {
                        var binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

                        // FileMode.Create creates or truncates the file, so every rebuild
                        // overwrites the earlier one.
                        fileStream = File.Open("PersistenceManagerForCache_3_1.osl", FileMode.Create);

                        binaryFormatter.Serialize(fileStream, _cacheManager);

                        // The flag is set only after a complete write; on IOException it stays
                        // false and the next call builds again. Other exceptions from Serialize
                        // are not caught and leave the method once finally has closed the stream.
                        _isCacheManagerCreated = true;
                    }
                    catch (IOException)
                    {
                        _isCacheManagerCreated = false;
                    }
                    finally
                    {
                        if (fileStream != null)
                        {
                            fileStream.Close();
                        }
                    }
                }
            }
            return _cacheManager;
        }

        /// <summary>
        /// Same read-or-build steps as CachePersistenceManager for the report database, with its
        /// own file and flag, logging read and write failures as warnings.
        /// </summary>
        public IPersistenceManager ReportPersistenceManager()
        {
            lock (SynchRoot)
            {
                ILog logger = LogManager.GetLogger(GetType());
                Stream fileStream = null;

                if (_isReportManagerCreated)
                {
                    try
                    {
                        var binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter { Binder = new PersistenceManagerBinder() };

                        fileStream = File.Open("PersistenceManagerForReport_3_1.osl", FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);

                        _reportManager = (PersistenceManager)binaryFormatter.Deserialize(fileStream);
                    }
                    catch (IOException)
                    {
                        logger.Warn("IO Exception while deserializing. Creating new persistency manager");

                        _isReportManagerCreated = false;
                    }
                    catch (Exception exc)
                    {
                        logger.Warn(exc);

                        _isReportManagerCreated = false;
                    }
                    finally
                    {
                        if (fileStream != null)
                        {
                            fileStream.Close();
                        }
                        if (_reportManager == null)
                        {
                            _isReportManagerCreated = false;
                        }
                    }
                }

                if (!_isReportManagerCreated)
                {
                    var nhibernateSettings = GetDefaultNHibernateSettings();

                    if (nhibernateSettings != null && nhibernateSettings.Count > 0)
                    {
                        //setting Report db's connection string as per requirement
                        nhibernateSettings["connection.connection_string"] = EnvironmentVariablesManager.ReportConnectionString;
                    }
                    else
                    {
                        throw new Exception("Default nhibernate settings not set");
                    }

                    //validate db with connection string
                    if (nhibernateSettings.ContainsKey("connection.connection_string") && !string.IsNullOrEmpty(nhibernateSettings["connection.connection_string"]))
                    {
                        //instantiate Report manager 
                        _reportManager = new PersistenceManager(nhibernateSettings);
                    }
                    else
                    {
                        throw new Exception("Report database connection string is empty");
                    }

                    try
                    {
                        var binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

                        fileStream = File.Open("PersistenceManagerForReport_3_1.osl", FileMode.Create);

                        binaryFormatter.Serialize(fileStream, _reportManager);

                        _isReportManagerCreated = true;
                    }
                    catch (IOException)
                    {
                        logger.Warn("IO Exception while serializing. Not saving persistency manager");

                        _isReportManagerCreated = false;
                    }
                    finally
                    {
                        if (fileStream != null)
                        {
                            fileStream.Close();
                        }
                    }
                }
            }
            return _reportManager;
        }

        /// <summary>
        /// Get the session object.
        /// </summary>
        public ISession Session
        {
            // Opens the session on first use, then runs up to three pings; each failed ping makes
            // CheckConnectionState open a new session, which the next round tests. After three
            // failures, the session opened last is returned untested.
            get
            {
                if (_session == null)
                {
                    // Opening is serialized on the factory object, which every manager with the
                    // same cache key shares.
                    lock (_sessionFactory)
                    {
                        _session = _sessionFactory.OpenSession();
                    }
                }
                for (int i = 0; i != 3; i++)
                {
                    if (CheckConnectionState())
                        break;
                }
                return _session;
            }
        }

        public IStatelessSession StatelessSession
        {
            get
            {
                // Every read opens a separate stateless session.
                return _sessionFactory.OpenStatelessSession();
            }
        }

        /// <summary>
        /// Disposes the nested managers, then closes this manager's own session; the session
        /// factory is not closed here, Close does that.
        /// </summary>
        public void Dispose()
        {
            if (_nativeManager != null)
            {
                _nativeManager.Dispose();
            }
            if (_reportManager != null)
            {
                _reportManager.Dispose();
            }
            if (_cacheManager != null)
            {
                _cacheManager.Dispose();
            }
            if (_cdrManager != null)
            {
                _cdrManager.Dispose();
            }
            CloseSession();
            GC.SuppressFinalize(this);
        }

        public void Close()
        {
            // The factory closed here is the one SessionFactoryCache keeps for this key and hands
            // to every manager built with that key later.
            _sessionFactory.Close();
        }

        /// <summary>
        /// Deletes within its own transaction. Each read of Session runs the ping query, so this
        /// method pings three times.
        /// </summary>
        public void Delete<T>(T item)
        {
            using (Session.BeginTransaction())
            {
                Session.Delete(item);
                Session.Transaction.Commit();
            }
        }

        /// <summary>
        /// Delete the given list of items from the database.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="itemsToDelete"></param>
        public void Delete<T>(IList<T> itemsToDelete)
        {
            // Each item gets its own transaction, so a failure part-way leaves the earlier deletes
            // committed; a null or empty list does nothing.
            if (itemsToDelete != null && itemsToDelete.Count > 0)
            {
                foreach (T item in itemsToDelete)
                {
                    using (Session.BeginTransaction())
                    {
                        Session.Delete(item);
                        Session.Transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// All items share one transaction. A null or empty list commits nothing, and the
        /// transaction is disposed uncommitted.
        /// </summary>
        public void Save<T>(IList<T> items)
        {
            using (Session.BeginTransaction())
            {
                //objects can be multiple but will always be of same type and constitutes a table
                if (items != null && items.Count > 0)
                {
                    foreach (T nextItem in items)
                    {
                        Session.SaveOrUpdate(nextItem);
                    }

                    Session.Transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Closes and disposes the session and clears the field, so the next Session read opens a
        /// new one. Exceptions are swallowed, and if Close or Dispose throws, the field keeps the
        /// old session.
        /// </summary>
        public void CloseSession()
        {

            try
            {
                if (_session != null)
                {
                    if (_session.IsOpen)
                        _session.Close();
                    _session.Dispose();
                    _session = null;
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// After the commit, Refresh reloads the item from the database so values the database set
        /// appear on the object.
        /// </summary>
        public void Save<T>(T item)
        {
            using (Session.BeginTransaction())
            {
                Session.SaveOrUpdate(item);

                Session.Transaction.Commit();

                Session.Refresh(item);
            }
        }

        /// <summary>
        /// Works on a fresh stateless session, so nothing is cached or tracked; Update issues an
        /// update per item, and the transaction commits even for an empty list.
        /// </summary>
        public void SaveStateLessData<T>(IList<T> items)
        {
            var session = StatelessSession;
            using (session.BeginTransaction())
            {
                //objects can be multiple but will always be of same type and constitutes a table
                if (items != null && items.Count > 0)
                {
                    foreach (T nextItem in items)
                    {
                        session.Update(nextItem);
                    }
                }
                session.Transaction.Commit();
            }
        }

        /// <summary>
        /// Save always inserts, unlike SaveOrUpdate.
        /// </summary>
        public void SaveOnly<T>(T item)
        {
            using (Session.BeginTransaction())
            {
                Session.Save(item);

                Session.Transaction.Commit();

                Session.Refresh(item);
            }
        }

        /// <summary>
        /// Update treats the item as already stored and never inserts it.
        /// </summary>
        public void UpdateOnly<T>(T item)
        {
            using (Session.BeginTransaction())
            {
                Session.Update(item);

                Session.Transaction.Commit();

                Session.Refresh(item);
            }
        }

        /// <summary>
        /// Config the default NHibernate.
        /// </summary>
        /// <param name="settings"></param>
        private void ConfigureNHibernate(IDictionary<string, string> settings)
        {
            // The cache key is the connection string with any default_schema appended: connection
            // string cs with schema S1 gives csS1, so one server reached with two schemas gets two
            // factories.
            string schemaName = string.Empty;
            settings.TryGetValue("default_schema", out schemaName);
           
            string connectionString = !string.IsNullOrEmpty(schemaName) ? settings["connection.connection_string"] + schemaName : settings["connection.connection_string"];
            
            // ContainsKey and TryAdd are separate steps, so two threads may both build a factory
            // for one key; the lock serializes builds on the shared configuration, and TryAdd
            // keeps the first factory and discards the other.
            if (!SessionFactoryCache.ContainsKey(connectionString))
            {
                var config = GetConfiguration(settings);
                lock (config)
                {
                    SessionFactoryCache.TryAdd(connectionString, config.BuildSessionFactory());
                }
            }

            _sessionFactory = SessionFactoryCache[connectionString];
        }

        /// <summary>
        /// Builds the configuration for the given settings, if it hasn't been already.
        /// </summary>
        /// <returns>The cached configuration.</returns>
        private Configuration GetConfiguration(IDictionary<string, string> settings)
        {
            string schemaName = string.Empty;
            settings.TryGetValue("default_schema", out schemaName);
            string connectionString = !string.IsNullOrEmpty(schemaName) ? settings["connection.connection_string"] + schemaName : settings["connection.connection_string"];

            // Builds and caches a configuration once per key, with mappings from every
            // *.Entities.dll found.
            if (!ConfigCache.ContainsKey(connectionString))
            {
                var conf = new Configuration();
                conf.SetProperties(settings);
                string asmPath = AppDomain.CurrentDomain.BaseDirectory;
                // Mapping assemblies are searched in the application base directory, then in its
                // bin subfolder, then in a bin folder under the path from the environment
                // variable; that last path is used only when no bin subfolder exists.
                string[] assemblies = System.IO.Directory.GetFiles(asmPath, "*.Entities.dll");

                if (assemblies.Length == 0)
                {
                    if (System.IO.Directory.Exists(asmPath + "bin"))
                    {
                        assemblies = System.IO.Directory.GetFiles(asmPath + "bin", "*.Entities.dll");
                    }
                    else
                    {
                        asmPath = System.IO.Path.Combine(EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_Folder"), "Web", "Dorneno.Kcs.SystemComponents.WebApi", "bin");
                        assemblies = System.IO.Directory.GetFiles(asmPath, "*.Entities.dll");
                    }
                }

                if (assemblies.Length > 0)
                {
                    foreach (string assembly in assemblies)
                    {
                        conf.AddAssembly(Assembly.LoadFile(assembly));
                    }
                    // BuildMappings runs once here, before the configuration is cached.
                    conf.BuildMappings();

                    ConfigCache.TryAdd(connectionString, conf);
                }
                else
                {
                    // Nothing is cached in this case, so the lookup below throws
                    // KeyNotFoundException.
                    _logger.Error("Could not find Configuration.Entities.dll required to generate PersistanceManager instance");
                }
            }

            return ConfigCache[connectionString];
        }

        /// <summary>
        /// Checks for connection to DB. 
        /// This method fetches 1 row from DB. This method is intended to use when connection times out adfter 15 minutes of idle time.
        /// </summary>
        /// <returns></returns>
        private bool CheckConnectionState()
        {
            // Returns true when no session exists or the ping succeeds; any failure opens a
            // replacement session and returns false, so Session pings again.
            bool isValid = true;

            if (_session != null)
            {
                try
                {
                    var query = _session.CreateSQLQuery(_dummySqlQuery);
                    query.List<object>();
                }
                catch
                {
                    // if anything is wrong with the session, the session needs to be recreated.
                    isValid = false;
                    lock (_sessionFactory)
                    {
                        _session = _sessionFactory.OpenSession();
                    }
                }
            }
            return isValid;
        }

        /// <summary>
        /// Picks default settings from the environment's database type: SQL, ORA and MYS, in any
        /// letter case, select SQL Server, Oracle or MySQL, and any other value gives null. The
        /// connection string is left empty for the factory methods to fill.
        /// </summary>
        private Dictionary<string, string> GetDefaultNHibernateSettings()
        {
            Dictionary<string, string> settings = null;

            switch (EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_DatabaseType").ToUpperInvariant())
            {
                case "SQL":
                    settings = new Dictionary<string, string>();
                    settings.Add("connection.provider_class", "NHibernate.Connection.DriverConnectionProvider");
                    settings.Add("connection.driver_class", "NHibernate.Driver.SqlClientDriver");
                    settings.Add("connection.release_mode", "auto");
                    settings.Add("dialect", "NHibernate.Dialect.MsSql2005Dialect");
                    settings.Add("connection.connection_string", "");
                    settings.Add("connection.isolation", "Unspecified");
                    settings.Add("adonet.batch_size", "0");
                    break;
                case "ORA":
                    settings = new Dictionary<string, string>();
                    settings.Add("connection.provider_class", "NHibernate.Connection.DriverConnectionProvider");
                    settings.Add("connection.driver_class", "NHibernate.Driver.OracleClientDriver");
                    settings.Add("connection.release_mode", "auto");
                    settings.Add("dialect", "NHibernate.Dialect.Oracle10gDialect");
                    settings.Add("connection.connection_string", "");
                    settings.Add("connection.isolation", "Unspecified");
                    settings.Add("adonet.batch_size", "0");
                    // An empty schema name means the constructor adds no default_schema.
                    settings.Add("schemaName", "");
                    break;
                case "MYS":
                    settings = new Dictionary<string, string>();
                    settings.Add("connection.provider_class", "NHibernate.Connection.DriverConnectionProvider");
                    settings.Add("connection.driver_class", "NHibernate.Driver.MySqlDataDriver");
                    settings.Add("connection.release_mode", "auto");
                    settings.Add("dialect", "NHibernate.Dialect.MySQL5Dialect");
                    settings.Add("connection.connection_string", "");
                    settings.Add("connection.isolation", "Unspecified");
                    settings.Add("adonet.batch_size", "0");
                    break;
            }

            return settings;
        }

        /// <summary>
        /// Reads back only the types that the manager writes to its file (the manager, its database
        /// type, and the session factory with its query plan cache, which stands for the factory of
        /// this process); a file holding any other type is not read, and a new manager is made.
        /// </summary>
        private sealed class PersistenceManagerBinder : System.Runtime.Serialization.SerializationBinder
        {
            /// <summary>
            /// Matches the full type name and the simple assembly name, so the version and key in
            /// assemblyName are ignored; a file naming NHibernate.Impl.SessionFactoryImpl from any
            /// NHibernate version binds. Anything else throws SerializationException, which both
            /// readers catch before rebuilding.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                foreach (Type type in new[] { typeof(PersistenceManager), typeof(DatabaseType), typeof(NHibernate.Impl.SessionFactoryImpl), typeof(NHibernate.Engine.Query.QueryPlanCache), typeof(SimpleMRUCache), typeof(SoftLimitMRUCache), typeof(object) })
                {
                    if (type.FullName == typeName && type.Assembly.GetName().Name == new AssemblyName(assemblyName).Name)
                    {
                        return type;
                    }
                }
                throw new System.Runtime.Serialization.SerializationException("Type not expected in the persistence manager file: " + typeName);
            }
        }

    }
}
