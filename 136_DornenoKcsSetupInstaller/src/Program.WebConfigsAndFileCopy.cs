/*
 * Prepares the installed web side of the product: it writes or merges Web.config files, creates a
 * private message queue, sets up IIS app pools and virtual directories, downloads a distribution
 * archive and copies its folders into place. Nearly every step branches on IsUpgrade(). A fresh
 * install writes the WebApi config from an embedded template and creates app pools. An upgrade
 * adds .CONFIG to the copy exception lists and merges new settings from the shipped files under
 * localFolder into the installed Web.config files. The methods share static state such as
 * Settings, the folder paths, args and logger. GetArchive and the two WebClient handlers
 * coordinate through syncRoot and the download fields. The config and IIS methods catch and log
 * exceptions, so those failures do not reach their caller.
 */
using Dorneno.Kcs.Setup.Common;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Messaging;
using System.Diagnostics;
using System.Reflection;
using System.ComponentModel;
using System.Net;
using System.Xml;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;

namespace Dorneno.Kcs.Setup.Installer
{
    partial class Program
    {
        /// <summary>
        /// On a fresh install only, writes the WebApi Web.config from an embedded template chosen
        /// by Settings["database"] and then patches it for Oracle. The template is first copied as
        /// text into the folder. It is then reloaded as XML so single attributes can be edited
        /// before the final save. Any exception is logged and swallowed.
        /// </summary>
        private static void CreateWebApiConfig()
        {
            try
            {
                if (!IsUpgrade())
                {
                    // Holds the WebApi folder path, not a file; every file operation below appends
                    // Web.config to it.
                    string targetConfigFilePath = Path.Combine(WebFolder, @"Dorneno.Kcs.SystemComponents.WebApi");
                    logger.DebugFormat("Writing WebApi web.config to [{0}]", targetConfigFilePath);
                    string templateFilePath = string.Empty;
                    // Keys on the database code; for example "ORA" selects
                    // template_odata_ora.config. Any other value leaves templateFilePath empty,
                    // the resource lookup below fails, and the exception ends up in the catch.
                    switch (Settings["database"])
                    {
                        case "SQL":
                            templateFilePath = @"Dorneno.Kcs.Setup.Installer.ConfigTemplate.template_odata_sql.config";
                            break;
                        case "ORA":
                            templateFilePath = @"Dorneno.Kcs.Setup.Installer.ConfigTemplate.template_odata_ora.config";
                            break;
                        case "MYS":
                            templateFilePath = @"Dorneno.Kcs.Setup.Installer.ConfigTemplate.template_odata_mys.config";
                            break;
                        default:
                            break;
                    }

                    // The template is read as a manifest resource of this assembly, so the name
                    // must be the resource's full manifest name. Copying with WriteLine writes
                    // each line with the writer's default line ending.
                    using (StreamReader sr = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(templateFilePath)))
                        using (StreamWriter sw = new StreamWriter(Path.Combine(targetConfigFilePath, "Web.config")))
                        {
                            while (!sr.EndOfStream)
                            {
                                string line = sr.ReadLine();
                                sw.WriteLine(line);
                            }
                            logger.Debug("WebApi Web.config written successfully");
                        }
                    // The file is loaded only after both streams are disposed, so the parser reads
                    // the fully flushed text.
                    XmlDocument targetConfig = new XmlDocument();
                    targetConfig.Load(Path.Combine(targetConfigFilePath, "Web.config"));
                    // For Oracle, the two schema names in appSettings come from the install
                    // settings and are upper-cased; for example, a cacheoraUser of "kcs_cache"
                    // becomes "KCS_CACHE". An entry missing from the template is skipped without
                    // error.
                    if (Settings["database"] == "ORA")
                    {
                        XmlNode xnschema = targetConfig.SelectSingleNode("configuration/appSettings/add[@key='DefaultSchemaName']/@value");
                        if (xnschema != null)
                        {
                            xnschema.Value = Settings["cacheoraUser"].ToUpperInvariant();
                        }
                        XmlNode xnnschema = targetConfig.SelectSingleNode("configuration/appSettings/add[@key='DefaultNativeSchemaName']/@value");
                        if (xnnschema != null)
                        {
                            xnnschema.Value = Settings["noraUser"].ToUpperInvariant();
                        }
                        // Selects the type attribute of the Oracle managed provider registration,
                        // an assembly-qualified string that embeds an assembly version.
                        XmlNode xnOracleMDProvider = targetConfig.SelectSingleNode("configuration/system.data/DbProviderFactories/add[@name='Oracle ManagedDataAccess Provider']/@type");
                        logger.Debug("xnOracleMDProvider " + xnOracleMDProvider?.ToString());
                        if ((xnOracleMDProvider != null) && (Settings["oraver"] == "ORA19"))
                        {
                            FileVersionInfo orclInstalledMDVersion = FileVersionInfo.GetVersionInfo(Path.Combine(outputDirectory, "Oracle.ManagedDataAccess.dll"));
                            logger.Debug("File Version " + orclInstalledMDVersion.FileVersion);
                            if(orclInstalledMDVersion != null && (xnOracleMDProvider.Value.Contains("4.121.1.0")))
                            {
                                xnOracleMDProvider.Value = xnOracleMDProvider.Value.Replace("4.121.1.0",orclInstalledMDVersion.FileVersion);
                                logger.Debug("Web config updated successfully");
                            }
                        }
                       
                    }
                    // Saved for every database type, even when no Oracle edit was made.
                    targetConfig.Save(Path.Combine(targetConfigFilePath, "Web.config"));
                    logger.Debug("WebApi Web.config updated succesfully");
                }

            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// On upgrade, merges settings from each shipped Web.config into the matching installed
        /// site; a fresh install does nothing here. Folders are paired by name:
        /// WebFolder\X\Web.config is updated from localFolder\Web\X\Web.config. Installed folders
        /// with no shipped counterpart are logged and left alone.
        /// </summary>
        private static void UpdateWebConfig()
        {
            try
            {
                if (IsUpgrade())
                {
                    string[] webDirectories = Directory.GetDirectories(WebFolder);
                    // An empty WebFolder means there is nothing to merge, and the method ends
                    // quietly.
                    if (webDirectories != null && webDirectories.Length > 0)
                    {
                        foreach (string currentWebDirectory in webDirectories)
                        {
                            DirectoryInfo di = new DirectoryInfo(currentWebDirectory);
                            string configFile = "Web.config";
                            string targetConfigFile = Path.Combine(currentWebDirectory, configFile);
                            string sourceConfigFile = Path.Combine(localFolder, @"Web", di.Name, configFile);
                            // Only the shipped file's presence is checked; a missing installed
                            // Web.config makes the two-argument overload fail on load, and that
                            // overload logs the error.
                            if (File.Exists(sourceConfigFile))
                            {
                                logger.DebugFormat("Updating {0} to [{1}]", configFile, currentWebDirectory);
                                UpdateWebConfig(sourceConfigFile, targetConfigFile);
                                logger.DebugFormat("{0} written succesfully", configFile);
                            }
                            else
                            {
                                logger.DebugFormat("{0} file not found", sourceConfigFile);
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
        /// Upgrade-only counterpart of UpdateWebConfig for the single folder IntegrationEDPFolder.
        /// The last segment of that path names the source folder under localFolder\Integrations.
        /// Web.config is merged section by section. Trace.config, by contrast, is overwritten with
        /// the shipped copy, so local tracing changes are replaced.
        /// </summary>
        private static void UpdateIntegrationConfig()
        {
            try
            {
                if (IsUpgrade())
                {
                    DirectoryInfo di = new DirectoryInfo(IntegrationEDPFolder);
                    string configFile = "Web.config";
                    string tracingFile = "Trace.config";
                    string targetConfigFile = Path.Combine(IntegrationEDPFolder, configFile);
                    string sourceConfigFile = Path.Combine(localFolder, @"Integrations", di.Name, configFile);
                    if (File.Exists(sourceConfigFile))
                    {
                        logger.DebugFormat("Updating {0} to [{1}]", configFile, IntegrationEDPFolder);
                        UpdateWebConfig(sourceConfigFile, targetConfigFile);
                        logger.DebugFormat("{0} written succesfully", configFile);
                    }
                    else
                    {
                        logger.DebugFormat("{0} file not found", sourceConfigFile);
                    }
                    // The copy passes overwrite = true, so an existing Trace.config does not make
                    // File.Copy throw.
                    if (File.Exists(Path.Combine(localFolder, @"Integrations", di.Name, tracingFile)))
                    {
                        File.Copy(Path.Combine(localFolder, @"Integrations", di.Name, tracingFile), Path.Combine(IntegrationEDPFolder, tracingFile), true);
                    }
                    else
                    {
                        logger.DebugFormat("{0} file not found", tracingFile);
                    }
                }

            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Merges one shipped config (source) into an installed config (target) section by section.
        /// appSettings only gains keys the target lacks. configSections, runtime, system.webServer,
        /// system.web and log4net get the source's contents, and rebus is swapped out as a whole
        /// node. The target is saved only when a branch set update. Because the save is the last
        /// step, an error such as a missing or malformed file leaves the target file unchanged.
        /// </summary>
        private static void UpdateWebConfig(string sourceConfigFile, string targetConfigFile)
        {
            try
            {
                // Set by each branch that edits the target; it decides whether the file is written
                // at the end.
                bool update = false;
                XmlDocument sourceConfig = new XmlDocument();
                sourceConfig.Load(sourceConfigFile);

                XmlDocument targetConfig = new XmlDocument();
                targetConfig.Load(targetConfigFile);

                //update AppSettings
                logger.Debug("Updating AppSetting Section");
                XmlNodeList tagNodes = sourceConfig.SelectNodes("configuration/appSettings/add");
                XmlNode xnTargetAppSetting = targetConfig.SelectSingleNode("configuration/appSettings");
                if (tagNodes != null && tagNodes.Count > 0)
                {
                    // If the target has no appSettings yet, one is appended at the end of
                    // configuration so imported entries have a parent.
                    if (xnTargetAppSetting == null)
                    {
                        logger.Debug("Creating appSettings node");
                        XmlNode xnAppSetting = targetConfig.CreateElement("appSettings");
                        targetConfig.DocumentElement.AppendChild(xnAppSetting);
                        xnTargetAppSetting = targetConfig.SelectSingleNode("configuration/appSettings");
                    }
                    foreach (XmlNode tagNode in tagNodes)
                    {
                        string keyAttributeValue = string.Empty;
                        string valueAttributeValue = string.Empty;
                        // Entries lacking either a key or a value attribute leave
                        // keyAttributeValue empty and are skipped by the next check.
                        if (tagNode.Attributes.GetNamedItem("key") != null && tagNode.Attributes.GetNamedItem("value") != null)
                        {
                            keyAttributeValue = tagNode.Attributes.GetNamedItem("key").Value;
                            valueAttributeValue = tagNode.Attributes.GetNamedItem("value").Value;
                        }
                        // Existing keys are never overwritten. With source A=1, B=2 and target
                        // A=9, only B=2 is appended, and A stays 9. A value already set at the
                        // site therefore survives the upgrade.
                        if (!string.IsNullOrEmpty(keyAttributeValue) && targetConfig.SelectSingleNode("configuration/appSettings/add[@key='" + keyAttributeValue + "']") == null)
                        {
                            // ImportNode is needed because a node owned by sourceConfig cannot be
                            // appended to a different XmlDocument.
                            XmlNode xnImportedNode = targetConfig.ImportNode(tagNode, true);
                            xnTargetAppSetting.AppendChild(xnImportedNode);
                            update = true;
                            logger.DebugFormat("Added new AppSetting node for [{0}]", keyAttributeValue);
                        }
                    }
                }
                logger.Debug("Updated AppSetting Section");

                //update configSection
                logger.Debug("Updating configSections Section");
                XmlNode xnSourceConfigSections = sourceConfig.SelectSingleNode("configuration/configSections");
                XmlNode xnTargetConfigSections = targetConfig.SelectSingleNode("configuration/configSections");
                // configSections is created with PrependChild because .NET configuration requires
                // it to be the first child of configuration. If the source has no configSections,
                // this leaves an empty element that is written only if another section sets
                // update.
                if (xnTargetConfigSections == null)
                {
                    logger.Debug("Creating configSections node");
                    XmlNode xnConfigSections = targetConfig.CreateElement("configSections");
                    targetConfig.DocumentElement.PrependChild(xnConfigSections);
                    xnTargetConfigSections = targetConfig.SelectSingleNode("configuration/configSections");
                }
                if (xnSourceConfigSections != null && xnTargetConfigSections != null)
                {
                    // The whole list of section declarations is replaced, so declarations present
                    // only in the target are dropped. update becomes true whenever the source has
                    // configSections, even if the contents were identical, so the file is then
                    // always saved.
                    xnTargetConfigSections.InnerXml = xnSourceConfigSections.InnerXml;
                    update = true;
                }
                logger.Debug("Updated configSections Section");

                //update rebus
                logger.Debug("Updating rebus Section");
                XmlNode xnSourceRebus = sourceConfig.SelectSingleNode("configuration/rebus");
                XmlNode xnTargetRebus = targetConfig.SelectSingleNode("configuration/rebus");
                // rebus is replaced only when both files have it. The old node is removed and the
                // source copy appended at the end of configuration, so its position moves. A
                // target without rebus does not gain one.
                if (xnSourceRebus != null && xnTargetRebus != null)
                {
                    targetConfig.DocumentElement.RemoveChild(xnTargetRebus); // remove existing section
                    XmlNode xnImportedRebusNode = targetConfig.ImportNode(xnSourceRebus, true);
                    targetConfig.DocumentElement.AppendChild(xnImportedRebusNode);
                    update = true;
                }
                logger.Debug("Updated rebus Section");

                //update runtime
                logger.Debug("Updating Runtime Section");
                XmlNode xnSourceRuntime = sourceConfig.SelectSingleNode("configuration/runtime");
                XmlNode xnTargetRuntime = targetConfig.SelectSingleNode("configuration/runtime");
                // runtime, which in .NET configuration holds assembly binding redirects, is
                // likewise replaced only when both files already have it.
                if (xnSourceRuntime != null && xnTargetRuntime != null)
                {
                    xnTargetRuntime.InnerXml = xnSourceRuntime.InnerXml;
                    update = true;
                }
                logger.Debug("Updated Runtime Section");

                //update system.webServer
                logger.Debug("Updating system.webServer Section");
                XmlNode xnSourcesystemwebServer = sourceConfig.SelectSingleNode("configuration/system.webServer");
                // Unlike rebus and runtime, system.webServer is created in the target when
                // missing, so the shipped IIS settings always replace the installed ones.
                if (xnSourcesystemwebServer != null)
                {
                    XmlNode xnTargetsystemwebServer = targetConfig.SelectSingleNode("configuration/system.webServer");
                    if (xnTargetsystemwebServer == null)
                    {
                        logger.Debug("Creating system.webServer node");
                        XmlNode xnsystemwebServer = targetConfig.CreateElement("system.webServer");
                        targetConfig.DocumentElement.AppendChild(xnsystemwebServer);
                        xnTargetsystemwebServer = targetConfig.SelectSingleNode("configuration/system.webServer");
                    }
                    xnTargetsystemwebServer.InnerXml = xnSourcesystemwebServer.InnerXml;
                    update = true;
                }
                logger.Debug("Updated system.webServer Section");
                //update system.web
                logger.Debug("Updating system.web Section");
                XmlNode xnSourcesystemweb = sourceConfig.SelectSingleNode("configuration/system.web");
                // Same create-then-replace rule as system.webServer; any local system.web
                // customisation is overwritten.
                if (xnSourcesystemweb != null)
                {
                    XmlNode xnTargetsystemweb = targetConfig.SelectSingleNode("configuration/system.web");
                    if (xnTargetsystemweb == null)
                    {
                        logger.Debug("Creating system.web node");
                        XmlNode xnsystemweb = targetConfig.CreateElement("system.web");
                        targetConfig.DocumentElement.AppendChild(xnsystemweb);
                        xnTargetsystemweb = targetConfig.SelectSingleNode("configuration/system.web");
                    }
                    xnTargetsystemweb.InnerXml = xnSourcesystemweb.InnerXml;
                    update = true;
                }
                logger.Debug("Updated system.web Section");

                //update log4net
                logger.Debug("Updating log4net Section");
                XmlNode xnSourceLog4net = sourceConfig.SelectSingleNode("configuration/log4net");
                // log4net contents are replaced too, so logging settings changed at the site are
                // reset to the shipped ones.
                if (xnSourceLog4net != null)
                {
                    XmlNode xnTargetLog4net = targetConfig.SelectSingleNode("configuration/log4net");
                    if (xnTargetLog4net == null)
                    {
                        logger.Debug("Creating log4net node");
                        XmlNode xnLog4net = targetConfig.CreateElement("log4net");
                        targetConfig.DocumentElement.AppendChild(xnLog4net);
                        xnTargetLog4net = targetConfig.SelectSingleNode("configuration/log4net");
                    }
                    xnTargetLog4net.InnerXml = xnSourceLog4net.InnerXml;
                    update = true;
                }
                logger.Debug("Updated log4net Section");

                // With no change, the file is not rewritten at all.
                if (update)
                {
                    targetConfig.Save(targetConfigFile);
                }

            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Sets the value of an existing appSettings key in the web.config under WebAppFolder. A
        /// key that is absent is not added, but the file is still loaded and saved. Errors are
        /// logged and swallowed.
        /// </summary>
        private static void WriteWebAppConfigSetting(string name, string value)
        {
            logger.DebugFormat("Changing setting [{0}] to [{1}] in web.config to [{2}]", name, value, WebAppFolder);
            try
            {
                XmlDocument targetConfig = new XmlDocument();
                targetConfig.Load(Path.Combine(WebAppFolder, "web.config"));
                XmlNode xn = targetConfig.SelectSingleNode("configuration/appSettings/add[@key='" + name + "']/@value");
                if (xn != null)
                {
                    xn.Value = value;
                }
                targetConfig.Save(Path.Combine(WebAppFolder, "web.config"));
                logger.Debug("Web.config written succesfully");
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Runs on both install and upgrade. Fills AldevikApplicationUrl only when it is empty or still
        /// the development default, so a URL that was set by hand is kept. On an ORA19 upgrade it
        /// also rewrites the Oracle provider version. The file is always saved.
        /// </summary>
        private static void UpdateWebApiConfig()
        {
            try
            {
                string targetConfigFilePath = Path.Combine(WebFolder, @"Dorneno.Kcs.SystemComponents.WebApi", @"web.config");

                XmlDocument targetConfig = new XmlDocument();
                targetConfig.Load(targetConfigFilePath);
                //update AppSettings
                logger.Debug("WebApi: Updating AppSetting Section");
                XmlNode xnTargetAppSetting = targetConfig.SelectSingleNode("configuration/appSettings");
                // Selects the value attribute itself. An AldevikApplicationUrl entry that exists
                // but is empty still matches and can be filled.
                XmlNode xnApplicationUrl = targetConfig.SelectSingleNode("configuration/appSettings/add[@key='AldevikApplicationUrl']/@value");
                if (xnApplicationUrl != null)
                {
                    if (string.IsNullOrEmpty(xnApplicationUrl.Value) || string.Compare(xnApplicationUrl.Value, @"http://localhost:54452", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // An empty result from DatabaseHelper leaves the current value in place.
                        string applicationUrl = DatabaseHelper.GetApplicationURL();
                        if (!string.IsNullOrEmpty(applicationUrl))
                        {
                            xnApplicationUrl.Value = applicationUrl;
                            logger.DebugFormat("WebApi: Updated AldevikApplicationUrl for {0}", targetConfigFilePath);
                        }
                    }
                }
                if (IsUpgrade())
                {
                    logger.Debug("targetConfig " + targetConfig?.ToString());

                    string orclVersion = string.Empty;
                    string dbVersion = string.Empty;

                    // On upgrade, the database type and version come from
                    // EnvironmentVariableManager, not from Settings as in CreateWebApiConfig; both
                    // comparisons ignore case.
                    if (string.Compare(EnvironmentVariableManager.DatabaseType, "ORA", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        dbVersion = EnvironmentVariableManager.DatabaseVersion;
                        if (!string.IsNullOrEmpty(dbVersion) && (string.Compare(dbVersion, @"ORA19", StringComparison.OrdinalIgnoreCase) == 0))
                        {
                            orclVersion = DatabaseHelper.GetOracleDataAccessVersion(outputDirectory);
                            XmlNode xnOracleMDProvider = targetConfig.SelectSingleNode("configuration/system.data/DbProviderFactories/add[@name='Oracle ManagedDataAccess Provider']/@type");
                            logger.Debug("xnOracleMDProvider " + xnOracleMDProvider?.ToString());
                            if ((orclVersion != null) && (xnOracleMDProvider != null))
                            {
                                logger.Debug("xnOracleMDProvider Value " + xnOracleMDProvider.Value);
                                string[] strparts = xnOracleMDProvider.Value.Split(',');
                                foreach (var part in strparts)
                                {
                                    if (part.Contains("Version=4."))
                                    {
                                        xnOracleMDProvider.Value = xnOracleMDProvider.Value.Replace(part, " Version=" + orclVersion);
                                    }
                                }
                                logger.Debug("updated value of OracleMDProvider Value " + xnOracleMDProvider.Value);
                                logger.Debug("Web config OracleMDProvider version updated successfully");
                            }
                        }
                    }
                }
                // Saved on every run, whether or not a value changed.
                targetConfig.Save(targetConfigFilePath);
                logger.Debug("WebApi: Updated AppSetting Section");
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Creates the private queue timeoutmanager on the local machine if it does not exist; the
        /// true argument to MessageQueue.Create makes it transactional. SYSTEM gets full control,
        /// and so does the account in Settings["sa_user"] when it is set. An existing queue is left
        /// as it is, so its permissions are not refreshed. Failures are logged.
        /// </summary>
        public static void CreateMessageQueues()
        {
            try
            {
                // The leading dot names the local computer, and Private$ marks a private queue.
                string queueLocation = @".\Private$\timeoutmanager";
                logger.DebugFormat("Checking if message queue {0} exists...", queueLocation);
                if (!MessageQueue.Exists(queueLocation))
                {
                    logger.DebugFormat("Creating message queue {0}", queueLocation);
                    MessageQueue messageQueue = MessageQueue.Create(queueLocation, true);
                    messageQueue.SetPermissions(@"NT AUTHORITY\SYSTEM", MessageQueueAccessRights.FullControl);
                    if (!string.IsNullOrEmpty(Settings["sa_user"]))
                    {
                        messageQueue.SetPermissions(Settings["sa_user"], MessageQueueAccessRights.FullControl);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Builds the IIS layout for the site named by args[2]. A fresh install first creates three
        /// app pools, sets the site's root path and resets IIS. Obsolete folders are then pruned,
        /// and each remaining web and integration folder gets a virtual directory. One that already
        /// points at the right path is kept; one pointing elsewhere is removed and recreated. The
        /// method ends with a keep-alive setting and a final IIS reset. Nothing happens if
        /// WebFolder has no subfolders.
        /// </summary>
        private static void CreateVirtualDirectories()
        {
            try
            {
                logger.Debug("Connecting to IIS");
                IISManager iis = new IISManager();
                iis.Connect();

                string[] webDirectories = Directory.GetDirectories(WebFolder);
                if (webDirectories != null && webDirectories.Length > 0)
                {
                    string site = args[2];
                    if (!IsUpgrade())
                    {
                        logger.DebugFormat("Creating [{0}] AppPool", WEB_APP_POOL_NAME);
                        iis.CreateAppPool(WEB_APP_POOL_NAME);
                        logger.DebugFormat("Created [{0}] AppPool", WEB_APP_POOL_NAME);
                        logger.DebugFormat("Setting properties to [{0}] AppPool", WEB_APP_POOL_NAME);
                        // The web and hub pools run under the service account and password from
                        // Settings; the integration pool is given empty credentials.
                        iis.SetPropertiesToAppPool(WEB_APP_POOL_NAME, "v4.0", "Integrated", Settings["sa_user"], Settings["sa_password"]);
                        logger.DebugFormat("Successfully set properties to [{0}] AppPool", WEB_APP_POOL_NAME);
                        logger.DebugFormat("Creating [{0}] AppPool", HUB_APP_POOL_NAME);
                        iis.CreateAppPool(HUB_APP_POOL_NAME);
                        logger.DebugFormat("Created [{0}] AppPool", HUB_APP_POOL_NAME);
                        logger.DebugFormat("Setting properties to [{0}] AppPool", HUB_APP_POOL_NAME);
                        iis.SetPropertiesToAppPool(HUB_APP_POOL_NAME, "v4.0", "Integrated", Settings["sa_user"], Settings["sa_password"]);
                        logger.DebugFormat("Successfully set properties to [{0}] AppPool", HUB_APP_POOL_NAME);
                        logger.DebugFormat("Creating [{0}] AppPool", INTEGRATION_APP_POOL_NAME);
                        iis.CreateAppPool(INTEGRATION_APP_POOL_NAME);
                        logger.DebugFormat("Created [{0}] AppPool", INTEGRATION_APP_POOL_NAME);
                        logger.DebugFormat("Setting properties to [{0}] AppPool", INTEGRATION_APP_POOL_NAME);
                        iis.SetPropertiesToAppPool(INTEGRATION_APP_POOL_NAME, "v4.0", "Integrated", "", "");
                        logger.DebugFormat("Successfully set properties to [{0}] AppPool", INTEGRATION_APP_POOL_NAME);
                        logger.DebugFormat("Assign Path [{0}] to Default Web Site ", WebAppFolder);
                        iis.SetDefaultWebSitePath(site,WebAppFolder,WEB_APP_POOL_NAME);

                        //Recommended to reset IIS before adding virtual directory
                        //https://learn.microsoft.com/en-us/dotnet/api/microsoft.web.administration.virtualdirectory?view=iis-dotnet
                        logger.Debug("Resetting IIS");
                        IISManager.ResetIIS();

                        //Recommended to reconnect to IIS after reset
                        logger.Debug("Re-connecting to IIS");
                        // Connect is called again so the work that follows uses a connection
                        // opened after the reset.
                        iis.Connect();
                    }
                    
                    // Pruning runs before any directory is created, so obsolete folders lose their
                    // virtual directory and files, and only the remaining folders are iterated.
                    string[] webfolder = RemoveObsoleteWeb(webDirectories, site, iis);

                    foreach (string currentWebDirectory in webfolder)
                    {
                        // The per-folder try means a failure on one web directory is logged and
                        // the loop moves on to the next.
                        try
                        {
                            DirectoryInfo di = new DirectoryInfo(currentWebDirectory);
                            // The Dorneno.Kcs.Web folder gets no virtual directory.
                            if (string.Compare("Dorneno.Kcs.Web", di.Name, StringComparison.OrdinalIgnoreCase) != 0)
                            {
                                string webName = di.Name;
                                // Two folders get short aliases: Dorneno.Kcs.Web.ManagementConsole
                                // is published as ManagementConsole and Dorneno.Kcs.Web.Api as
                                // Api. Every other folder uses its own folder name as the alias.
                                if (string.Compare("Dorneno.Kcs.Web.ManagementConsole", di.Name, StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                    webName = "ManagementConsole";
                                }
                                else if (string.Compare("Dorneno.Kcs.Web.Api", di.Name, StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                    webName = "Api";
                                }

                                bool addDirectory = true;
                                // The result is used as the physical path of an existing virtual
                                // directory; null or empty counts as none.
                                string existingPhysicalPath = iis.IsVirtualDirExists(site, webName);
                                if (!string.IsNullOrEmpty(existingPhysicalPath))
                                {
                                    // The path comparison ignores case, so C:\Web\Api and
                                    // c:\web\api count as the same location and nothing is
                                    // recreated.
                                    if (existingPhysicalPath.Equals(currentWebDirectory, StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        addDirectory = false;
                                        logger.DebugFormat("Virtual Dir [{0}] already exists. Not re-creating",
                                            webName);
                                    }
                                    else
                                    {
                                        logger.DebugFormat("Virtual Dir [{0}] already exists, but path is not correct. Re-creating", webName);
                                        iis.RemoveVirtualDirectory(site, webName);
                                        addDirectory = true;
                                    }
                                }

                                if (addDirectory)
                                {
                                    logger.DebugFormat("Creating virtual directory in site [{0}] for [{1}]", site, currentWebDirectory);
                                    // Only ManagementConsole runs in the web app pool; every other
                                    // web directory goes to the hub pool.
                                    iis.CreateVirtualDirectory(site, webName, currentWebDirectory, webName == "ManagementConsole" ? WEB_APP_POOL_NAME : HUB_APP_POOL_NAME);
                                    logger.Debug("Virtual directory created");
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            logger.Error(ex);
                        }
                    }

                    // Integration folders go through the same pruning. This loop has no per-folder
                    // try, so an exception ends the method in the outer catch and skips the final
                    // reset.
                    string[] integrationDirectories = Directory.GetDirectories(IntegrationsFolder);
                    integrationDirectories = RemoveObsoleteWeb(integrationDirectories, site, iis);

                    if (integrationDirectories != null && integrationDirectories.Length > 0)
                    {
                        foreach (string currentIntegrationDirectory in integrationDirectories)
                        {
                            DirectoryInfo di = new DirectoryInfo(currentIntegrationDirectory);
                            bool addDirectory = true;
                            string existingPhysicalPath = iis.IsVirtualDirExists(site, di.Name);
                            if (!string.IsNullOrEmpty(existingPhysicalPath))
                            {
                                if (existingPhysicalPath.Equals(currentIntegrationDirectory, StringComparison.InvariantCultureIgnoreCase))
                                {
                                    addDirectory = false;
                                    logger.DebugFormat("Virtual Dir [{0}] already exists. Not re-creating",
                                        di.Name);

                                } else
                                {
                                    logger.DebugFormat("Virtual Dir [{0}] already exists, but path is not correct. Re-creating", di.Name);
                                    iis.RemoveVirtualDirectory(site, di.Name);
                                    addDirectory = true;
                                }                                
                            }
                            else if(IsUpgrade() && string.Compare("Dorneno.Integrations.Edp", di.Name, StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                logger.DebugFormat("Creating [{0}] AppPool", INTEGRATION_APP_POOL_NAME);
                                iis.CreateAppPool(INTEGRATION_APP_POOL_NAME);
                                logger.DebugFormat("Created [{0}] AppPool", INTEGRATION_APP_POOL_NAME);
                                logger.DebugFormat("Setting properties to [{0}] AppPool", INTEGRATION_APP_POOL_NAME);
                                iis.SetPropertiesToAppPool(INTEGRATION_APP_POOL_NAME, "v4.0", "Integrated", "", "");
                                logger.DebugFormat("Successfully set properties to [{0}] AppPool", INTEGRATION_APP_POOL_NAME);
                                //Recommended to reset IIS before adding virtual directory
                                //https://learn.microsoft.com/en-us/dotnet/api/microsoft.web.administration.virtualdirectory?view=iis-dotnet
                                logger.Debug("Resetting IIS");
                                IISManager.ResetIIS();

                                //Recommended to reconnect to IIS after reset
                                logger.Debug("Re-connecting to IIS");
                                iis.Connect();
                            }

                            if (addDirectory)
                            {
                                logger.DebugFormat("Creating virtual directory in site [{0}] for [{1}]", site, currentIntegrationDirectory);
                                // Every integration directory runs in the integration pool.
                                iis.CreateVirtualDirectory(site, di.Name, currentIntegrationDirectory, INTEGRATION_APP_POOL_NAME);
                                logger.Debug("Virtual directory created");
                            }
                        }
                    }
                    logger.Debug("Resetting IIS after virtual directory(s) created");
                    // Keep-alive is set on the site named "Default Web Site", and IIS is reset
                    // once more so all directory changes take effect.
                    iis.SetAllowKeepLive("Default Web Site");
                    IISManager.ResetIIS();
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Returns the input folders minus those on the obsolete list. Obsolete folders are removed
        /// from IIS and deleted from disk. Exceptions: ReportApi is kept only when
        /// "Dorneno.Kcs.Reports.Api" is licensed, and Chat is on the list but is neither removed
        /// nor returned. A failed removal is logged and the folder is also left out of the result.
        /// On an outer error, the folders collected so far are returned.
        /// </summary>
        private static string[] RemoveObsoleteWeb(string[] webDirectories, string site, IISManager iis)
        {
            // Collects the folders to keep; the list is returned even after an outer exception.
            List<string> lstWebDirectory = new List<string>();
            try
            {
                if (webDirectories != null && webDirectories.Length > 0)
                {
                    foreach (string currentWebDirectory in webDirectories)
                    {
                        DirectoryInfo di = new DirectoryInfo(currentWebDirectory);
                        // Ten folder names are matched, ignoring case; any other folder passes
                        // straight into the result.
                        if (string.Compare("Dorneno.Kcs.License.Web", di.Name, StringComparison.OrdinalIgnoreCase) == 0 ||
                            string.Compare("Dorneno.Kcs.Reports.Web", di.Name, StringComparison.OrdinalIgnoreCase) == 0 ||
                            string.Compare("Dorneno.Kcs.News.Web", di.Name, StringComparison.OrdinalIgnoreCase) == 0 ||
                            string.Compare("Dorneno.Kcs.CaseTypes.Web", di.Name, StringComparison.OrdinalIgnoreCase) == 0 ||
                            string.Compare("Dorneno.Kcs.Availability.Web", di.Name, StringComparison.OrdinalIgnoreCase) == 0 ||
                            string.Compare("Dorneno.Kcs.Sessions.Web", di.Name, StringComparison.OrdinalIgnoreCase) == 0 ||
                            string.Compare("Dorneno.Kcs.Prefill.Web", di.Name, StringComparison.OrdinalIgnoreCase) == 0 ||
                            string.Compare("Dorneno.Integrations.HealthMonitor", di.Name, StringComparison.OrdinalIgnoreCase) == 0 ||
                            string.Compare("Dorneno.Kcs.Web.Chat", di.Name, StringComparison.OrdinalIgnoreCase) == 0 ||
                            string.Compare("Dorneno.Kcs.Web.ReportApi", di.Name, StringComparison.OrdinalIgnoreCase) == 0 )
                        {
                            try
                            {
                                if (string.Compare("Dorneno.Kcs.Web.ReportApi", di.Name, StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                    // The license is checked for each ReportApi folder found. When
                                    // it is licensed, the folder is kept, and the caller's loop
                                    // handles its virtual directory.
                                    bool isReportLicensed = kcsLicenseManager.IsComponentLicensed("Dorneno.Kcs.Reports.Api");
                                    logger.DebugFormat("isReportLicensed [{0}] ", isReportLicensed);
                                    if(!isReportLicensed)
                                    {
                                        logger.DebugFormat("Removing virtual dir [{0}] ", di.Name);
                                        iis.RemoveVirtualDirectory(site, di.Name);
                                        logger.DebugFormat("Removing physical dir [{0}] ", currentWebDirectory);
                                        FileManager.RemoveFolder(currentWebDirectory);
                                    }
                                    else
                                    {
                                        lstWebDirectory.Add(currentWebDirectory);
                                    }
                                }
                                else if (string.Compare("Dorneno.Kcs.Web.Chat", di.Name, StringComparison.OrdinalIgnoreCase) != 0)
                                {
                                    // The virtual directory is removed before the files. If
                                    // removal from IIS throws, the folder stays on disk.
                                    logger.DebugFormat("Removing virtual dir [{0}] ", di.Name);
                                    iis.RemoveVirtualDirectory(site, di.Name);
                                    logger.DebugFormat("Removing physical dir [{0}] ", currentWebDirectory);
                                    FileManager.RemoveFolder(currentWebDirectory);
                                }
                            }
                            catch (Exception ex)
                            {
                                logger.Error(ex);                                
                            }                           
                        } 
                        else
                        {
                            lstWebDirectory.Add(currentWebDirectory);
                        }
                        
                    }
                }
            }

            catch (Exception ex)
            {
                logger.Error(ex);
            }
            return lstWebDirectory.ToArray();
        }

        /// <summary>
        /// Downloads the archive named by args[1] to a unique temp .zip, polling once a second to
        /// report progress. Returns "" when starting the download throws a WebException, or when
        /// the async download fails or is cancelled.
        /// </summary>
        private static string GetArchive()
        {
            logger.Debug("Downloading archive from on-line repository");
            string archivePath;
            WebClient wc = new WebClient();

            // The Guid-based name gives each run its own file in the temp folder.
            archivePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".zip");
            try
            {
                wc.DownloadProgressChanged += new DownloadProgressChangedEventHandler(wc_DownloadProgressChanged);
                wc.DownloadFileCompleted += new AsyncCompletedEventHandler(wc_DownloadFileCompleted);
                // args[1] is appended to the repository base address as the archive name.
                // DownloadFileAsync returns at once, and progress and completion arrive through
                // the two handlers.
                wc.DownloadFileAsync(new Uri("https://support.example/setups/repository/" + args[1]), archivePath);
                // Polls once per second. The loop exits only after wc_DownloadFileCompleted sets
                // DownloadComplete under the same lock.
                while (true)
                {
                    lock (syncRoot)
                    {
                        if (DownloadComplete)
                        {
                            break;
                        }
                        // Progress maps 0–100% onto status positions 6–16. DownloadProgress / 10
                        // is rounded by Convert.ToInt32 to the even number on halves, so 55% gives
                        // 6 + 6 = 12 and 45% gives 6 + 4 = 10.
                        WriteStatus("Downloading binary distribution - " + DownloadStatus, 6 + Convert.ToInt32(DownloadProgress / 10d));
                    }
                    Thread.Sleep(1000);
                }
            }
            catch (WebException webEx)
            {
                logger.Error(webEx);
                return @"";
            }
            finally
            {
                // Runs after the loop has seen completion, or after starting the download threw.
                wc.Dispose();
            }
            lock (syncRoot)
            {
                // An error or cancellation reported to the completion handler makes the method
                // return "" instead of the path.
                if (downloadFailed)
                {
                    return @"";
                }
            }
            logger.DebugFormat("Zip archive downloaded to {0}", archivePath);

            return archivePath;
        }

        /// <summary>
        /// Written by wc_DownloadFileCompleted and read by GetArchive, both under syncRoot.
        /// </summary>
        private static bool downloadFailed;

        /// <summary>
        /// Raised by WebClient when the download ends. Setting both flags in one lock means
        /// GetArchive cannot see completion without the matching failure flag.
        /// </summary>
        static void wc_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                logger.Error(e.Error);
            }
            lock (syncRoot)
            {
                downloadFailed = e.Error != null || e.Cancelled;
                DownloadComplete = true;
            }
        }

        static void wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // Converts byte counts to megabytes rounded to two places. For example, 3,145,728
            // received of 10,485,760 gives "3MB / 10MB (30%)".
            double totalBytesToReceiveInMB = Math.Round(Convert.ToDouble(e.TotalBytesToReceive) / 1024 / 1024, 2);
            double bytesReceivedInMB = Math.Round(Convert.ToDouble(e.BytesReceived) / 1024 / 1024, 2);
            lock (syncRoot)
            {
                DownloadProgress = e.ProgressPercentage;
                DownloadStatus =
                    string.Format("{0}MB / {1}MB ({2}%)", bytesReceivedInMB,
                        totalBytesToReceiveInMB, e.ProgressPercentage.ToString());
            }
        }

        /// <summary>
        /// Runs the file steps in a fixed order. The component folder list is captured before any
        /// copy step, so it reflects the folders present before this run. Clearing, log cleanup and
        /// backup come before obsolete removal and the copies, and Oracle data access and
        /// unused-file deletion run last. No exception is caught here, so a throwing step stops the
        /// remaining ones.
        /// </summary>
        private static void CopyFiles()
        {
            CreateDirectories();
            previousInstalledComponentList = Directory.GetDirectories(ComponentsFolder).ToList();

            ClearAssemblies();
            CleanLogs();
            BackupFilesAndFolders();
            ClearObsolete();
            CopyConfigurationsFiles();
            CopyCommonFiles();
            CopyResourcesFiles();
            CopyWebFiles();
            CopyComponentsFiles();
            CopyIntegrationFiles();
            CopyOracleDataAccess();
            DeleteUnusedFilesAndFolders();
        }

        /// <summary>
        /// Log cleanup covers the components, web and logs folders.
        /// </summary>
        private static void CleanLogs()
        {
            FileManager.CleanLogs(ComponentsFolder);
            FileManager.CleanLogs(WebFolder);
            FileManager.CleanLogs(LogsFolder);
        }

        private static void ClearAssemblies()
        {
            FileManager.ClearAssemblies(ComponentsFolder);           
            FileManager.ClearAssemblies(CommonFolder);
        }        

        private static void CopyConfigurationsFiles()
        {
            logger.Debug("Copying configuration files...");
            string configurationExceptionList;
            // The exception list is pipe-separated upper-case extensions. On upgrade it also names
            // .CONFIG, the same rule used for web and integration files.
            if(IsUpgrade())
            {
                configurationExceptionList = ".PDB|.SNK|.CONFIG";
            } else
            {
                configurationExceptionList = ".PDB|.SNK";
            }
            CopyDirectory(Path.Combine(localFolder, @"Configurations"), ConfigurationsFolder, true, configurationExceptionList);
        }

        private static void CopyResourcesFiles()
        {
            string sourceResourceFolder = Path.Combine(localFolder, @"Resources");
            // Each resource subfolder is copied only when the shipped package contains it.
            // EntityTemplate is the only one passed false as the third CopyDirectory argument.
            if (Directory.Exists(Path.Combine(sourceResourceFolder, @"EntityTemplate")))
            {
                CopyDirectory(Path.Combine(sourceResourceFolder, @"EntityTemplate"), Path.Combine(ResourcesFolder, @"EntityTemplate"), false, "");
            }
            if (Directory.Exists(Path.Combine(sourceResourceFolder, @"Stop Words")))
            {
                CopyDirectory(Path.Combine(sourceResourceFolder, @"Stop Words"), Path.Combine(ResourcesFolder, @"Stop Words"), true, "");
            }
            if (Directory.Exists(Path.Combine(sourceResourceFolder, @"SpellDictionary")))
            {
                CopyDirectory(Path.Combine(sourceResourceFolder, @"SpellDictionary"), Path.Combine(ResourcesFolder, @"SpellDictionary"), true, "");
            }
        }

        private static void CopyCommonFiles()
        {
            CopyDirectory(Path.Combine(localFolder, @"Common"), CommonFolder, true, "");
        }

        private static void CopyWebFiles()
        {
            logger.Debug("Copying web files...");
            // Each shipped web folder is copied to a folder of the same name under WebFolder; for
            // example, localFolder\Web\Dorneno.Kcs.Web.Api goes to WebFolder\Dorneno.Kcs.Web.Api.
            string[] webDirectories = Directory.GetDirectories(Path.Combine(localFolder, @"Web"));

            string webExceptionList;
            if (IsUpgrade())
            {
                webExceptionList = ".PDB|.SNK|.CONFIG";
            }
            else
            {
                webExceptionList = ".PDB|.SNK";
            }
            if (webDirectories != null && webDirectories.Length > 0)
            {
                foreach (string currentWebDirectory in webDirectories)
                {
                    DirectoryInfo di = new DirectoryInfo(currentWebDirectory);
                    CopyDirectory(currentWebDirectory, Path.Combine(WebFolder,di.Name), true, webExceptionList);
                }
            }

            // The old theme images are moved, and service URLs updated, only after all web folders
            // have been copied.
            CopyOldImageWebFolder();
            UpdateServiceURL();
        }

        /// <summary>
        /// If Images\Theme exists under Dorneno.Kcs.Web, its contents are copied to
        /// assets\images\theme and the whole Images folder is deleted. The existence check means
        /// later runs skip this once the folder is gone. Errors are logged.
        /// </summary>
        private static void CopyOldImageWebFolder()
        {
            try
            {
                //copy old image folder to new folder.
                string oldImageFolderPath = Path.Combine(WebFolder, "Dorneno.Kcs.Web", "Images", "Theme");
                if (Directory.Exists(oldImageFolderPath))
                {
                    CopyDirectory(oldImageFolderPath, Path.Combine(new[] { WebFolder, "Dorneno.Kcs.Web", "assets", "images", "theme" }), true, "");
                    FileManager.RemoveFolder(Path.Combine(WebFolder, "Dorneno.Kcs.Web", "Images"));
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }
             
        private static void CopyIntegrationFiles()
        {
            logger.Debug("Copying integration files...");
            // Same pattern as CopyWebFiles: each shipped folder under localFolder\Integrations
            // goes to the same name under IntegrationsFolder, with .CONFIG added to the exception
            // list on upgrade.
            string[] integrationsDirectories = Directory.GetDirectories(Path.Combine(localFolder, @"Integrations"));
            string integrationExceptionList;
            if (IsUpgrade())
            {
                integrationExceptionList = ".PDB|.SNK|.CONFIG";
            }
            else
            {
                integrationExceptionList = ".PDB|.SNK";
            }
            if (integrationsDirectories != null && integrationsDirectories.Length > 0)
            {
                foreach (string currentIntegrationsDirectory in integrationsDirectories)
                {
                    DirectoryInfo di = new DirectoryInfo(currentIntegrationsDirectory);
                    CopyDirectory(currentIntegrationsDirectory, Path.Combine(IntegrationsFolder,di.Name), true, integrationExceptionList);
                }
            }
        }
    }
}
