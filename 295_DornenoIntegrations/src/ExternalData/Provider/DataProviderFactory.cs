/*
 * Resolves the IDataProvider to use for a given entity type. On the first request for a type, the
 * factory finds the matching entry in DataProviderConfiguation, loads the CLR type named there,
 * checks that it implements IDataProvider and creates it. Later requests for the same type get the
 * cached instance. Every provider the factory hands out is given the same shared setting manager.
 * Any failure along this path reaches the caller as an EdpBusinessException with code "BE100101".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Integrations.ExternalData.Common;
using Dorneno.Integrations.ExternalData.Dtos;
using log4net;
using Dorneno.Integrations.Configuration;

namespace Dorneno.Integrations.ExternalData.Provider
{
    public class DataProviderFactory : IDataProviderFactory
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DataProviderFactory));

        private static DataProviderFactory singleton;

        private static readonly object SingletonLock = new object();

        /// <summary>
        /// One provider instance for each entity type, kept for the lifetime of the process. It is
        /// read and written only under the lock in Get.
        /// </summary>
        private readonly Dictionary<QueryableEntityType, IDataProvider> loadedProviders;

        private static IConfigurationSettingManager configurationSettingManager;

        private DataProviderFactory()
        {
            loadedProviders = new Dictionary<QueryableEntityType, IDataProvider>();
        }

        public static DataProviderFactory Instance
        {
            get
            {
                // Synchronised, so threads arriving at once share a single factory and its cache.
                lock (SingletonLock)
                {
                    if (singleton == null)
                    {
                        Logger.Debug("Initializing DataProviderFactory...");
                        singleton = new DataProviderFactory();
                    }

                    return singleton;
                }
            }
        }

        /// <summary>
        /// Created lazily on first use and then shared by every provider the factory returns.
        /// </summary>
        private static IConfigurationSettingManager SettingManager
        {
            get
            {
                return configurationSettingManager ?? (configurationSettingManager = new ConfigurationSettingManager());
            }
        }

        /// <summary>
        /// Under the lock, this re-initializes the setting manager on every call and then returns
        /// the cached provider or creates one. The cached provider also has SettingManager
        /// reassigned, so each provider sees the shared manager after its initialization. If
        /// creation throws, nothing is cached, so a later call tries again. Every exception is
        /// logged and then replaced by EdpBusinessException "BE100101", with the entity type as its
        /// argument.
        /// </summary>
        public IDataProvider Get(QueryableEntityType entityType)
        {
            IDataProvider dataProvider;

            try
            {
                Logger.DebugFormat("Arranging DataProvider for '{0}' EntityType...", entityType);

                lock (this)
                {
                    SettingManager.Initialize();

                    if (loadedProviders.ContainsKey(entityType))
                    {
                        Logger.DebugFormat("The required DataProvider is already loaded.");
                        dataProvider = loadedProviders[entityType];
                        dataProvider.SettingManager = SettingManager;
                    }
                    else
                    {
                        dataProvider = GetDataProviderFromConfiguration(entityType);
                        dataProvider.SettingManager = SettingManager;
                        loadedProviders.Add(entityType, dataProvider);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(e);
                throw new EdpBusinessException("BE100101", new object[] { entityType });
            }

            return dataProvider;
        }

        private static IDataProvider GetDataProviderFromConfiguration(QueryableEntityType entityType)
        {
            Logger.DebugFormat("Retrieving DataProvider configuration...");

            GenericConfigurationElementCollection<ProviderElement> providers = DataProviderConfiguation.Instance.Providers;

            if (providers == null || !providers.Any())
            {
                throw new Exception("Providers are not configured.");
            }

            // The enum member name from entityType.ToString() is compared with the entity
            // attribute, ignoring case, so "abc" matches a member named "ABC". If several entries
            // match, the first one in configuration order wins.
            ProviderElement providerElement = providers.FirstOrDefault(x => x.Entity.Equals(entityType.ToString(), StringComparison.InvariantCultureIgnoreCase));

            if (providerElement == null)
            {
                throw new Exception(string.Format("Provider is not configured for '{0}' entity type.", entityType));
            }

            Logger.DebugFormat("DataProvider configuration found.");

            return CreateInstance<IDataProvider>(GetConfiguredType(providerElement.Type));
        }

        /// <summary>
        /// Type.GetType returns null for an unknown name instead of throwing, which is why the
        /// result is checked. A name without an assembly part is looked up only in the calling
        /// assembly and mscorlib.
        /// </summary>
        private static Type GetConfiguredType(string type)
        {
            Logger.DebugFormat("Loading '{0}' ...", type);

            if (string.IsNullOrEmpty(type))
            {
                throw new Exception("Type details are not configured for Provider.");
            }

            Type returnType = Type.GetType(type);

            if (returnType == null)
            {
                throw new Exception(string.Format("Failed to get the specified type ['{0}'].", type));
            }

            Logger.DebugFormat("Successfully loaded '{0}'.", type);

            return returnType;
        }

        /// <summary>
        /// The type must implement T and have a public parameterless constructor; otherwise
        /// Activator.CreateInstance throws.
        /// </summary>
        private static T CreateInstance<T>(Type type) where T : class
        {
            Logger.DebugFormat("Creating instance of '{0}' ...", type.FullName);


            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            // This check runs before construction, so a type that does not implement the interface
            // is rejected without creating an instance of it.
            if (!typeof(T).IsAssignableFrom(type))
            {
                throw new Exception(string.Format("Provided type '{0}' is not supported. Type should use '{1}' interface.", type.FullName, typeof(T).FullName));
            }

            var returnInstance = Activator.CreateInstance(type) as T;

            if (returnInstance == null)
            {
                throw new Exception(string.Format("Failed to create instance of the specified type ['{0}'].", type.FullName));
            }

            Logger.DebugFormat("Instance created successfully.");

            return returnInstance;
        }
    }
}
