/*
 * Works out which component executables the installer deploys, keeps or removes, merges shipped
 * configuration files into installed ones, runs the external configuration manager to import or
 * export database settings, and writes setup answers as settings. Component lists come from folder
 * names under ComponentsFolder, filtered by license or by the chosen options. Coordinator
 * components are placed first and CloudSync components last. On upgrade, installed config files
 * take the new files' structure but keep their old appSettings values. The deployment service
 * config stores the chosen list as a '|' joined ExecutablePaths value, which
 * GetEnabledDeploymentComponents later splits again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.DirectoryServices;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.ServiceProcess;
using System.Threading;
using System.Xml;
using Dorneno.Kcs.Setup.Common;
using log4net;

namespace Dorneno.Kcs.Setup.Installer
{
    partial class Program
    {
        #region Public Methods

        /// <summary>
        /// Gets the list of services (Executable path) which are to be enabled in the installation options
        /// </summary>
        /// <returns>Executable paths of services to be enabled</returns>
        internal static string[] GetEnabledDeploymentComponents()
        {
            // Stays null when the config file is missing, has no ExecutablePaths entry, or cannot
            // be read, so callers must handle null as well as an array.
            string[] enabledDeploymentComponents = null;

            string tempFolder = Path.Combine(ComponentsFolder, "Dorneno.Kcs.Deployment.Service");
            try
            {
                string configPath = Path.Combine(tempFolder, "Dorneno.Kcs.Deployment.Service.exe.config");

                if (File.Exists(configPath))
                {
                    XmlDocument configDoc = new XmlDocument();
                    configDoc.Load(configPath);

                    // Finds the appSettings entry whose key is exactly ExecutablePaths, the same
                    // entry that CreateDeploymentServiceConfig fills in.
                    XmlNode node = configDoc.SelectSingleNode("configuration/appSettings/add[@key='ExecutablePaths']");
                    if (node != null && node.Attributes["value"].Value != null)
                    {
                        // The value is split on '|', the separator CreateDeploymentServiceConfig
                        // uses when joining, so "A.exe|B.exe" becomes two entries and an empty
                        // value becomes one empty string.
                        enabledDeploymentComponents = node.Attributes["value"].Value.Split(new char[] { '|' });
                    }
                }
            }
            catch (Exception ex)
            {
                // Read or parse errors are only logged, and the method then returns whatever was
                // set before the failure, normally null.
                logger.Error(ex);
            }

            return enabledDeploymentComponents;
        }

        /// <summary>
        /// Gets the list of services (Executable path) which are no there in previous installation.
        /// </summary>
        /// <returns>List of newly added components.</returns>
        internal static List<string> GetNewlyInstalledComponentList()
        {
            // Stays empty when there are no component folders or when the previous installation
            // list is null or empty, so a first install reports no newly added components.
            List<string> newlyInstalledComponents = new List<string>();

            // Each entry is a full folder path, and it is compared as a whole path against the
            // entries of previousInstalledComponentList.
            List<string> installingComponentList = Directory.GetDirectories(ComponentsFolder).ToList();
            if (installingComponentList != null
                && installingComponentList.Count > 0
                && previousInstalledComponentList != null
                && previousInstalledComponentList.Count > 0)
            {
                foreach (string component in installingComponentList)
                {
                    // Find returns null when no previous entry equals this folder path, ignoring
                    // case, and only such unmatched folders count as new.
                    if (string.IsNullOrEmpty(previousInstalledComponentList.Find(componentName => { return string.Compare(componentName, component, StringComparison.OrdinalIgnoreCase) == 0; })))
                    {
                        DirectoryInfo directoryInfo = new DirectoryInfo(component);

                        // The executable path is built by convention from the folder name, so a
                        // folder "<ComponentsFolder>\Foo" yields "<ComponentsFolder>\Foo\Foo.exe".
                        newlyInstalledComponents.Add(Path.Combine(component, directoryInfo.Name + ".exe"));
                    }
                }
            }

            return newlyInstalledComponents;
        }

        /// <summary>
        /// Gets the list of components to be installed
        /// </summary>
        /// <param name="licensedComponent">true to get the licensed components, false to retrieve the selected components based on the installation options</param>
        /// <returns>List of components to be installed</returns>
        internal static List<string> GetToBeInstalledComponents(bool licensedComponent)
        {
            // The default components come first, and licensed (true) or option-selected (false)
            // components are added after them, so the list may hold an entry twice if both sources
            // name it.
            List<string> toBeInstalledComponent = GetDefaultComponents(licensedComponent);

            if (licensedComponent)
            {
                List<string> includeLicensedComponents = GetLicensedComponents();
                if (includeLicensedComponents != null && includeLicensedComponents.Count > 0)
                {
                    toBeInstalledComponent.AddRange(includeLicensedComponents);
                }
            }
            else
            {
                List<string> includeSelectedComponents = GetSelectedComponents();
                if (includeSelectedComponents != null && includeSelectedComponents.Count > 0)
                {
                    toBeInstalledComponent.AddRange(includeSelectedComponents);
                }
            }

            if (toBeInstalledComponent.Count > 0)
            {
                // OrderBy on a bool key sorts false before true, so entries containing
                // "Coordinator" move to the front, and because the sort is stable all other
                // entries keep their relative order.
                toBeInstalledComponent = toBeInstalledComponent.OrderBy(component => { return !component.Contains("Coordinator"); }).ToList();
                // Example: [A, X.Coordinator, Y.CloudSync, B] becomes [X.Coordinator, A,
                // Y.CloudSync, B] after the sort above, and then [X.Coordinator, A, B,
                // Y.CloudSync] after the CloudSync entries are moved to the end.
                List<string> cloudComponent = toBeInstalledComponent.Where(component => { return component.Contains(".CloudSync"); }).ToList();
                if (cloudComponent != null && cloudComponent.Any())
                {
                    // The CloudSync entries are removed and then appended again in their sorted
                    // order, so they always end up last, even one whose name also contains
                    // "Coordinator".
                    toBeInstalledComponent.RemoveAll(component => { return component.Contains(".CloudSync"); });
                    toBeInstalledComponent.AddRange(cloudComponent);
                }
            }

            return toBeInstalledComponent;
        }

        /// <summary>
        /// Gets the unlicensed components which are to be removed during installation
        /// </summary>
        /// <returns>List of components to be removed</returns>
        internal static List<string> GetUnlicensedComponents()
        {
            // Returns full folder paths, not executable paths, so callers can remove whole
            // component folders.
            List<string> unlicensedComponentsFolder = new List<string>();
            // Uses the licensed view (true) so that removal depends on the license and not on the
            // selected options.
            List<string> licensedComponents = GetToBeInstalledComponents(true);
            List<string> installedComponents = Directory.GetDirectories(ComponentsFolder).ToList();

            if (installedComponents != null
                && installedComponents.Count > 0
                && licensedComponents != null
                && licensedComponents.Count > 0)
            {
                foreach (string installedComponent in installedComponents)
                {
                    // A folder counts as licensed when any licensed entry contains its path as a
                    // substring, ignoring case. "<root>\Foo" therefore also matches an entry for
                    // "<root>\FooBar", and nothing is removed when the licensed list is empty.
                    if (!licensedComponents.Exists(c => { return c.ToUpperInvariant().Contains(installedComponent.ToUpperInvariant()); }))
                    {
                        unlicensedComponentsFolder.Add(installedComponent);
                    }
                }
            }

            return unlicensedComponentsFolder;
        }
        #endregion

        #region Private Methods

        #region License

        /// <summary>
        /// Public to read but settable only from inside Program.
        /// </summary>
        public static object LicenseAuthenticationResult { get; private set; }

        /// <summary>
        /// Initializes the license
        /// </summary>
        internal static void InitLicense()
        {
            // The mode decides the license source: on upgrade a new file is tried first with the
            // database as fallback, while a fresh install relies on the file alone.
            bool isUpdateMode = IsUpgrade();
            // A new manager replaces any earlier instance, and later calls such as ImportLicense
            // and IsComponentLicensed use this one, so this method must run before them.
            kcsLicenseManager = new KcsLicenseManager();

            logger.DebugFormat("Initializing the license file [Mode = {0}]", isUpdateMode);
            if (isUpdateMode)
            {
                // The license_file setting must exist, be non-empty and point to an existing file;
                // otherwise the license stored in the database is used.
                if (Settings.ContainsKey("license_file") && !String.IsNullOrEmpty(Settings["license_file"]) && File.Exists(Settings["license_file"]))
                {
                    logger.DebugFormat("Loading licence from file [{0}]", Settings["license_file"]);
                    string license = File.ReadAllText(Settings["license_file"]);
                    Core.Global.LicenseAuthenticationResult authenticationResult = kcsLicenseManager.IsLicensed(license);
                    // A license file that does not validate does not abort the upgrade; the
                    // license already stored in the database is loaded instead.
                    if (authenticationResult != Core.Global.LicenseAuthenticationResult.Success)
                    {
                        logger.ErrorFormat("Failed to load new license, due to [{0}]", authenticationResult.ToString());
                        kcsLicenseManager.LoadFromDatabase();
                    }
                }
                else
                {
                    logger.DebugFormat("Loading licence from Database");
                    kcsLicenseManager.LoadFromDatabase();
                }
            }
            else
            {
                // A fresh install has no database license to fall back to, so without a readable
                // license file the manager is left without a loaded license and only an error is
                // logged.
                if (Settings.ContainsKey("license_file") && !String.IsNullOrEmpty(Settings["license_file"]) && File.Exists(Settings["license_file"]))
                {
                    logger.DebugFormat("Loading licence from file [{0}]", Settings["license_file"]);
                    string license = File.ReadAllText(Settings["license_file"]);
                    kcsLicenseManager.LoadFromFile(license);
                }
                else
                {
                    logger.ErrorFormat("Failed to load new license, due to license file is empty");
                }
            }
        }

        /// <summary>
        /// Imports the license
        /// </summary>
        internal static void ImportLicense()
        {
            // Does nothing at all, and logs nothing, when no usable license file is configured.
            if (Settings.ContainsKey("license_file") && !String.IsNullOrEmpty(Settings["license_file"]) && File.Exists(Settings["license_file"]))
            {
                string license = File.ReadAllText(Settings["license_file"]);
                Core.Global.LicenseRegistrationResult registerKcsLicense = kcsLicenseManager.Registration(license);
                // The activation code is applied only after the license is registered
                // successfully, and only when one was supplied.
                if (registerKcsLicense == Core.Global.LicenseRegistrationResult.Success)
                {
                    if (Settings.ContainsKey("activation_code") && !String.IsNullOrEmpty(Settings["activation_code"]))
                    {
                        kcsLicenseManager.Activate(Settings["activation_code"]);
                    }
                }
                else
                {
                    logger.ErrorFormat("Failed to save new license, due to [{0}]", registerKcsLicense.ToString());
                }
            }
        }
        #endregion

        /// <summary>
        /// Checks whether the installation is UpgradeInstallation
        /// </summary>
        /// <returns>true if it is a UpgradeInstallation installation; false otherwise</returns>
        public static bool IsUpgrade()
        {
            // True only when a seventh argument is present and equals "/upgrade" exactly; the
            // comparison is case-sensitive, so "/UPGRADE" counts as a fresh install.
            return args.Length >= 7 && args[6] == "/upgrade";
        }

        /// <summary>
        /// Imports default values in the database
        /// </summary>
        private static void ImportDefaults()
        {
            try
            {
                // Each import runs as a separate external process in this fixed order, and an
                // exception from one stops the ones after it, since the whole sequence shares one
                // try block.
                RunConfig("SchemaData");
                RunConfig("ApplicationSettings");
                RunConfig("HandlerSettings");
                RunConfig("MasterPrivileges");
                RunConfig("CultureString");
                RunConfig("ReportDetail");
                RunConfig("FullPrivilegeSet");
                RunConfig("UpdateApplicationSettingsXml");
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Runs the configuration import application that imports configuraton settings
        /// </summary>
        /// <param name="type">Type of configurations to import (E.g. SchemaData, ApplicationSettings, HandlerSettings)</param>
        private static void RunConfig(string type)
        {
            string msg = "";
            logger.DebugFormat("Running config application for [{0}]", type);
            // Arguments are positional: action, database provider name, connection string, import
            // type and components folder. Slots 1 and 2 are filled in below.
            string[] cmdArgs = new string[5] { "Import", "", "", type, ComponentsFolder };
            // Only the codes ORA, MYS and SQL are mapped, and any other code leaves the provider
            // argument as an empty string.
            switch (EnvironmentVariableManager.DatabaseType)
            {
                case "ORA":
                    cmdArgs[1] = "Oracle";
                    break;
                case "MYS":
                    cmdArgs[1] = "MySql";
                    break;
                case "SQL":
                    cmdArgs[1] = "SqlServer";
                    
                    break;
                default:
                    break;
            }
            cmdArgs[2] = EnvironmentVariableManager.NativeConnectionString;
            msg = "In upgrade mode arg[1] " + cmdArgs[1];
            logger.Debug(msg);

            cmdArgs[4] = ComponentsFolder;

           Process dornenoConfigApp = new Process();
            // Each argument is wrapped in double quotes and the quoted parts are joined with
            // spaces, so values with spaces, like a connection string, arrive as one argument.
            // Example: {"Import","Oracle"} becomes "Import" "Oracle".
            dornenoConfigApp.StartInfo = new ProcessStartInfo(Path.Combine(ConfigurationsFolder, "Dorneno.Kcs.Configuration.Manager.exe"), "\"" + string.Join("\" \"", cmdArgs) + "\"");
            dornenoConfigApp.StartInfo.CreateNoWindow = true;
            dornenoConfigApp.StartInfo.UseShellExecute = false;
            dornenoConfigApp.StartInfo.RedirectStandardError = true;
            dornenoConfigApp.StartInfo.RedirectStandardOutput = true;
            // The process is started without a shell and its output is redirected, so its output
            // reaches the installer log instead of a console window.
            dornenoConfigApp.Start();
            DateTime startTime = DateTime.Now;
            while (!dornenoConfigApp.HasExited)
            {
                // stderr is read in the background while stdout is drained, so neither pipe
                // can fill up and block the child.
                var errorTask = dornenoConfigApp.StandardError.ReadToEndAsync();
                // ReadToEnd returns only when the child closes its output stream, so the first
                // pass usually collects all output and the loop then checks HasExited again.
                string output = dornenoConfigApp.StandardOutput.ReadToEnd();
                string error = errorTask.Result;
                if (output.Length > 0)
                {
                    logger.Debug(output);
                }
                if (error.Length > 0)
                {
                    logger.Error(error);
                }
                // The one-second pause means the exit check runs at most about once a second.
                Thread.Sleep(1000);
                // After about 120 seconds the installer stops waiting. The child is not killed,
                // and Close below only frees the installer's handle to it.
                if (DateTime.Now.Subtract(startTime).TotalSeconds > 120)
                {
                    logger.Error("Config execution timed out");
                    break;
                }
            }
            logger.Debug("Config has exited");

            dornenoConfigApp.Close();
        }

        /// <summary>
        /// Updates component configuration
        /// </summary>
        private static void UpdateComponentConfig()
        {
            try
            {
                // Only upgrades merge component configs; a fresh install keeps the config files
                // exactly as copied.
                if (IsUpgrade())
                {
                    string[] componentDirectories = Directory.GetDirectories(ComponentsFolder);
                    if (componentDirectories != null && componentDirectories.Length > 0)
                    {
                        foreach (string dir in componentDirectories)
                        {
                            DirectoryInfo directoryInfo = new DirectoryInfo(dir);
                            // The deployment service folder is skipped here because
                            // CreateDeploymentServiceConfig merges its config and also rewrites
                            // its component list.
                            if (string.Compare("Dorneno.Kcs.Deployment.Service", directoryInfo.Name, StringComparison.OrdinalIgnoreCase) != 0)
                            {
                                string configFileName = directoryInfo.Name + ".exe.config";
                                string targetConfigFilePath = Path.Combine(dir, configFileName);
                                // The new config is taken from
                                // localFolder\Components\<name>\<name>.exe.config and merged into
                                // the installed <dir>\<name>.exe.config.
                                string sourceConfigFilePath = Path.Combine(localFolder, "Components", directoryInfo.Name, configFileName);

                                logger.DebugFormat("Updating {0} to [{1}]", configFileName, dir);

                                // UpdateConfig catches and logs its own errors, so one bad
                                // component config does not stop the loop, although the success
                                // line below is still logged.
                                UpdateConfig(sourceConfigFilePath, targetConfigFilePath);
                                logger.DebugFormat("{0} written succesfully", configFileName);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Updates the target configuration
        /// </summary>
        /// <param name="sourceConfigFile">Source configuration file</param>
        /// <param name="targetConfigFile">Target configuration file</param>
        private static void UpdateConfig(string sourceConfigFile, string targetConfigFile)
        {
            try
            {
                XmlDocument sourceConfigXmlDoc = new XmlDocument();
                sourceConfigXmlDoc.Load(sourceConfigFile);

                XmlDocument targetConfigXmlDoc = new XmlDocument();
                targetConfigXmlDoc.Load(targetConfigFile);

                XmlNode sourceConfigurationXmlNode = sourceConfigXmlDoc.SelectSingleNode("configuration");
                XmlNode targetConfigurationXmlNode = targetConfigXmlDoc.SelectSingleNode("configuration");

                if (sourceConfigurationXmlNode != null && targetConfigurationXmlNode != null)
                {
                    // The old appSettings values are captured before the target's contents are
                    // replaced, because the replacement discards them.
                    Dictionary<string, string> targetConfigSettingValues = GetAppSettings(targetConfigXmlDoc.SelectNodes("configuration/appSettings/add"));
                    // The old system.net section is kept as a detached node so it can be added
                    // back if the new config has none.
                    XmlNode targetConfigSystemNet = targetConfigXmlDoc.SelectSingleNode("configuration/system.net"); ;
                    // The whole contents of the target configuration element are replaced by the
                    // source's, so all sections take the new file's layout and defaults.
                    targetConfigurationXmlNode.InnerXml = sourceConfigurationXmlNode.InnerXml;
                    targetConfigXmlDoc.Save(targetConfigFile);

                    // The list is read again from the replaced document, so only keys that exist
                    // in the new config can receive old values.
                    XmlNodeList targetConfigAppSettings = targetConfigXmlDoc.SelectNodes("configuration/appSettings/add");
                    if (targetConfigSettingValues.Count > 0 && targetConfigAppSettings != null && targetConfigAppSettings.Count > 0)
                    {
                        foreach (var keyValuePair in targetConfigSettingValues)
                        {
                            // The key is inserted straight into the XPath expression, so a key
                            // containing a single quote makes the query invalid; that exception is
                            // caught and logged below.
                            XmlNode xmlNode = targetConfigXmlDoc.SelectSingleNode("configuration/appSettings/add[@key='" + keyValuePair.Key + "']");

                            if (xmlNode != null)
                            {
                                // Keys present only in the old config are dropped, and keys
                                // present only in the new config keep their new defaults. Example:
                                // old A=1, new A=2 and B=3 gives A=1 and B=3.
                                xmlNode.Attributes["value"].Value = keyValuePair.Value;
                            }
                        }
                        targetConfigXmlDoc.Save(targetConfigFile);
                    }

                    // The old system.net section is added back only when the new config has none,
                    // so a system.net section in the new file always wins.
                    if (targetConfigSystemNet != null && targetConfigXmlDoc != null && sourceConfigXmlDoc.SelectSingleNode("configuration/system.net") == null)
                    {
                        XmlNode insertNode = targetConfigXmlDoc.ImportNode(targetConfigSystemNet, true);
                        targetConfigurationXmlNode.AppendChild(insertNode);
                        targetConfigXmlDoc.Save(targetConfigFile);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Gets the list of appsettings from configuration
        /// </summary>
        /// <param name="xmlNodeList">xml node list</param>
        /// <returns>Dictionary of appsettings</returns>
        private static Dictionary<string, string> GetAppSettings(XmlNodeList xmlNodeList)
        {
            // Maps appSettings keys to values for UpdateConfig, so that installed values survive
            // an upgrade.
            Dictionary<string, string> keyValueSettings = new Dictionary<string, string>();

            if (xmlNodeList != null)
            {
                foreach (XmlNode xmlnode in xmlNodeList)
                {
                    XmlNode key = xmlnode.Attributes.GetNamedItem("key");
                    if (key != null)
                    {
                        XmlNode value = xmlnode.Attributes.GetNamedItem("value");

                        // When a key appears twice, the first value wins and later duplicates are
                        // ignored.
                        if (!keyValueSettings.ContainsKey(key.Value))
                        {
                            // An entry without a value attribute is stored as an empty string, so
                            // that key is reset to empty when values are restored.
                            keyValueSettings.Add(key.Value, value != null ? value.Value : string.Empty);
                        }
                    }
                }
            }
            return keyValueSettings;
        }

        /// <summary>
        /// Creates the deployment service configuration file
        /// </summary>
        private static void CreateDeploymentServiceConfig()
        {
            string targetFolder = Path.Combine(ComponentsFolder, "Dorneno.Kcs.Deployment.Service");
            logger.DebugFormat("Updating Dorneno.Kcs.Deployment.Service.exe.config to [{0}]", targetFolder);

            try
            {
                string targetConfigFile = Path.Combine(targetFolder, "Dorneno.Kcs.Deployment.Service.exe.config");
                // When the installed deployment service config does not exist, nothing is merged
                // and no component list is written.
                if (File.Exists(targetConfigFile))
                {
                    // Merges the newly built config from outputDirectory into the installed one,
                    // keeping the installed appSettings values.
                    UpdateConfig(Path.Combine(outputDirectory, "Dorneno.Kcs.Deployment.Service", "Dorneno.Kcs.Deployment.Service.exe.config"), targetConfigFile);

                    // The file is loaded again because UpdateConfig saved its merged result to
                    // disk and not into this document.
                    XmlDocument configDoc = new XmlDocument();
                    configDoc.Load(targetConfigFile);

                    XmlNode node = configDoc.SelectSingleNode("configuration/appSettings/add[@key='ExecutablePaths']");
                    if (node != null)
                    {
                        // Replaces any old ExecutablePaths value with the option-based list, in
                        // Coordinator-first and CloudSync-last order, joined by '|' so
                        // GetEnabledDeploymentComponents can split it back.
                        node.Attributes["value"].Value = string.Join("|", GetToBeInstalledComponents(false));
                        configDoc.Save(Path.Combine(targetFolder, "Dorneno.Kcs.Deployment.Service.exe.config"));
                    }

                    logger.Debug("Updated Dorneno.Kcs.Deployment.Service.exe.config successfully");
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Runs the configuration manager with ExportConfiguration to write the current database
        /// settings to ConfigurationBackup, using the same quoting, output logging and 120-second
        /// wait as RunConfig.
        /// </summary>
        private static void ExportSettings()
        {
            bool isUpdateMode = IsUpgrade();

            string[] cmdArgs = new string[4] { "ExportConfiguration", "", "", "" };
            // Accepts both short and long database codes (ORA/ORACLE, MYS/MYSQL, SQL); any other
            // code leaves the provider argument empty.
            switch (EnvironmentVariableManager.DatabaseType)
            {
                case "SQL":
                    cmdArgs[1] = "SqlServer";
                    break;
                case "ORA":
                case "ORACLE":
                    cmdArgs[1] = "Oracle";
                    break;
                case "MYSQL":
                case "MYS":
                    cmdArgs[1] = "MySql";
                    break;
                default:
                    break;
            }
            cmdArgs[2] = EnvironmentVariableManager.NativeConnectionString;
            cmdArgs[3] = ConfigurationBackup;

            // The connection string in slot 2 is left out of this log line.
            logger.DebugFormat("Running config app to export configuration setting, arguments: [" + string.Join("] [", cmdArgs[0], cmdArgs[1], cmdArgs[3]) + "]");

            Process dornenoConfigApp = new Process();
            dornenoConfigApp.StartInfo = new ProcessStartInfo(Path.Combine(ConfigurationsFolder, "Dorneno.Kcs.Configuration.Manager.exe"), "\"" + string.Join("\" \"", cmdArgs) + "\"");
            dornenoConfigApp.StartInfo.CreateNoWindow = true;
            dornenoConfigApp.StartInfo.UseShellExecute = false;
            dornenoConfigApp.StartInfo.RedirectStandardError = true;
            dornenoConfigApp.StartInfo.RedirectStandardOutput = true;
            dornenoConfigApp.Start();
            DateTime startTime = DateTime.Now;
            while (!dornenoConfigApp.HasExited)
            {
                var errorTask = dornenoConfigApp.StandardError.ReadToEndAsync();
                string output = dornenoConfigApp.StandardOutput.ReadToEnd();
                string error = errorTask.Result;
                if (output.Length > 0)
                {
                    logger.Debug(output);
                }
                if (error.Length > 0)
                {
                    logger.Error(error);
                }
                Thread.Sleep(1000);
                if (DateTime.Now.Subtract(startTime).TotalSeconds > 120)
                {
                    logger.Error("Config execution timed out");
                    break;
                }
            }
            logger.Debug("Config has exited");

            dornenoConfigApp.Close();
        }

        /// <summary>
        /// Updates configuration of configuration manager application
        /// </summary>
        private static void UpdateConfigConfig()
        {
           
                logger.DebugFormat("Updating Dorneno.Kcs.Configuration.Manager.exe.config");
                try
                {
                    string sourceConfigFile = Path.Combine(localFolder, "Configurations", "Dorneno.Kcs.Configuration.Manager.exe.config");
                    string targetConfigFile = Path.Combine(ConfigurationsFolder, "Dorneno.Kcs.Configuration.Manager.exe.config");

                    XmlDocument sourceConfigXmlDoc = new XmlDocument();
                    sourceConfigXmlDoc.Load(sourceConfigFile);

                    XmlDocument targetConfigXmlDoc = new XmlDocument();
                    targetConfigXmlDoc.Load(targetConfigFile);

                    XmlNode sourceConfiguration = sourceConfigXmlDoc.SelectSingleNode("configuration");
                    XmlNode targetConfiguration = targetConfigXmlDoc.SelectSingleNode("configuration");

                    if (sourceConfiguration != null && targetConfiguration != null)
                    {
                        // The installed configuration manager config is overwritten by the new one
                        // as a whole; unlike UpdateConfig, no old appSettings values are kept.
                        targetConfiguration.InnerXml = sourceConfiguration.InnerXml;
                        targetConfigXmlDoc.Save(targetConfigFile);

                        // For Oracle only, the binding redirect for Oracle.DataAccess is pointed
                        // at the installed provider version.
                        if (!string.IsNullOrEmpty(EnvironmentVariableManager.DatabaseType)
                            && string.Compare(EnvironmentVariableManager.DatabaseType, "ORA", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            XmlNode runtimeNode = targetConfigXmlDoc.SelectSingleNode("configuration/runtime");
                            // An early return here also skips the success log line below.
                            if (runtimeNode == null)
                                return;

                            // Only the first child of the runtime element is searched, and its
                            // children are expected to have a name-bearing identity as their first
                            // child and a newVersion-bearing redirect as their second.
                            XmlNode node = runtimeNode.ChildNodes[0];
                            if (node == null)
                                return;

                            XmlNodeList childNodes = node.ChildNodes;
                            if (childNodes != null && childNodes.Count > 0)
                            {
                                foreach (XmlNode childNode in childNodes)
                                {
                                    // Entries lacking a first child or a name attribute raise an
                                    // exception, which the outer catch logs, and the document is
                                    // then not saved again.
                                    if (string.Compare(childNode.ChildNodes[0].Attributes["name"].Value, "Oracle.DataAccess", StringComparison.OrdinalIgnoreCase) == 0)
                                    {
                                        string version = GetOraAssemblyVersion();
                                        if (!string.IsNullOrEmpty(version))
                                        {
                                            // Only the first Oracle.DataAccess entry is updated;
                                            // the loop goes on when no version is known, which
                                            // leaves newVersion as shipped.
                                            childNode.ChildNodes[1].Attributes["newVersion"].Value = version;
                                            break;
                                        }
                                    }
                                }
                                // The save happens whether or not a version was written, and the
                                // file holds the replaced contents either way.
                                targetConfigXmlDoc.Save(targetConfigFile);
                            }
                        }
                        logger.DebugFormat("Updated Dorneno.Kcs.Configuration.Manager.exe.config succesfully!");
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                }
            }

        private static string GetOraAssemblyVersion()
        {
            string oraAssemblyVersion = string.Empty;
            try
            {
                // The version is looked up only for ORA19, compared ignoring case; for any other
                // database version the result is an empty string.
                if (string.Compare(EnvironmentVariableManager.DatabaseVersion, "ORA19", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    oraAssemblyVersion = DatabaseHelper.GetOracleDataAccessVersion(outputDirectory);
                    logger.DebugFormat("Oracle Assembly Version for ORA19" + oraAssemblyVersion);
                }
                else
                {
                    logger.DebugFormat("DatabaseVersion - GetOraAssemblyVersion() " + EnvironmentVariableManager.DatabaseVersion);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            return oraAssemblyVersion;
        }

        /// <summary>
        /// Updates the migrator configuration
        /// </summary>
        private static void CreateMigratorConfig(bool isUpgradeMode)
        {
            logger.DebugFormat("Updating Dorneno.Kcs.Databases.MigratorApp.exe.config to [{0}]", ConfigurationsFolder);
            logger.Debug("mode " + isUpgradeMode);

            try
            {
                // Upgrades read the database type from the environment, while fresh installs read
                // the setup answers in Settings, because the two modes get their input from
                // different sources.
                if (isUpgradeMode) //update existing installation
                {
                    logger.Debug("updated installation");
                    if (!string.IsNullOrEmpty(EnvironmentVariableManager.DatabaseType)
                        && (string.Compare(EnvironmentVariableManager.DatabaseType, "ORACLE", StringComparison.OrdinalIgnoreCase) == 0
                        || string.Compare(EnvironmentVariableManager.DatabaseType, "ORA", StringComparison.OrdinalIgnoreCase) ==0))
                    {
                        logger.Debug("upgrade the Migrator config");
                        logger.Debug("DatabaseVersion " + EnvironmentVariableManager.DatabaseVersion);
                        UpdateOracleRelatedMigratorConfig(EnvironmentVariableManager.DatabaseVersion);
                    }
                }
                else //fresh installation
                {
                    logger.Debug("fresh configuration of the Migrator");
                    // A fresh install rewrites the migrator config only when database is ORA, and
                    // it then reads oraver from Settings.
                    if (Settings != null && Settings.ContainsKey("database") && string.Compare(Settings["database"], "ORA", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        UpdateOracleRelatedMigratorConfig(Settings["oraver"]);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                logger.Debug("Not entered into migrator application");
            }
            // This line is logged even when nothing was written or an exception was caught above.
            logger.DebugFormat("Updated Dorneno.Kcs.Databases.MigratorApp.exe.config successfully");
        }

        /// <summary>
        /// Updates the oracle related entries in the migrator configuration file.
        /// </summary>
        /// <param name="version">Oracle version</param>
        private static void UpdateOracleRelatedMigratorConfig(string version)
        {
            try
            {
                string oraVersionNumber = "";
                // The migrator config is generated from a template embedded in this assembly, not
                // merged from an existing file.
                using (StreamReader streamReader = new StreamReader(typeof(Program).Assembly.GetManifestResourceStream("Dorneno.Kcs.Setup.Installer.ConfigTemplate.template_Migrator.config")))
                {
                    // The StreamWriter is opened with append set to false, so any existing
                    // migrator config is overwritten.
                    using (StreamWriter streamWriter = new StreamWriter(Path.Combine(ConfigurationsFolder, "Database.Migrator", "Dorneno.Kcs.Databases.MigratorApp.exe.config"), false))
                    {
                        // Only ORA19 gets a looked-up version; any other value leaves
                        // oraVersionNumber empty, and each placeholder is then replaced by an
                        // empty string.
                        if (string.Compare(version, "ORA19", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            oraVersionNumber = DatabaseHelper.GetOracleDataAccessVersion(outputDirectory);
                        }
                        logger.DebugFormat("Oracle.DataAccess version:" + oraVersionNumber);

                        while (!streamReader.EndOfStream)
                        {
                            string line = streamReader.ReadLine();
                            // Each %newVersion% placeholder on a line is replaced, so a template
                            // line newVersion="%newVersion%" gets the looked-up version.
                            line = line.Replace("%newVersion%", oraVersionNumber);
                            streamWriter.WriteLine(line);
                        }
                        logger.Debug("Dorneno.Kcs.Databases.MigratorApp.exe.config written successfully");
                    }
                }
            }
            catch (Exception e)
            {
                // Failures are logged only at debug level, and the installation goes on.
                logger.Debug("update oracle exception " + e?.ToString());
            }
        }

        /// <summary>
        /// Gets the xml node of setting stored in memory
        /// </summary>
        private static XmlDocument XmlSettings
        {
            get
            {
                // Created on first access with an empty Settings root element, so callers always
                // receive a document to add to.
                if (settingsDoc == null)
                {
                    settingsDoc = new XmlDocument();
                    settingsDoc.LoadXml("<Settings/>");
                }
                return settingsDoc;
            }
        }

        /// <summary>
        /// Writes the setup settings to database
        /// </summary>
        private static void WriteSettings()
        {
            try
            {
                // Everything is skipped when integration_overwrite_settings is exactly "1"; a
                // missing key or any other value writes the settings.
                if (!Settings.ContainsKey("integration_overwrite_settings") || !(Settings["integration_overwrite_settings"] == "1"))
                {

                    logger.Debug("Writing settings to the database");
                    WriteLdapSettings();
                    WriteExchangeSettings();
                    WriteEntitySettings();
                    WriteApplicationSettings();
                    // The commits run after all Write* calls, so all settings collected above are
                    // written together.
                    CommitSettings(false);
                    CommitUserSettings();
                }
                else
                {
                    logger.Debug("Skipping settings to the database");
                }
            }
            catch (Exception e)
            {
                logger.Error(e);
            }
        }

        /// <summary>
        /// Writes the entity settings to database
        /// </summary>
        private static void WriteEntitySettings()
        {
            // Each entity group is written in turn, and each one checks its own integration flag
            // or component license.
            WriteContactHistorySettings();
            WritePersonSettings();
            WriteOrganizationSettings();
            WriteProductSettings();
            WriteFaqSettings();
            WriteCaseSettings();
            WriteDocumentSettings();
            WriteLocationSettings();
            WriteEmployeeSettings();
            WriteTaskSettings();
            WritePrefillSettings();
        }

        /// <summary>
        /// Writes the application settings to database
        /// </summary>
        private static void WriteApplicationSettings()
        {
            WriteResourceSettings();
            if (Settings.ContainsKey("application_url") && !string.IsNullOrEmpty(Settings["application_url"]))
            {
                WriteSetting("", "KcsApplicationUrl", string.Concat("http://", Settings["application_url"]), true);
            }
        }

        /// <summary>
        /// Writes the Resource settings (path of local resources) to database
        /// </summary>
        private static void WriteResourceSettings()
        {
            // All three resource paths are skipped when no resources folder is known; otherwise
            // each is a subfolder of it.
            if (!string.IsNullOrEmpty(ResourcesFolder))
            {
                WriteSetting("", "EntityTemplatePath", Path.Combine(ResourcesFolder, "EntityTemplate"), true);
                WriteSetting("", "StopWordsFilePath", Path.Combine(ResourcesFolder, "Stop Words"), true);
                WriteSetting("", "SpellCheckDictionaryPath", Path.Combine(ResourcesFolder, "SpellDictionary"), true);
            }
        }

        /// <summary>
        /// Writes the contact history settings to database
        /// </summary>
        private static void WriteContactHistorySettings()
        {
            WriteVelviViaContactHistorySettings();
        }

        /// <summary>
        /// Writes the Dorneno Connect contacthistory settings to database
        /// </summary>
        private static void WriteVelviViaContactHistorySettings()
        {
            // Written only when integration_velvivia is exactly "1". The same three values are
            // also written for persons and organizations below.
            if (Settings.ContainsKey("integration_velvivia") && Settings["integration_velvivia"] == "1")
            {
                WriteSetting("Dorneno.Kcs.ContactHistory.VelviVia", "CONNECTURL", Settings["integration_velvivia_details_velviviaUrl"], false);
                WriteSetting("Dorneno.Kcs.ContactHistory.VelviVia", "CONNECTSYSTEMCODE", Settings["integration_velvivia_details_velviviaSystemCode"], false);
                WriteSetting("Dorneno.Kcs.ContactHistory.VelviVia", "CONNECTPASSWORD", Settings["integration_velvivia_details_velviviaPassword"], false);
            }
        }

        /// <summary>
        /// Writes the person settings to database
        /// </summary>
        private static void WritePersonSettings()
        {
            // Runs both the StUF and VelviVia person writers, and each one applies its own
            // condition.
            WriteStUF0204PersonSettings();
            WriteVelviViaPersonSettings();
        }

        /// <summary>
        /// Writes the StUF 0204 person settings to database
        /// </summary>
        private static void WriteStUF0204PersonSettings()
        {
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Persons.StUF0204"))
            {
                WriteSetting("Dorneno.Kcs.Persons.StUF0204", "EDPSERVICEURL", "http://" + Environment.MachineName + "/Dorneno.Integrations.Edp/Kcs.svc", false);
            }
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Persons.StUF02041"))
            {
                WriteSetting("Dorneno.Kcs.Persons.StUF02041", "EDPSERVICEURL", "http://" + Environment.MachineName + "/Dorneno.Integrations.Edp/Kcs.svc", false);
            }
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Persons.StUF02042"))
            {
                WriteSetting("Dorneno.Kcs.Persons.StUF02042", "EDPSERVICEURL", "http://" + Environment.MachineName + "/Dorneno.Integrations.Edp/Kcs.svc", false);
            }
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Persons.StUF02043"))
            {
                WriteSetting("Dorneno.Kcs.Persons.StUF02043", "EDPSERVICEURL", "http://" + Environment.MachineName + "/Dorneno.Integrations.Edp/Kcs.svc", false);
            }

        }

        /// <summary>
        /// Writes the Dorneno Connect person settings to database
        /// </summary>
        private static void WriteVelviViaPersonSettings()
        {
            // Uses the same integration_velvivia flag and detail keys as the contact history
            // settings, with the Persons component name.
            if (Settings.ContainsKey("integration_velvivia") && Settings["integration_velvivia"] == "1")
            {
                WriteSetting("Dorneno.Kcs.Persons.VelviVia", "CONNECTURL", Settings["integration_velvivia_details_velviviaUrl"], false);
                WriteSetting("Dorneno.Kcs.Persons.VelviVia", "CONNECTSYSTEMCODE", Settings["integration_velvivia_details_velviviaSystemCode"], false);
                WriteSetting("Dorneno.Kcs.Persons.VelviVia", "CONNECTPASSWORD", Settings["integration_velvivia_details_velviviaPassword"], false);
            }
        }

        /// <summary>
        /// Writes the organization settings to database
        /// </summary>
        private static void WriteOrganizationSettings()
        {
            // Runs both organization writers, and each one applies its own condition.
            WriteStUF0204OrganizationSettings();
            WriteVelviViaOrganizationSettings();
        }

        /// <summary>
        /// Writes the StUF 0204 organization settings to database
        /// </summary>
        private static void WriteStUF0204OrganizationSettings()
        {
            // Mirrors the person StUF settings: each licensed organization variant gets the same
            // machine-based EDP URL.
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Organizations.StUF0204"))
            {
                WriteSetting("Dorneno.Kcs.Organizations.StUF0204", "EDPSERVICEURL", "http://" + Environment.MachineName + "/Dorneno.Integrations.Edp/Kcs.svc", false);
            }
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Organizations.StUF02041"))
            {
                WriteSetting("Dorneno.Kcs.Organizations.StUF02041", "EDPSERVICEURL", "http://" + Environment.MachineName + "/Dorneno.Integrations.Edp/Kcs.svc", false);
            }
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Organizations.StUF02042"))
            {
                WriteSetting("Dorneno.Kcs.Organizations.StUF02042", "EDPSERVICEURL", "http://" + Environment.MachineName + "/Dorneno.Integrations.Edp/Kcs.svc", false);
            }
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Organizations.StUF02043"))
            {
                WriteSetting("Dorneno.Kcs.Organizations.StUF02043", "EDPSERVICEURL", "http://" + Environment.MachineName + "/Dorneno.Integrations.Edp/Kcs.svc", false);
            }
        }

        /// <summary>
        /// Writes the Dorneno Connect organization settings to database
        /// </summary>
        private static void WriteVelviViaOrganizationSettings()
        {
            // Uses the same flag and detail keys as the person VelviVia settings, with the
            // Organizations component name.
            if (Settings.ContainsKey("integration_velvivia") && Settings["integration_velvivia"] == "1")
            {
                WriteSetting("Dorneno.Kcs.Organizations.VelviVia", "CONNECTURL", Settings["integration_velvivia_details_velviviaUrl"], false);
                WriteSetting("Dorneno.Kcs.Organizations.VelviVia", "CONNECTSYSTEMCODE", Settings["integration_velvivia_details_velviviaSystemCode"], false);
                WriteSetting("Dorneno.Kcs.Organizations.VelviVia", "CONNECTPASSWORD", Settings["integration_velvivia_details_velviviaPassword"], false);
            }
        }

        /// <summary>
        /// Writes the product settings to database
        /// </summary>
        private static void WriteProductSettings()
        {
            // Runs each product writer, and each one writes only when its own component is
            // licensed.
            WriteJaldetroProductSettings();
            WriteSimProductSettings();
            WriteIxperionProductSettings();
            WriteSimSearchProductSettings();
        }

        /// <summary>
        /// Writes the jaldetro product setting to database
        /// </summary>
        private static void WriteJaldetroProductSettings()
        {
            // Writes the Jaldetro web service URL from the setup answers only when that component
            // is licensed.
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Products.Jaldetro"))
            {
                WriteSetting("Dorneno.Kcs.Products.Jaldetro", "WEBSERVICEURL", Settings["integration_product_jaldetro_webserviceurl"], false);
            }
        }

        /// <summary>
        /// Writes the Sim product setting to database
        /// </summary>
        private static void WriteSimProductSettings()
        {
            // Writes the SimSite open search URL from the setup answers only when that component
            // is licensed.
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Products.SimSite"))
            {
                WriteSetting("Dorneno.Kcs.Products.SimSite", "OPENSEARCHURL", Settings["integration_product_sim_opensearchurl"], false);
            }
        }


        /// <summary>
        /// Writes the Ixperion product setting to database
        /// </summary>
        private static void WriteIxperionProductSettings()
        {
            // Writes the Ixperion open search URL from the setup answers only when that component
            // is licensed.
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Products.Ixperion"))
            {
                WriteSetting("Dorneno.Kcs.Products.Ixperion", "OPENSEARCHURL", Settings["integration_product_ixperion_opensearchurl"], false);
            }
        }

        /// <summary>
        /// Writes the SimSearch product settings to database
        /// </summary>
        private static void WriteSimSearchProductSettings()
        {
            // Every licensed SimSearch variant gets the same open search URL from one setup
            // answer.
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Products.SimSearch"))
            {
                WriteSetting("Dorneno.Kcs.Products.SimSearch", "OPENSEARCHURL", Settings["integration_product_simsearch_opensearchurl"], false);
            }
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Products.SimSearch1"))
            {
                WriteSetting("Dorneno.Kcs.Products.SimSearch1", "OPENSEARCHURL", Settings["integration_product_simsearch_opensearchurl"], false);
            }
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Products.SimSearch2"))
            {
                WriteSetting("Dorneno.Kcs.Products.SimSearch2", "OPENSEARCHURL", Settings["integration_product_simsearch_opensearchurl"], false);
            }
            if (kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Products.SimSearch3"))
            {
                WriteSetting("Dorneno.Kcs.Products.SimSearch3", "OPENSEARCHURL", Settings["integration_product_simsearch_opensearchurl"], false);
            }
        }

        /// <summary>
        /// Writes the faq settings to database
        /// </summary>
        private static void WriteFaqSettings()
        {
            // Runs both FAQ writers in order.
            WriteSimFaqSettings();
            WriteIxperionFaqSettings();
        }

        #endregion

    }
}
