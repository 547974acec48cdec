/*
 * Static helpers that locate the product's files and fetch its settings. They find the product
 * root by walking up from the executing assembly, pick files in that directory by wildcard, read
 * the installed version from the metadata file, call the remote configuration service with
 * retries, and detect Windows container mode. Some state is shared by the whole process.
 * isServiceAvailable is cleared by any failed service call, and every later GetSettingsXml call
 * then returns null at once. isContainerMode keeps the first detection result, and the database
 * connection string is fetched once and reused.
 */
using log4net;
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.ServiceModel;
using System.ServiceProcess;
using System.Threading;
using System.Xml;

namespace Dorneno.Integrations.Configuration
{
    public class Utility
    {
        private static ILog Logger = LogManager.GetLogger(typeof(Utility));
        /// <summary>
        /// Used when the CloudConfigurationServiceUrl app setting is missing or blank.
        /// </summary>
        private const string DefaultServiceUrl = "https://config.service.example/ConfigurationService.svc";
        /// <summary>
        /// Once false it stays false for the rest of the process, so no later call reaches the
        /// service.
        /// </summary>
        private static bool isServiceAvailable = true;
        private static string connectionString { get; set; }
        /// <summary>
        /// Null until the first IsContainerMode call finishes without an uncaught exception.
        /// </summary>
        private static bool? isContainerMode = null;

        /// <summary>
        /// An empty or null result is not kept, so it is fetched again on the next access.
        /// </summary>
        public static string DIADbConnectionString
        {
            get
            {
                if (String.IsNullOrEmpty(connectionString))
                {
                    connectionString = GetDIADbConnectionString();
                }
                return connectionString;
            }
        }

        /// <summary>
        /// Loop trace for repeated failures: attempts 1 to 5 each fail, raise counter to 1–5, and
        /// sleep 10 seconds. Attempt 6 raises counter to 6, records the failure and exits, so a
        /// call makes at most 6 attempts with 50 seconds of sleep. A null stream retries in the
        /// same way. An Unauthorized fault stops after the first attempt with no sleep.
        /// </summary>
        public static string GetSettingsXml(string instanceId, string version, string authSecret = null)
        {
            string settingsXml = null;
            bool settingsLoaded = false;
            bool retry = true;
            int counter = 0;

            if (isServiceAvailable == false)
            {
                Logger.Debug("Returning empty as config service is unavailable.");
                return null;
            }

            do
            {
                try
                {
                    var configServiceUrl = System.Configuration.ConfigurationManager.AppSettings["CloudConfigurationServiceUrl"];
                    if (string.IsNullOrWhiteSpace(configServiceUrl))
                    {
                        configServiceUrl = DefaultServiceUrl;
                    }
                    Logger.Debug(string.Format("Cloud config url: {0}", configServiceUrl));

                    var client = new CloudConfigurationService(configServiceUrl);
                    Logger.Debug(configServiceUrl);

                    // A non-GUID instance id makes Guid.Parse throw. That is caught below like a
                    // service failure and repeats on every retry.
                    using (var stream = client.GetSettings(Guid.Parse(instanceId), version, authSecret))
                    {
                        if (stream != null)
                        {
                            Logger.Debug("Setting stream is loaded");
                            settingsXml = new StreamReader(stream).ReadToEnd();
                            settingsLoaded = true;
                        }
                        else
                        {
                            Logger.Error("Failed to load settings stream.");
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.DebugFormat("Exception occured while loading setting from cloud.Exception details= {0}", ex.Message);
                    Logger.Error(ex, ex);
                    // Cleared on the first exception, but this call keeps retrying, since the flag
                    // is checked only on entry.
                    isServiceAvailable = false;
                    if (ex is FaultException faultException)
                    {
                        // The fault code name is compared with "Unauthorized" ignoring case;
                        // retrying would not change the outcome.
                        if (string.Compare(faultException.Code.Name, HttpStatusCode.Unauthorized.ToString(), ignoreCase: true) == 0)
                        {
                            retry = false;
                        }
                    }
                }
                if (!settingsLoaded && retry)
                {
                    counter++;
                    if (counter <= 5)
                    {
                        Logger.ErrorFormat(string.Format("Retrying to load settings from Cloud config.. Attempt : {0}", counter));
                        Thread.Sleep(10000);
                    }
                    else
                    {
                        Logger.ErrorFormat("Max retry reached, Could not load settings from CloudConfig");
                        // Records the failure in the machine-level StUF_CloudConfigSettingsLoaded
                        // environment variable.
                        Environment.SetEnvironmentVariable("StUF_CloudConfigSettingsLoaded", "false", EnvironmentVariableTarget.Machine);
                    }
                }
            } while (!settingsLoaded && counter <= 5 && retry);

            return settingsXml;
        }

        /// <summary>
        /// Gives the first file matching *_Settings.xml, or empty when none matches or the
        /// directory cannot be read.
        /// </summary>
        public static string GetCloudConfigurationFilePath(string directoryPath)
        {
            string path = GetFilePath(directoryPath, "*_Settings.xml");
            Logger.DebugFormat("CloudConfigurationFilePath='{0}'", path);
            return path;
        }

        public static string GetCommonConfigurationFilePath(string directoryPath)
        {
            string path = GetFilePath(directoryPath, "*.Configuration.Xml");
            Logger.DebugFormat("CommonConfigurationFilePath='{0}'", path);
            return path;
        }

        public static string GetProductMetadataFilePath(string directoryPath)
        {
            // The pattern matches file names ending in "ixml".
            string path = GetFilePath(directoryPath, "*ixml");
            Logger.DebugFormat("ProductMetadataFilePath='{0}'", path);
            return path;
        }

        /// <summary>
        /// Walks up from the executing assembly's folder. Example: an assembly in C:\Apps\Foo\bin
        /// with product name "Foo" moves to C:\Apps\Foo, whose parent C:\Apps lacks "Foo", so
        /// C:\Apps\Foo is returned. An empty product name skips the loop and gives empty. Reaching
        /// the drive root makes GetParent return null, and that exception ends in the catch and
        /// also gives empty.
        /// </summary>
        public static string GetProductDirectoryPath()
        {
            string productDirectoryPath = string.Empty;
            try
            {
                UriBuilder uri = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
                string localPath = Uri.UnescapeDataString(uri.Path);
                FileInfo executingFileInfo = new FileInfo(localPath);
                localPath = executingFileInfo.DirectoryName;
                // The product name comes from the protected-configuration provider entry, not from
                // AppSettings.
                var productName = GetComponentName("IntegrationName");

                while (!string.IsNullOrEmpty(productName))
                {
                    localPath = Directory.GetParent(localPath).FullName;
                    // Contains is case-sensitive, so the folder names must match the configured
                    // name exactly.
                    if (!Directory.GetParent(localPath).FullName.Contains(productName))
                    {
                        productDirectoryPath = localPath;
                        break;
                    }
                }
                Logger.DebugFormat("ProductDirectoryPath='{0}'", productDirectoryPath);
            }
            catch (Exception)
            {
                Logger.ErrorFormat("Failed to find product directory root path for CloudConfiguration.");
            }
            return productDirectoryPath;
        }

        /// <summary>
        /// Container mode means a Windows service named exactly "cexecsvc" is installed. Only
        /// NotImplementedException is caught; any other exception reaches the caller and leaves the
        /// cached value unset.
        /// </summary>
        public static bool IsContainerMode()
        {
            if (isContainerMode != null)
                return isContainerMode.Value;

            bool isContainer = false;

            try
            {
                var cexecServiceController = ServiceController.GetServices().FirstOrDefault(s => s.ServiceName.Equals("cexecsvc"));

                if (cexecServiceController != null)
                    isContainer = true;
            }
            catch (NotImplementedException)
            {
                // Mono lists no Windows services: no cexecsvc, so no container.
            }

            isContainerMode = isContainer;

            return isContainer;
        }

        /// <summary>
        /// Returns the text of the first Version element at any depth, or empty when there is none;
        /// a missing or empty path makes Load throw.
        /// </summary>
        public static string GetInstalledProductVersion(string ixmlFilepath)
        {
            string productVersion = string.Empty;
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load(ixmlFilepath);
            XmlNode xmlNode = xmlDocument.SelectSingleNode("//Version");
            if (xmlNode != null)
            {
                productVersion = xmlNode.InnerText;
            }
            Logger.DebugFormat("ProductVersion='{0}'", productVersion);
            return productVersion;
        }

        /// <summary>
        /// When several files match, whichever one Directory.GetFiles lists first is used; errors
        /// are logged and give an empty path.
        /// </summary>
        private static string GetFilePath(string directoryPath, string searchPattern)
        {
            string filePath = string.Empty;
            try
            {
                var files = Directory.GetFiles(directoryPath, searchPattern);
                if (files != null && files.Length > 0)
                {
                    filePath = files[0];
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, ex);
            }
            return filePath;
        }

        /// <summary>
        /// Reads the key from the third provider (index 2) of the configProtectedData section and
        /// needs more than two providers; otherwise it returns empty.
        /// </summary>
        private static string GetComponentName(string key)
        {
            string result = "";
            var procetedData = System.Configuration.ConfigurationManager.GetSection("configProtectedData") as System.Configuration.ProtectedConfigurationSection;
            if (procetedData != null && procetedData.Providers != null && procetedData.Providers.Count > 2)
            {
                var info = procetedData.Providers[2].ElementInformation.Properties[key];
                if (info != null)
                    result = (string)info.Value;
                if (string.IsNullOrEmpty(result)) // Mono keeps a provider's own attributes in its Parameters only.
                    result = procetedData.Providers[2].Parameters[key] ?? "";
            }
            else
            {
                Logger.Debug(string.Format("Could not find component name configuration [{0}]", key));
            }
            return result;
        }

        private static string GetDIADbConnectionString() => ConnectionStringProvider.GetIntegrationAdminConnectionString();
    }
}
