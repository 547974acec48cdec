/*
 * Supplies configuration sections from an external XML file through the protected-configuration
 * hook. The configuration system calls Initialize with the provider's FilePath, IntegrationName
 * and ProcessInfo attributes, then calls Decrypt for each section protected by this provider.
 * Decrypt reads sectionInfo, AllowMerge and Macros from the section's placeholder node, loads the
 * XML file, and lets XmlConfigProcessor build the section for this process. The install directory
 * comes from FilePath or from the executing assembly's location, and the integrations directory is
 * its parent; each is computed on first use and kept in a field.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Xml;
using Dorneno.Integrations.DataLayer;
using System.IO;
using Dorneno.Integrations.Configuration.ConfigurationService;
using System.Security.Cryptography;
using System.Web.Configuration;

namespace Dorneno.Integrations.Configuration
{
    public class XMLConfigProvider : ProtectedConfigurationProvider
    {
        private const string SETTING_SECTIONINFO = "sectionInfo";
        private const string SETTING_ALLOWMERGE = "AllowMerge";
        private const string MACROS = "Macros";

        private string integrationName;
        private string installationDirectoryPath;
        private string integrationsDirectoryPath;
        private string processInfo;
        private XmlDocument xmlDocumentConfig;
        private string configurationFilePath;

        /// <summary>
        /// Each lazy property keeps its first non-blank result in its backing field; a blank result
        /// is computed again on every read.
        /// </summary>
        private string InstallationDirectoryPath
        {
            get
            {
                if (string.IsNullOrWhiteSpace(installationDirectoryPath))
                {
                    installationDirectoryPath = GetInstallationDirectoryPath();
                }
                return installationDirectoryPath;
            }
        }

        private string IntegrationsDirectoryPath
        {
            get
            {
                if (string.IsNullOrWhiteSpace(integrationsDirectoryPath))
                {
                    integrationsDirectoryPath = GetIntegrationsDirectoryPath();
                }
                return integrationsDirectoryPath;
            }
        }

        /// <summary>
        /// Reads the field rather than the property, so InstallationDirectoryPath must be read
        /// first; Decrypt's object initializer assigns that property before
        /// IntegrationsDirectoryPath. For example, an install path ending in Integrations\Orders
        /// gives the path ending in Integrations, and a drive root gives an empty string.
        /// </summary>
        private string GetIntegrationsDirectoryPath()
        {
                var integrationsDirectoryPath = string.Empty;
                var directoryInfo = new DirectoryInfo(installationDirectoryPath);
                if (directoryInfo.Parent != null)
                {
                    integrationsDirectoryPath = directoryInfo.Parent.FullName;
                }

                return integrationsDirectoryPath;
        }

        /// <summary>
        /// When FilePath was configured, Initialize has already filled the field, so the configured
        /// path is returned without calling GetFilePath.
        /// </summary>
        private string ConfigurationFilePath
        {
            get
            {
                if(string.IsNullOrWhiteSpace(configurationFilePath))
                {
                    configurationFilePath = GetFilePath();
                }
                return configurationFilePath;
            }
        }

        public override XmlNode Decrypt(XmlNode encryptedNode)
        {
            var process = processInfo;
            var macros = encryptedNode.SelectSingleNode(MACROS);
            // sectionInfo is mandatory and names the section element to return. AllowMerge
            // defaults to true, but any text that is not a boolean makes TryParse set it to false,
            // e.g. yes gives false.
            var sectionInfo = GetSettingValue(encryptedNode, SETTING_SECTIONINFO, true);
            var allowMerge = true;
            if(!string.IsNullOrWhiteSpace(GetSettingValue(encryptedNode, SETTING_ALLOWMERGE)))
            {
                Boolean.TryParse(GetSettingValue(encryptedNode, SETTING_ALLOWMERGE), out allowMerge);
            }
            // The file is loaded again on every call, so a section refreshed through
            // ConfigurationManager.RefreshSection reflects what the file holds at that moment.
            xmlDocumentConfig = new XmlDocument();
            
            xmlDocumentConfig.Load(ConfigurationFilePath);

            var xmlConfiguration = new XmlConfigProcessor(xmlDocumentConfig.OuterXml)
                                        {
                                            InstallationDirectoryPath = InstallationDirectoryPath,
                                            IntegrationsDirectoryPath = IntegrationsDirectoryPath,
                                            AllowMerge = allowMerge
                                        };
            // ProcessInfo from Initialize selects the process element; the Macros node may be
            // null.
            return xmlConfiguration.GetSetting(process, sectionInfo, macros);
        }

        public override XmlNode Encrypt(XmlNode node)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// FilePath or IntegrationName must be given and ProcessInfo is required; a missing
        /// requirement throws here, while the paths themselves are resolved on first use.
        /// </summary>
        public override void Initialize(string name, NameValueCollection config)
        {
            base.Initialize(name, config);
            integrationName = config["IntegrationName"];
            processInfo = config["ProcessInfo"];
            configurationFilePath = config["FilePath"];

            if (string.IsNullOrWhiteSpace(configurationFilePath) && string.IsNullOrWhiteSpace(integrationName))
            {
                throw new ConfigurationErrorsException("'FilePath' and 'IntegrationName' are empty under ConfigProtectedData setting.");
            }
            if (string.IsNullOrWhiteSpace(processInfo))
            {
                throw new ConfigurationErrorsException("'ProcessInfo' is empty under configProtectedData setting.");
            }
        }

        /// <summary>
        /// Used only when no FilePath was configured: the file must be named after the integration
        /// and sit in the install directory, e.g. IntegrationName Orders gives
        /// Orders.Configuration.xml there; a missing file throws.
        /// </summary>
        private string GetFilePath()
        {
            var configurationFilePath = string.Empty;
            if(!string.IsNullOrWhiteSpace(this.configurationFilePath))
            {
                if(!File.Exists(this.configurationFilePath))
                {
                    throw new ConfigurationErrorsException(string.Format("Provided configuration file path '{0}' is invalid.", this.configurationFilePath));
                }
                configurationFilePath = this.configurationFilePath;
            }
            else
            {
                configurationFilePath = Path.Combine(InstallationDirectoryPath, integrationName + ".Configuration.xml");
                if(!File.Exists(configurationFilePath))
                {
                    throw new ConfigurationErrorsException(string.Format("Integration expects the configuration file at '{0}' location.", configurationFilePath));
                }
            }
            return configurationFilePath;
        }

        /// <summary>
        /// With FilePath, the install directory is that file's directory; otherwise it is found
        /// from the executing assembly's location; with neither, which Initialize rejects, an empty
        /// string results.
        /// </summary>
        private string GetInstallationDirectoryPath()
        {
            var installationDirectoryPath = string.Empty;
            if (!string.IsNullOrWhiteSpace(configurationFilePath))
            {
                if (!File.Exists(configurationFilePath))
                {
                    throw new ConfigurationErrorsException(string.Format("Provided configuration file path '{0}' is invalid.", configurationFilePath));
                }
                installationDirectoryPath = Path.GetDirectoryName(configurationFilePath);                
            }
            else if (!string.IsNullOrWhiteSpace(integrationName))
            {
                // CodeBase is a file URI; UriBuilder's LocalPath turns it into a local file path.
                var uriBuilder = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
                var codeBase = uriBuilder.Uri.LocalPath;
                // A quick ordinal, case-sensitive search anywhere in the path, the file name
                // included.
                if (!codeBase.Contains(integrationName))
                {
                    throw new ConfigurationErrorsException(string.Format("Failed to locate integration install directory. Provided 'IntegrationName={0}' is not valid or the integration installation folder structure is improper.", integrationName));
                }
                // Takes the nearest folder named exactly as the integration, otherwise the outermost
                // folder containing the name, giving the directory path up to and including that folder.
                DirectoryInfo match = null;
                // Exact name equality ignores case but Contains does not. Walking up from the
                // assembly's folder in Apps\Orders\bin stops at Orders; in
                // Apps\OrdersSuite\OrdersWeb\bin, OrdersWeb matches first and is then replaced by
                // OrdersSuite.
                for (var current = new FileInfo(codeBase).Directory; current != null; current = current.Parent)
                {
                    if (string.Equals(current.Name, integrationName, StringComparison.OrdinalIgnoreCase))
                    {
                        match = current;
                        break;
                    }
                    if (current.Name.Contains(integrationName))
                    {
                        match = current;
                    }
                }
                // Reached when the name occurs only in the assembly's file name and not in any
                // folder name.
                if (match == null)
                {
                    throw new ConfigurationErrorsException(string.Format("Failed to locate integration install directory. Provided 'IntegrationName={0}' is not valid or the integration installation folder structure is improper.", integrationName));
                }
                installationDirectoryPath = match.FullName;
            }
            return installationDirectoryPath;
        }

        /// <summary>
        /// Checks InnerText for content but returns InnerXml, so a value holding child elements
        /// keeps its markup. A missing or blank value gives an empty string unless it is mandatory;
        /// then it throws, naming the setting and the section.
        /// </summary>
        private string GetSettingValue(XmlNode encryptedNode, string name, bool isMandatory = false)
        {
            var settingValue = string.Empty;
            var setting = encryptedNode.SelectSingleNode(name);
            if (setting != null && !string.IsNullOrWhiteSpace(setting.InnerText))
            {
                settingValue = setting.InnerXml;
            }
            else if (isMandatory)
            {
                throw new ConfigurationErrorsException(string.Format("'{0}' is not provided for '{1}' section.", name, encryptedNode.Name));
            }

            return settingValue;
        }
    }
}
