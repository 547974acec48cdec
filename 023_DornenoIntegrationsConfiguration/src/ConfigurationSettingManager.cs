/*
 * Loads an integration's configuration once, at construction, and then serves typed lookups from
 * it. Initialize picks one source: an instance id (passed in or read from StUF_InstanceId), whose
 * settings come from the cache or the remote configuration service; an explicitly provided file;
 * or the product directory's *_Settings.xml, falling back to local AppSettings. Each source ends
 * with ConfigurationgCacheManager writing entries to the process-wide HttpRuntime.Cache, keyed by
 * the upper-cased instance id. LoadSettingsFromCache then reads Settings, SettingCollections,
 * Vendors and Metadata back from those entries. The getters read these fields, so construction
 * must finish first, and it can block for the 15-second container delay and the service retries.
 */
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Common.Security;
using Dorneno.Integrations.DataLayer.SQLite;
using log4net;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading;
using System.Web;
using System.Xml;
using System.Xml.Linq;

namespace Dorneno.Integrations.Configuration
{
    public class ConfigurationSettingManager : IConfigurationSettingManager
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ConfigurationSettingManager));
        /// <summary>
        /// Token in a setting value that GetStringValue replaces with ProductDirectoryPath.
        /// </summary>
        public const string INSTALLATION_PATH = "%INSTALLATION_PATH%";
        /// <summary>
        /// When true, LoadSettings overwrites the located settings file with the XML fetched from
        /// the service.
        /// </summary>
        private bool updateConfigFile;
        /// <summary>
        /// Set only by the file-path constructor; it makes Initialize load that file, but only when
        /// no instance id is found in the environment.
        /// </summary>
        private bool isFileProvided;
        /// <summary>
        /// Set only by the (instanceId, version) constructor, so LoadSettingsUsingInstanceId keeps
        /// the given Version instead of reading it from the product metadata file.
        /// </summary>
        private bool isInstanceIdProvidedByIntegration;

        /// <summary>
        /// Same as passing updateConfigFile false: the located settings file is never rewritten.
        /// </summary>
        public ConfigurationSettingManager() : this(false) { }

        /// <summary>
        /// Even with a valid file, Initialize still prefers a non-blank StUF_InstanceId environment
        /// variable, and in that case the file is not read.
        /// </summary>
        public ConfigurationSettingManager(string configFilePath)
        {
            if (string.IsNullOrWhiteSpace(configFilePath))
            {
                throw new ArgumentNullException(nameof(configFilePath));
            }

            // Throws for a missing or zero-length file before any field is set, so no half-built
            // manager exists.
            ValidateConfigFile(configFilePath);

            SettingsFilePath = configFilePath;
            isFileProvided = true;

            Initialize();
        }

        public ConfigurationSettingManager(bool updateConfigFile)
        {
            this.updateConfigFile = updateConfigFile;
            Initialize();
        }

        /// <summary>
        /// Because InstanceId is already set, Initialize skips the container delay and the
        /// environment lookup and goes straight to the cache or the service.
        /// </summary>
        public ConfigurationSettingManager(string instanceId, string version)
        {
            if (string.IsNullOrEmpty(instanceId))
            {
                throw new ArgumentNullException("InstanceId");
            }
            if (string.IsNullOrEmpty(version))
            {
                throw new ArgumentNullException("Version");
            }

            InstanceId = instanceId;
            Version = version;
            isInstanceIdProvidedByIntegration = true;
            Initialize();
        }

        /// <summary>
        /// Base for the installation-path token; it is found by the directory search or set to the
        /// provided file's folder, and it stays unset when the integration supplies the instance
        /// id.
        /// </summary>
        public string ProductDirectoryPath { get; private set; }
        /// <summary>
        /// Either the provided file, or the first *_Settings.xml that LoadSettings finds in the
        /// product directory (empty when none matches).
        /// </summary>
        public string SettingsFilePath { get; private set; }
        public bool IsInitialized { get; private set; }
        /// <summary>
        /// Set by the loaders from the parsed XML; if still null, LoadSettingsFromCache takes the
        /// cached "Metadata_" entry.
        /// </summary>
        public ConfigMetadata Metadata { get; private set; }
        /// <summary>
        /// Read from StUF_RabbitMqUrl on every Initialize call, whichever settings source is used.
        /// </summary>
        public string RabbitMqUrl { get; private set; }
        /// <summary>
        /// Flat key/value settings taken from the cache; null when nothing was cached under the id.
        /// </summary>
        private Dictionary<string, string> Settings { get; set; }
        /// <summary>
        /// Named groups of key/value settings, one per child of SettingCollections, or
        /// "DocumentCategory" when loaded from the local database.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> SettingCollections { get; set; }
        private List<Vendor> Vendors { get; set; }
        /// <summary>
        /// Set by the constructor or from StUF_InstanceId; on the file and product-directory paths
        /// the id in use comes from Metadata instead, and this stays empty.
        /// </summary>
        private string InstanceId { get; set; }
        private string Version { get; set; }

        /// <summary>
        /// Order of precedence: a non-blank instance id, then a provided file, then the
        /// product-directory search. For example, the default constructor with StUF_InstanceId
        /// unset goes to LoadSettings. The outcome is stored in IsInitialized and returned;
        /// failures are logged, not thrown, except where noted in LoadSettingsUsingInstanceId.
        /// </summary>
        public bool Initialize()
        {
            if (string.IsNullOrWhiteSpace(InstanceId))
            {
                Logger.DebugFormat("Retrieving InstanceId from environment variable...");

                // The delay applies only in container mode and only when the id must be read from
                // the environment.
                if (Utility.IsContainerMode())
                {
                   var integrationName = ConfigurationManager.AppSettings["IntegrationName"];

                    // In container mode every integration other than ALDEVIK waits 15 seconds before
                    // reading the instance id from the environment.
                    if (string.IsNullOrWhiteSpace(integrationName) || string.Compare(integrationName, "ALDEVIK", StringComparison.OrdinalIgnoreCase) != 0)
                    {
                        Logger.DebugFormat("Delay 15s :Started");
                        Thread.Sleep(15000);
                        Logger.DebugFormat("Delay 15s :Ends");
                    }
                }

                // If the variable is unset or blank, Initialize falls through to the file or
                // directory paths below.
                InstanceId = EnvironmentVariable.Get("StUF_InstanceId");
            }

            RabbitMqUrl = EnvironmentVariable.Get("StUF_RabbitMqUrl");
            Logger.DebugFormat("InstanceId:'{0}'", InstanceId);
            Logger.DebugFormat("isFileProvided:'{0}'", isFileProvided);

            if (!string.IsNullOrWhiteSpace(InstanceId))
            {
                IsInitialized = LoadSettingsUsingInstanceId();
            }
            else if (isFileProvided)
            {
                IsInitialized = LoadSettingFromConfigFile();
            }
            else
            {
                IsInitialized = LoadSettings();
            }

            return IsInitialized;
        }

        /// <summary>
        /// A missing file raises ArgumentException; an existing but empty file raises a plain
        /// Exception.
        /// </summary>
        private void ValidateConfigFile(string configFilePath)
        {
            if (System.IO.File.Exists(configFilePath) == false)
            {
                throw new ArgumentException("Provided configFilePath is not valid.");
            }

            var file = new FileInfo(configFilePath);
            if (file.Length == 0)
            {
                throw new Exception(string.Format("Provided configuration file is of size 0kb, please download the configuration from config.service.example. Config file path:'{0}'", configFilePath));
            }
        }

        /// <summary>
        /// With the id from the environment, the version is read from the product's *ixml file.
        /// These calls are not inside a try, so if no metadata file is found Initialize throws
        /// instead of returning false.
        /// </summary>
        private bool LoadSettingsUsingInstanceId()
        {
            if (!isInstanceIdProvidedByIntegration)
            {
                ProductDirectoryPath = Utility.GetProductDirectoryPath();
                string productMetadataFilePath = Utility.GetProductMetadataFilePath(ProductDirectoryPath);
                Version = Utility.GetInstalledProductVersion(productMetadataFilePath);
            }

            return LoadSettingsForInstanceId();
        }

        /// <summary>
        /// Tries the cache first and calls the service only on a miss; no local file is used as a
        /// fallback on this path.
        /// </summary>
        private bool LoadSettingsForInstanceId()
        {
            Logger.DebugFormat("LoadSettings for InstanceId:'{0}'", InstanceId);
            bool isLoaded = false;

            try
            {
                // HttpRuntime.Cache is shared by the whole process, so an earlier load for the
                // same id, in any instance, makes this succeed without a service call.
                isLoaded = LoadSettingsFromCache(InstanceId);

                if (!isLoaded)
                {
                    // Returns null when the service was already marked unavailable or all retries
                    // failed; that is logged below and the result is false.
                    var settingsXml = Utility.GetSettingsXml(InstanceId, Version, authSecret: null);
                    if (!string.IsNullOrEmpty(settingsXml))
                    {
                        var outputXmlDocument = new XmlDocument();
                        outputXmlDocument.LoadXml(settingsXml);
                        ConfigurationgCacheManager.CreateCache(outputXmlDocument, InstanceId);
                        // Metadata may still be null here, so success depends on the "Metadata_"
                        // entry that CreateCache built from the root/Info node.
                        isLoaded = LoadSettingsFromCache(InstanceId);
                        var xDoc = XDocument.Parse(settingsXml);
                        // Replaces whatever the cache step set with metadata parsed from the whole
                        // response.
                        Metadata = new ConfigMetadata(xDoc);
                    }
                    else
                    {
                        Logger.ErrorFormat("Failed to load settings from cloud for InstanceId:'{0}'", InstanceId);
                    }
                }
            }
            catch (Exception ex)
            {
                // Malformed XML and cache-type mismatches end here, and the method returns false.
                Logger.Error(ex.ToString());
            }

            return isLoaded;
        }

        private bool LoadSettings()
        {
            Logger.Debug("LoadSettings...");
            bool isLoaded = false;

            try
            {
                // An empty result leaves SettingsFilePath unchanged, which for the default
                // constructor means null, so control goes to the local AppSettings branch.
                ProductDirectoryPath = Utility.GetProductDirectoryPath();
                if (!string.IsNullOrWhiteSpace(ProductDirectoryPath))
                {
                    SettingsFilePath = Utility.GetCloudConfigurationFilePath(ProductDirectoryPath);
                }

                if (!string.IsNullOrWhiteSpace(SettingsFilePath))
                {
                    // A zero-length file throws here; the catch below turns that into a false
                    // result.
                    ValidateConfigFile(SettingsFilePath);
                    Logger.DebugFormat("Loading settings from Cloud...");
                    XDocument cloudConfigurationDoc = XDocument.Load(SettingsFilePath);
                    // The file's metadata supplies the instance id used as the cache key and the
                    // auth secret sent to the service.
                    Metadata = new ConfigMetadata(cloudConfigurationDoc);
                    Logger.DebugFormat("InstanceId='{0}'", Metadata.InstanceId);

                    isLoaded = LoadSettingsFromCache(Metadata.InstanceId);

                    if (!isLoaded)
                    {
                        // The version comes from the product metadata file in the same directory
                        // as the settings file.
                        var version = Utility.GetInstalledProductVersion(Utility.GetProductMetadataFilePath(ProductDirectoryPath));
                        var settingsXml = Utility.GetSettingsXml(Metadata.InstanceId, version, Metadata.AuthSecret);

                        if (!string.IsNullOrWhiteSpace(settingsXml))
                        {
                            // The fetched XML is written back only on success and only when the
                            // constructor asked for it.
                            if (updateConfigFile)
                            {
                                Logger.DebugFormat("Updating settings xml for file : {0}", SettingsFilePath);
                                File.WriteAllText(SettingsFilePath, settingsXml);
                            }
                        }
                        else
                        {
                            Logger.DebugFormat("Faild to get settting from Cloud service. So loading setting from filepath '{0}'", SettingsFilePath);
                            // When the service returns nothing, the local file's own content is
                            // cached, so the file must have the same root/Settings layout as the
                            // service response.
                            settingsXml = File.ReadAllText(SettingsFilePath);

                        }
                        var outputXmlDocument = new XmlDocument();
                        outputXmlDocument.LoadXml(settingsXml);
                        ConfigurationgCacheManager.CreateCache(outputXmlDocument, Metadata.InstanceId);
                        isLoaded = LoadSettingsFromCache(Metadata.InstanceId);
                    }
                }
                else
                {
                    Logger.DebugFormat("Loading settings from Local...");
                    // Cache keys become "LOCAL", "Collection_LOCAL" and "VendorsLOCAL".
                    const string LocalConfigInstanceId = "Local";
                    // The local cache stores no metadata, so, unless Metadata is already set or a
                    // "Metadata_LOCAL" entry exists, this returns true only when IntegrationName
                    // is ALDEVIK.
                    isLoaded = LoadSettingsFromCache(LocalConfigInstanceId);

                    if (!isLoaded)
                    {
                        ConfigurationgCacheManager.CreateCache(LocalConfigInstanceId);
                        isLoaded = LoadSettingsFromCache(LocalConfigInstanceId);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, ex);
            }
            Logger.Debug("LoadSettings completed.");

            return isLoaded;
        }

        /// <summary>
        /// Uses the provided file as the only source, with no cache check and no service call; any
        /// existing entries for its instance id are replaced.
        /// </summary>
        private bool LoadSettingFromConfigFile()
        {
            bool isLoaded = false;

            try
            {
                Logger.DebugFormat("Loading setting from filepath {0}", SettingsFilePath);
                // The installation-path token then resolves to the folder that holds the provided
                // file.
                ProductDirectoryPath = Path.GetDirectoryName(SettingsFilePath);
                Logger.DebugFormat("ProductDirectoryPath='{0}'", ProductDirectoryPath);

                XDocument configurationDocument = XDocument.Load(SettingsFilePath);
                Metadata = new ConfigMetadata(configurationDocument);
                Logger.DebugFormat("InstanceId='{0}'", Metadata.InstanceId);

                // The file is read a second time as an XmlDocument, because CreateCache takes that
                // type.
                var settingsXml = File.ReadAllText(SettingsFilePath);
                var outputXmlDocument = new XmlDocument();
                outputXmlDocument.LoadXml(settingsXml);
                ConfigurationgCacheManager.CreateCache(outputXmlDocument, Metadata.InstanceId);
                isLoaded = LoadSettingsFromCache(Metadata.InstanceId);

                Logger.Debug("Settings loaded successfully.");
            }
            catch (Exception ex)
            {
                Logger.Error(ex, ex);
            }
            return isLoaded;
        }

        /// <summary>
        /// Success needs cached settings plus metadata with an instance id, except for ALDEVIK, where
        /// settings alone are enough.
        /// </summary>
        private bool LoadSettingsFromCache(string instanceId)
        {
            var isLoaded = false;

            try
            {
                Logger.DebugFormat("LoadSettingsFromCache : Started ");
                // Upper-casing matches the keys CreateCache writes, so ids that differ only in
                // letter case share one set of entries.
                string key = instanceId.ToUpperInvariant();
                Settings = (Dictionary<string, string>)HttpRuntime.Cache.Get(key);
                SettingCollections = (Dictionary<string, Dictionary<string, string>>)HttpRuntime.Cache.Get("Collection_" + key);
                Vendors = (List<Vendor>)HttpRuntime.Cache.Get("Vendors" + key);
                Logger.DebugFormat($"Metadata value is : {Metadata} ");

                // Metadata set by the caller before this call is kept; the cached copy is used
                // only to fill a null.
                if (Metadata == null)
                {
                    Metadata = HttpRuntime.Cache.Get("Metadata_" + key) as ConfigMetadata;
                    Logger.DebugFormat($"Metadata value updated from cache : {Metadata} ");
                }

                var productName = ConfigurationManager.AppSettings["IntegrationName"];

                // The product-name comparison ignores case, so "aldevik" with settings present and
                // no metadata also counts as loaded.
                if ((Settings != null && Metadata != null && Metadata?.InstanceId != null) || (Settings != null && !string.IsNullOrWhiteSpace(productName) && string.Compare(productName, "ALDEVIK", StringComparison.OrdinalIgnoreCase) == 0))
                {
                    isLoaded = true;
                }

                Logger.DebugFormat($"LoadSettingsFromCache return value is : {isLoaded}");
            }

            catch (Exception ex)
            {
                Logger.Error(ex, ex);
            }
            return isLoaded;
        }

        public string GetStringValue(string key)
        {
            return GetStringValue(key, defaultValue: null);
        }

        public string GetStringValue(string key, string defaultValue)
        {
            return GetStringValue(key, defaultValue, false);
        }

        /// <summary>
        /// Lookup order: the environment variable (only when requested and in container mode), then
        /// Settings, then defaultValue. The result then gets path-token replacement, decryption for
        /// secret keys, and a last default fallback.
        /// </summary>
        public string GetStringValue(string key, string defaultValue, bool tryLoadFromEnvVar)
        {
            string configValue = string.Empty;
            bool isSecret = false;

            try
            {
                string value = null;

                // The variable name is the key with a "StUF_" prefix, for example "Port" becomes
                // StUF_Port; a blank value falls through to Settings.
                if (tryLoadFromEnvVar && Utility.IsContainerMode() && !string.IsNullOrWhiteSpace(value = EnvironmentVariable.Get("StUF_" + key)))
                {
                    Logger.Debug($"Loading setting '{key}' from EnvironmentVariable.");
                    configValue = value;
                }
                else if (Settings.ContainsKey(key))
                {
                    configValue = Settings[key];
                }
                else
                {
                    configValue = defaultValue;
                    Logger.DebugFormat("Given key={0} not found returning default value", key);
                }

                // Example: "%INSTALLATION_PATH%\Logs" with ProductDirectoryPath "C:\Prod" becomes
                // "C:\Prod\Logs".
                if (configValue != null && configValue.Contains(INSTALLATION_PATH))
                {
                    configValue = configValue.Replace(INSTALLATION_PATH, ProductDirectoryPath);
                }

                // Any key containing "password" in any letter case counts as secret, for example
                // "DbPassword".
                isSecret = key.ToLower().Contains("password");

                // A default returned for a secret key is also passed through decryption.
                if (!string.IsNullOrEmpty(configValue) & isSecret)
                {
                    // The decryption key is the StUF_InstanceId environment value, else the
                    // metadata id, else the constructor id.
                    string instanceId = EnvironmentVariable.Get("StUF_InstanceId")
                        ?? Metadata?.InstanceId
                        ?? InstanceId;
                    configValue = Encryption.TryRijndaelDecrypt(configValue, instanceId);
                }

                if (!isSecret)
                {
                    Logger.DebugFormat("Key='{0}' DefaultValue='{1}' ConfiguredValue='{2}'", key, defaultValue ?? "Unspecified", configValue);
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Failed to retrieve value for Key='{0}'{1}Error:{2} ", key, Environment.NewLine, ex);
            }

            // A missing, empty or whitespace-only result is replaced by a non-empty default; an
            // empty default leaves it as it is.
            if (!string.IsNullOrEmpty(defaultValue) && string.IsNullOrWhiteSpace(configValue))
            {
                configValue = defaultValue;
            }

            // Secret values are never written to the log, not even in the final trace.
            if (!isSecret)
            {
                Logger.DebugFormat("ValueReturned={0}", configValue);
            }
            return configValue;
        }

        /// <summary>
        /// Returns null when no collections were loaded or the name is absent. Names from XML match
        /// ignoring case; names from the local database must match exactly.
        /// </summary>
        public Dictionary<string, string> GetSettingCollection(string key)
        {
            Dictionary<string, string> settingCollection = null;
            if (SettingCollections != null && SettingCollections.ContainsKey(key))
            {
                settingCollection = SettingCollections[key];
            }
            return settingCollection;
        }

        public bool GetBoolValue(string key)
        {
            return GetBoolValue(key, defaultValue: null);
        }

        /// <summary>
        /// Tolerates a null Settings dictionary. A missing or unparsable value gives defaultValue,
        /// or false when none is given; for example "yes" gives false.
        /// </summary>
        public bool GetBoolValue(string key, bool? defaultValue)
        {
            bool configValue = false;

            try
            {
                string value = string.Empty;
                if (Settings?.ContainsKey(key) ?? false)
                {
                    value = Settings[key];
                }
                else
                {
                    Logger.DebugFormat("Given key={0} not found returning default value", key);
                }
                if (defaultValue != null)
                {
                    Logger.DebugFormat("Key='{0}' DefaultValue='{1}' ConfiguredValue='{2}'", key, defaultValue.Value, value);
                }
                else
                {
                    Logger.DebugFormat("Key='{0}' DefaultValue='{1}' ConfiguredValue='{2}'", key, "Unspecified", value);
                }
                Logger.DebugFormat("ConfiguredValue={0}", value);

                // bool.TryParse accepts "true" or "false" in any letter case, and a failed parse
                // leaves configValue false.
                if (!bool.TryParse(value, out configValue) && defaultValue != null)
                {
                    configValue = defaultValue.Value;
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Failed to retrieve value for Key='{0}'{1}Error:{2}", key, Environment.NewLine, ex);
            }

            Logger.DebugFormat("ValueReturned={0}", configValue);
            return configValue;
        }

        public int GetIntegerValue(string key)
        {
            return GetIntegerValue(key, defaultValue: null);
        }

        /// <summary>
        /// A missing key parses the empty string, which fails, so the result is defaultValue or 0.
        /// </summary>
        public int GetIntegerValue(string key, int? defaultValue)
        {
            int configValue = 0;

            try
            {
                string value = string.Empty;
                if (Settings.ContainsKey(key))
                {
                    value = Settings[key];
                }
                else
                {
                    Logger.DebugFormat("Given key={0} not found returning default value", key);
                }
                if (defaultValue != null)
                {
                    Logger.DebugFormat("Key='{0}' DefaultValue='{1}' ConfiguredValue='{2}'", key, defaultValue.Value, value);
                }
                else
                {
                    Logger.DebugFormat("Key='{0}' DefaultValue='{1}' ConfiguredValue='{2}'", key, "Unspecified", value);
                }

                // Example: "30" gives 30; "abc" or an out-of-range "99999999999" gives 10 with
                // default 10, or 0 with no default.
                if (!int.TryParse(value, out configValue) && defaultValue != null)
                {
                    configValue = defaultValue.Value;
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Failed to retrieve value for Key='{0}'{1}Error:{2}", key, Environment.NewLine, ex);
            }

            Logger.DebugFormat("ValueReturned={0}", configValue);
            return configValue;
        }

        public uint GetUIntegerValue(string key)
        {
            return GetUIntegerValue(key, defaultValue: null);
        }

        /// <summary>
        /// Same rules as GetIntegerValue, with one difference: negative text such as "-1" fails to
        /// parse and gives defaultValue or 0.
        /// </summary>
        public uint GetUIntegerValue(string key, uint? defaultValue)
        {
            uint configValue = 0;

            try
            {
                string value = string.Empty;
                if (Settings.ContainsKey(key))
                {
                    value = Settings[key];
                    if (defaultValue != null)
                    {
                        Logger.DebugFormat("Key='{0}' DefaultValue='{1}' ConfiguredValue='{2}'", key, defaultValue.Value, value);
                    }
                    else
                    {
                        Logger.DebugFormat("Key='{0}' DefaultValue='{1}' ConfiguredValue='{2}'", key, "Unspecified", value);
                    }
                }
                else
                {
                    Logger.Debug("The key is not present,returning default value");
                    Logger.DebugFormat("Key='{0}' DefaultValue='{1}'", key, defaultValue);
                }

                if (!uint.TryParse(value, out configValue) && defaultValue != null)
                {
                    configValue = defaultValue.Value;
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Failed to retrieve value for Key='{0}'{1}Error:{2}", key, Environment.NewLine, ex);
            }

            Logger.DebugFormat("ValueReturned={0}", configValue);
            return configValue;
        }

        /// <summary>
        /// Returns the list read from the cache, or null when no vendors were cached for the id.
        /// </summary>
        public List<Vendor> GetVendors()
        {
            return this.Vendors;
        }

        public Vendor GetVendorByApplication(string application)
        {
            if (string.IsNullOrEmpty(application))
            {
                return null;
            }

            // Returns the first vendor whose Application matches ignoring case; null when none
            // match or no vendors were loaded.
            return Vendors?.FirstOrDefault(x => x.Application.Equals(application, StringComparison.InvariantCultureIgnoreCase));
        }
    }
}
