/*
 * Installs, upgrades and uninstalls packaged integrations on a Windows host. It copies package
 * files into an install folder, creates message queues, registers each handler as a Windows
 * service, adds each web application to IIS and keeps a copy of the package zip. Install, Upgrade
 * and Uninstall set shared state (action, package, configuration, current integration, instance
 * name) and then run a prepare step, the components and a finishing step; Upgrade runs the
 * uninstall sequence and then the install sequence on the same instance. Each handler or web
 * application that installs is recorded in installedComponent, so a rollback removes only those. A
 * custom library shipped with the package can validate and run extra steps in a separate
 * AppDomain, and progress goes out through OnProgressChanged as a running total capped at 100.
 */
using Dorneno.Generic;
using Dorneno.Integration.Admin.Install;
using Dorneno.Integrations.Admin.Common;
using Dorneno.Integrations.Admin.Dtos;
using Dorneno.Integrations.Admin.InstallerLib;
using Dorneno.Integrations.Admin.IXML;
using Dorneno.Integrations.Admin.Models;
using Dorneno.Integrations.Admin.Utility;
using Dorneno.Integrations.Admin.Utility.InstallManager;
using log4net;
using Microsoft.Web.Administration;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Lifetime;
using System.Security.Policy;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using System.Xml.XPath;

namespace Dorneno.Integrations.Admin.Services
{
    /// <summary>
    /// Core class to install, uninstall or upgrade the integrations through administration tool
    /// </summary>
    public class InstallationManager : System.MarshalByRefObject
    {
        /// <summary>
        /// Record log data
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(InstallationManager));

        /// <summary>
        /// The operation in progress. PrepareInstallation copies the configuration file only for
        /// Install, CalculateComponentPercentage uses 80 for Upgrade and 90 otherwise, and
        /// PreapreUninstallation computes the per-component share only for Uninstall.
        /// </summary>
        private InstallationAction currentAction = InstallationAction.Install;
        /// <summary>
        /// Backing cache for CurrentIntegrationInstallPath. Once it is filled nothing clears it, so
        /// a later change of Package on the same manager does not move the folder.
        /// </summary>
        private string currentIntegrationInstallPath = string.Empty;
        #region Ctor
        /// <summary>
        /// The settings supply the IIS server, the site id and the install, package, backup, temp
        /// and DIA paths that CheckPrerequisite later requires to be non-blank.
        /// </summary>
        public InstallationManager(InstallationSettings settings)
        {
            Settings = settings;
        }
        #endregion

        #region Properties
        /// <summary>
        /// User to set admin tool related settings
        /// </summary>
        private InstallationSettings Settings { get; set; }      

        /// <summary>
        /// Built from the package name and InstanceName on first read and then cached. Example:
        /// InstallPath "C:\Int", package "Sales" and instance "East" give "C:\Int\Sales.East".
        /// Reading it before Package is set throws. During an upgrade the value comes from
        /// whichever Package is set at the first read, and that same folder is then used by both
        /// the uninstall half and the reinstall half.
        /// </summary>
        private string CurrentIntegrationInstallPath
        {
            get
            {
                if (string.IsNullOrEmpty(currentIntegrationInstallPath))
                {
                    if (Package == null)
                    {
                        throw new Exception("Package not set");
                    }
                    currentIntegrationInstallPath = InstallationManagerHelper.GetIntegrationInstallPath(Settings, Package.MetaData.Name, InstanceName);
                    logger.DebugFormat("Integration install path: '{0}'", currentIntegrationInstallPath);
                }
                return currentIntegrationInstallPath;
            }
        }

        /// <summary>
        /// User to connect to iis manager
        /// </summary>
        private IISManager iisManager = null;

        /// <summary>
        ///  User to store installing package
        /// </summary>
        private IntegrationPackage Package { get; set; }

        /// <summary>
        /// Progress points added after each handler or web application finishes.
        /// CalculateComponentPercentage sets it; until then it is 0.
        /// </summary>
        private int componentPercentage = 0;

        /// <summary>
        /// User to track progress
        /// </summary>
        private int currentProgress = 0;

        /// <summary>
        /// User to rollback integration
        /// </summary>
        private IntegrationComponents installedComponent = null;
        /// <summary>
        /// While true, ProgressChanged reports -1 instead of the running total. Both rollback
        /// methods set it before they undo any work.
        /// </summary>
        private bool isRollingBack = false;
        /// <summary>
        /// Upgrade clears this for its uninstall half, so those progress calls are only logged and
        /// are not added to the total. RollBackUpgrade sets it back to true.
        /// </summary>
        private bool sendProgress = true;
        /// <summary>
        /// Set by the custom step's error handler and thrown when that step reports failure, so the
        /// caller sees the message the custom library raised.
        /// </summary>
        private BusinessException businessException = null;
        /// <summary>
        /// Kept in a field because the error-handler lambda reads it to choose between "BE020303"
        /// (validation) and "BE020302" (execution).
        /// </summary>
        private bool isValidatingPreInstallStep = false;

        /// <summary>
        /// Current configuration (used in install / upgrade)
        /// </summary>
        private CloudConfiguration Configuration { get; set; }

        /// <summary>
        /// The currently installed integration (used in uninstall / upgrade)
        /// </summary>
        private Dorneno.Integrations.Admin.Models.Integration CurrentIntegration { get; set; }
        /// <summary>
        /// Suffix appended to the install folder, service, site, pool, queue and stored zip names.
        /// It is empty for an install that does not use instance names.
        /// </summary>
        private string InstanceName { get; set; }
        /// <summary>
        /// Takes the GUID of the integration being upgraded or removed first and the
        /// configuration's InstanceId second. It throws if both are missing or empty.
        /// GetCurrentIntegration and the database upgrade both depend on it.
        /// </summary>
        private string InstanceId
        {
            get
            {
                var instanceId = string.Empty;
                if (CurrentIntegration != null)
                {
                    instanceId = CurrentIntegration.GUID;
                }
                else if (Configuration != null)
                {
                    instanceId = Configuration.InstanceId;
                }
                if (string.IsNullOrEmpty(instanceId))
                {
                    throw new InvalidOperationException("No instanceid found.");
                }
                return instanceId;
            }
        }
        #endregion

        #region Event

        /// <summary>
        /// Event raise to notify that installaion progress status has been changed
        /// </summary>
        public event InstallationProgressHandler OnProgressChanged;
        /// <summary>
        /// Lets the prerequisite checks run once per manager, even though an upgrade passes through
        /// both the uninstall and the install prepare steps.
        /// </summary>
        private bool isPrerequisiteVerified = false;
        /// <summary>
        /// Listeners receive the status text and the capped running total, or -1 while a rollback
        /// is running.
        /// </summary>
        public delegate void InstallationProgressHandler(string status, int percentage);

        /// <summary>
        /// Event raise to send log data to installation tool
        /// </summary>
        public event LogEventHandler OnLogEventOccurred;

        public delegate void LogEventHandler(string message, LogLevel logLevel);
        #endregion

        #region Public Method

        /// <summary>
        /// Method takes care to install the integration
        /// </summary>
        /// <param name="package"></param>
        /// <returns></returns>
        public Dorneno.Integrations.Admin.Models.Integration Install(IntegrationPackage package, CloudConfiguration configuration, bool useInstanceName)
        {
            // The custom validation runs first and then PrivateInstall. A validation failure
            // (BE020303) is rethrown without rollback because nothing has been installed yet. Any
            // other BusinessException rolls back and is rethrown. Any other exception is logged
            // and rolled back, and the method then returns null instead of throwing.
            logger.Debug("Install : Start");

            if (package == null)
                throw new ArgumentNullException("package");

            if (configuration == null)
                throw new ArgumentNullException("configuration");

            Models.Integration installedIntegration = null;

            try
            {
                currentAction = InstallationAction.Install;
                Package = package;
                Configuration = configuration;
                // When useInstanceName is false the suffix is empty, so the folder, service and
                // site names carry no instance part.
                InstanceName = useInstanceName ? configuration.InstanceName : string.Empty;

                // custom validaton
                ValidateCustomInstallStep(null);

                installedIntegration = PrivateInstall(null);
                logger.Debug("Install : End");
            }
            catch (BusinessException bex)
            {
                // rollback only if custom install validation is failed
                if (!bex.ExceptionId.Equals("BE020303"))
                    RollBackInstall();
                throw bex;
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                // The rollback removes only the recorded handlers and web applications. Copied
                // files, created queues and the stored zip are not touched by it.
                RollBackInstall();
            }
            return installedIntegration;
        }

        /// <summary>
        /// Method takes care to uninstall and install the new  version of integration of the package.
        /// </summary>
        /// <param name="package"></param>
        /// <returns></returns>
        public Dorneno.Integrations.Admin.Models.Integration Upgrade(Dorneno.Integrations.Admin.Models.Integration integration, IntegrationPackage package)
        {
            // Removes the installed version and then installs the new package on the same manager.
            // The custom validation sees the installed version. A validation failure (BE020303) is
            // rethrown with nothing changed. Any other failure triggers RollBackUpgrade, and a
            // non-business exception ends with null returned.
            logger.Debug("Upgrade : Start");

            if (integration == null)
                throw new ArgumentNullException("integration");

            if (package == null)
                throw new ArgumentNullException("package");

            Models.Integration upgradedIntegration = null;

            try
            {
                currentAction = InstallationAction.Upgrade;
                // With CurrentIntegration set, InstanceId returns the existing GUID, so the
                // upgraded record keeps its identity. Configuration is not set on this path.
                CurrentIntegration = integration;
                InstanceName = integration.InstanceName;
                Package = package;

                // custom validaton
                ValidateCustomInstallStep(integration);

                logger.DebugFormat("Upgrading integration... Name:{0} InstanceName={1} Version={2}", integration.Name, integration.InstanceName, integration.Version);
                // Sent while sendProgress is still true. It adds 0, so listeners see the status at
                // 0 progress.
                ProgressChanged(string.Format("Uninstalling existing integration..."), 0);

                // While this is false, the uninstall's "Initialized" +10, its per-component steps
                // and the +10 two lines below are only logged. The bar then moves through the
                // install's 10, about 80 for the components and the final 10.
                sendProgress = false;
                logger.DebugFormat("Installed Path:{0}", integration.InstallPath);
                // PreapreUninstallation replaces Package with the metadata stored on the
                // integration, so the handlers and web applications of the old version are the
                // ones removed.
                PrivateUninstall(integration);
                ProgressChanged(string.Format("Uninstalled integration successfully"), 10);
                // Puts the new package back after the uninstall swapped in the old metadata.
                Package = package;
                sendProgress = true;
                // Passing the old integration gives PrepareInstallation its version for the
                // database upgrade and for the custom step.
                upgradedIntegration = PrivateInstall(integration);

                if (upgradedIntegration != null)
                    logger.InfoFormat("Integration upgraded successfully. Name:{0} InstanceName={1} OldVersion={2} NewVersion={3}", upgradedIntegration.Name, upgradedIntegration.InstanceName, integration.Version, upgradedIntegration.Version);

                logger.Debug("Upgrade : End");
            }
            catch (BusinessException bex)
            {
                // rollback only if custom install validation is failed
                if (!bex.ExceptionId.Equals("BE020303"))
                    RollBackUpgrade(integration, string.Empty);
                throw bex;
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                // The same rollback follows a non-business failure, but here the exception is only
                // logged and the method returns null.
                RollBackUpgrade(integration, string.Empty);
            }
            return upgradedIntegration;
        }

        /// <summary>
        /// Method takes care to uninstall the integration
        /// </summary>
        /// <param name="integration"></param>
        /// <returns></returns>
        public bool Uninstall(Dorneno.Integrations.Admin.Models.Integration integration)
        {
            // Returns true only when the whole uninstall sequence finishes. Any exception is
            // logged and false is returned, and parts already removed are not restored.
            logger.Debug("Uninstall : Start");

            if (integration == null)
                throw new ArgumentNullException("integration");

            bool uninstalled = false;
            try
            {
                currentAction = InstallationAction.Uninstall;
                CurrentIntegration = integration;
                InstanceName = integration.InstanceName;
                PrivateUninstall(integration);

                uninstalled = true;
                logger.InfoFormat("Integration uninstalled successfully. Name:{0} InstanceName={1} Version={2}", integration.Name, integration.InstanceName, integration.Version);
                logger.Debug("Uninstall : End");
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            return uninstalled;
        }
        #endregion

        #region Private Method 
        /// <summary>
        /// Validation reads the CustomInstall folder inside the unpacked package, because nothing
        /// has been copied to the install folder yet. A configuration file path is passed only when
        /// the old major version is 0, which is the case for a null integration on Install.
        /// </summary>
        private void ValidateCustomInstallStep(Models.Integration integration)
        {
            string configFilePath = string.Empty;
            var customInstallPath = Path.Combine(Package.PackageFolderPath, "CustomInstall");
            Version oldVersion = GetIntegrationVersion(integration);
            if (oldVersion.Major.Equals(0))
                configFilePath = Configuration?.Path;
            ExecuteCustomPreInstallationStep(oldVersion, customInstallPath, configFilePath, true);

        }

        private Version GetIntegrationVersion(Models.Integration integration)
        {
            Version oldVersion = new Version("0.0.0.0");
            if (integration != null)
            {
                Version.TryParse(integration.Version, out oldVersion);
                logger.DebugFormat("Integration version = '{0}'", oldVersion);
            }
            return oldVersion;
        }

        /// <summary>
        /// The order is fixed: files, queues and database are prepared first, then web applications
        /// and handlers are installed, then handlers are started and the zip is stored, and finally
        /// the record is built. A step that throws stops the remaining steps and leaves rollback to
        /// the caller.
        /// </summary>
        private Dorneno.Integrations.Admin.Models.Integration PrivateInstall(Models.Integration oldintegration)
        {
            Dorneno.Integrations.Admin.Models.Integration installedIntegration = null;
            logger.Debug("Private Install : Start");

            PrepareInstallation(oldintegration);
            logger.DebugFormat("Installing integration... Name:{0} InstanceName={1} Version={2}", Package.MetaData.Name, InstanceName, Package.MetaData.Version);
            InstallWebApplications();
            InstallServices();
            PostInstallation();
            installedIntegration = GetCurrentIntegration();

            logger.InfoFormat("Integration installed successfully. Name:{0} InstanceName={1} Version={2}", installedIntegration.Name, installedIntegration.InstanceName, installedIntegration.Version);
            logger.Debug("Private Install : End");
            return installedIntegration;
        }

        /// <summary>
        /// Runs only when the metadata names a SQLite database and that file exists in the install
        /// folder; a missing file is logged, not thrown. The package version string must parse as a
        /// Version. The upgrade utility receives the instance id, the install folder, both versions
        /// and the database name, so a fresh install upgrades from 0.0.0.0.
        /// </summary>
        public void UpgradeIntegrationDatabase(Version oldVersion)
        {
            if (!(string.IsNullOrWhiteSpace(Package.MetaData.SQLiteDatabaseName)))
            {
                logger.Debug("Upgrading database...");
                var databasePath = Path.Combine(CurrentIntegrationInstallPath, Package.MetaData.SQLiteDatabaseName);
                logger.DebugFormat("upgrade database path:{0}", databasePath);
                if (File.Exists(databasePath))
                {
                    Version newVersion = new Version(Package.MetaData.Version);
                    var _dataBaseUpgradeUtility = new DatabaseUpgradeUtility(InstanceId);
                    _dataBaseUpgradeUtility.UpgardeDatabase(CurrentIntegrationInstallPath, oldVersion, newVersion, Package.MetaData.SQLiteDatabaseName);
                }
                else
                    logger.Error("Upgrade database path not found.");

            }
            logger.Debug("Upgrading database complete");
        }

        /// <summary>
        /// Method takes care to return the package stored path for the given integration name and instance name
        /// </summary>
        /// <param name="integrationName"></param>
        /// <param name="instanceName"></param>
        /// <returns></returns>
        public string GetStoredPackageFilePath(string integrationName, string instanceName)
        {
            // Example: integration "Sales" with instance "East" gives
            // PackagePath\Sales\Sales.East.zip, and a blank instance gives
            // PackagePath\Sales\Sales.zip. Computing the path also creates the folder if it is
            // missing.
            string packageStoredFilePath = string.Empty;
            if (string.IsNullOrWhiteSpace(instanceName))
                packageStoredFilePath = Path.Combine(GetStoredPackageFolderPath(integrationName), integrationName + ".zip");
            else
                packageStoredFilePath = Path.Combine(GetStoredPackageFolderPath(integrationName), integrationName + "." + instanceName + ".zip");
            return packageStoredFilePath;
        }

        /// <summary>
        /// Method takes care to return stored package folder for the given integration name
        /// </summary>
        /// <param name="integrationName"></param>
        /// <returns></returns>
        public string GetStoredPackageFolderPath(string integrationName)
        {
            // Creating the per-integration folder here is a side effect, so callers can copy the
            // zip straight into the returned path.
            string packagedStorePath = Path.Combine(Settings.PackagePath, integrationName);
            if (!Directory.Exists(packagedStorePath))
                Directory.CreateDirectory(packagedStorePath);
            return packagedStorePath;
        }

        public void RestoreBackupFile(string integrationName, string instanceName, string backupPath)
        {
            // Targets the same folder that GetIntegrationInstallPath returns for that name and
            // instance, and passes true as the unzip's third argument.
            string integrationInstallPath = InstallationManagerHelper.GetIntegrationInstallPath(Settings, integrationName, instanceName);
            FileCompressor.UnZipFile(backupPath, integrationInstallPath, true);
        }
        #endregion

        #region Integration Install
        private void PrepareInstallation(Models.Integration oldintegration)
        {
            // Order matters. The package is copied before sample files are expanded and before
            // queue names and SQLite binaries are adjusted in the copied tree. The database
            // upgrade and the custom step run last, so they work on the new version's files.
            logger.Debug("PrepareInstallation : Start");

            ProgressChanged("Checking prerequisite...", 0);
            // Settings are checked once per manager before any folder is created.
            CheckPrerequisite();
            ProgressChanged("Initializing...", 0);

            InstallationManagerHelper.CreateRequiredDirectories(Settings);
            InitializeData();
            // Needs Package and currentAction set, because the share depends on the action and on
            // the component counts.
            CalculateComponentPercentage();
            // Reading CurrentIntegrationInstallPath here fills the cached field that the queue
            // renaming below reads directly. The copy overwrites matching files and keeps any
            // extra files left in the folder.
            InstallationManagerHelper.CreateIntegrationDirectory(Package.PackageFolderPath, CurrentIntegrationInstallPath);
            // Only Install supplies a Configuration, so only a fresh install copies the
            // configuration file into the integration folder.
            if (currentAction == InstallationAction.Install)
            {
                // copy configuration file to the integartion folder
                File.Copy(Configuration.Path, Path.Combine(CurrentIntegrationInstallPath, Path.GetFileName(Configuration.Path)), true);
            }

            // Creates real files from sample_ templates only where they are missing, so settings
            // kept from an earlier version are not overwritten.
            InstallationManagerHelper.CreateFilesFromSample(CurrentIntegrationInstallPath);
            InstallationManagerHelper.SetSqLiteAssembly(Settings, CurrentIntegrationInstallPath);
            // The message queues listed in the metadata are created with the instance name passed
            // in.
            MsmqUtil.Create(Package.MetaData.Components.MessageQueues, InstanceName);
            // Queue names inside the copied config files get the instance suffix only for a named
            // instance.
            if (!string.IsNullOrEmpty(InstanceName))
                InstallationManagerHelper.ModifyMessageQueueNames(currentIntegrationInstallPath, InstanceName);
            Version oldVersion = GetIntegrationVersion(oldintegration);
            UpgradeIntegrationDatabase(oldVersion);
            // Runs in execute mode against the installed folder's CustomInstall, with no
            // configuration path.
            ExecuteCustomPreInstallationStep(oldVersion);

            // Adds 10 points once preparation is done.
            ProgressChanged("Initialized", 10);

            logger.Debug("PrepareInstallation : End");
        }

        /// <summary>
        /// Loads the first *.CustomInstall.dll found directly in customInstallPath into a separate
        /// AppDomain and runs it in validate or execute mode. By default customInstallPath is the
        /// install folder's CustomInstall. With no such folder or library it does nothing. Every
        /// failure comes out as a BusinessException: the one set by the error handler, else
        /// BE020301. Other exceptions are logged and replaced with BE020301. The domain is unloaded
        /// in finally on both paths.
        /// </summary>
        private void ExecuteCustomPreInstallationStep(Version oldVersion, string customInstallPath = null, string configFilePath = null, bool validate = false)
        {
            isValidatingPreInstallStep = validate;
            AppDomain appDomain = null;
            try
            {
                try
                {
                    if (string.IsNullOrEmpty(customInstallPath))
                        customInstallPath = Path.Combine(CurrentIntegrationInstallPath, "CustomInstall");

                    string customLibraryPath = null;
                    if (Directory.Exists(customInstallPath))
                    {
                        logger.Debug("Custom install directory found, searching custom install library...");
                        // Only the top level of the folder is searched. When several libraries
                        // match, only the first one returned is used.
                        var files = Directory.GetFiles(customInstallPath, "*.CustomInstall.dll");
                        if (files != null && files.Length > 0)
                        {
                            customLibraryPath = files[0];
                            logger.DebugFormat("Custom install library found. Path='{0}'", customLibraryPath);
                        }
                    }
                    if (!string.IsNullOrEmpty(customLibraryPath))
                    {
                        // ApplicationBase is the folder of the executing assembly, found from its
                        // CodeBase URI with escapes removed. PrivateBinPath points at the custom
                        // folder.
                        AppDomainSetup appDomainSetup = new AppDomainSetup
                        {
                            ApplicationBase = Path.GetDirectoryName(Uri.UnescapeDataString(new UriBuilder(Assembly.GetExecutingAssembly().CodeBase).Path)),
                            PrivateBinPath = customInstallPath,
                            DisallowApplicationBaseProbing = false,
                            DisallowBindingRedirects = false
                        };
                        appDomain = AppDomain.CreateDomain("CustomInstallAppDomain", null, appDomainSetup);
                        // The executor is created inside the new domain and used through the
                        // returned handle. All of its inputs are set before either run method is
                        // called.
                        CustomStepExecutor customePerformer = (CustomStepExecutor)appDomain.CreateInstanceAndUnwrap(typeof(CustomStepExecutor).Assembly.FullName, typeof(CustomStepExecutor).FullName);
                        customePerformer.AssemblyPath = customLibraryPath;
                        customePerformer.IntegrationPath = CurrentIntegrationInstallPath;
                        customePerformer.ConfigFilePath = configFilePath;
                        customePerformer.OldVersion = oldVersion;
                        // Progress from the custom library goes through ProgressChanged, so it
                        // adds to the same capped total.
                        customePerformer.OnProgressChanged += new CustomStepExecutor.InstallationProgressHandler((status, percentage) =>
                        {
                            ProgressChanged(status, percentage);
                        });
                        customePerformer.OnErrorOccurred += new CustomStepExecutor.InstallationErrorHandler((sender, e) =>
                        {
                            // The error code depends on the mode stored above: BE020303 during
                            // validation, which callers rethrow without rollback, and BE020302
                            // during execution.
                            businessException = isValidatingPreInstallStep ? new BusinessException("BE020303", null, e.Version, e.Message)
                                : new BusinessException("BE020302", null, e.Version, e.Message);
                        });
                        customePerformer.OnLogEventOccurred += new CustomStepExecutor.LogEventHandler(LogEvent);
                        // Validate mode calls only the validation and execute mode calls only
                        // Execute. Both report success as a bool.
                        bool success = isValidatingPreInstallStep ? customePerformer.ValidateCustomInstallation() : customePerformer.Execute();
                        if (!success)
                        {
                            // If the step failed without raising its error event, a generic
                            // BE020301 is thrown instead.
                            businessException = businessException ?? new BusinessException("BE020301");
                            throw businessException;
                        }
                    }
                }
                catch (BusinessException)
                {
                    // BusinessExceptions pass through unchanged, so callers can still tell a
                    // validation failure apart.
                    throw;
                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                    throw new BusinessException("BE020301");
                }
            }
            finally
            {
                // Unloading releases the custom library's domain even when the step threw.
                if (appDomain != null)
                    AppDomain.Unload(appDomain);
            }
        }

        /// <summary>
        /// This method takes care to initialize require data for installation
        /// </summary>
        private void InitializeData()
        {
            // Resets the record of installed components on every prepare, so a rollback touches
            // only what the current install pass added. The IIS connection is made only once and
            // then reused by later calls. Errors are only logged.
            try
            {
                installedComponent = new IntegrationComponents()
                {
                    Handlers = new List<HandlerMetadata>(),
                    WebApplications = new List<WebApplicationMetadata>()
                };

                if (iisManager == null)
                {
                    iisManager = new IISManager(Settings.ServerName);
                    iisManager.Connect();
                }

            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Splits the component share of the bar evenly. Example: Install with 2 handlers and 1 web
        /// application gives floor(90 / 3) = 30, and Upgrade with the same package gives floor(80 /
        /// 3) = 26. Rounding down keeps the sum of steps at or below the share.
        /// </summary>
        private void CalculateComponentPercentage()
        {
            int percentage = 0;
            switch (currentAction)
            {
                case InstallationAction.Install:
                case InstallationAction.Uninstall:
                    percentage = 90;
                    break;
                case InstallationAction.Upgrade:
                    percentage = 80;
                    break;
            }
            componentPercentage = (int)Math.Floor((double)percentage / (Package.MetaData.Components.Handlers.Count + Package.MetaData.Components.WebApplications.Count));
        }

        /// <summary>
        /// Method takes care to log event
        /// </summary>
        /// <param name="message"></param>
        /// <param name="logLevel"></param>
        private void LogEvent(string message, Dorneno.Integration.Admin.Install.LogLevel logLevel)
        {
            // Maps the custom library's log levels onto log4net. Any level not listed is dropped.
            switch (logLevel)
            {
                case Dorneno.Integration.Admin.Install.LogLevel.Debug:
                    logger.Debug(message);
                    break;
                case Dorneno.Integration.Admin.Install.LogLevel.Error:
                    logger.Error(message);
                    break;
                case Dorneno.Integration.Admin.Install.LogLevel.Info:
                    logger.Info(message);
                    break;
                case Dorneno.Integration.Admin.Install.LogLevel.Warning:
                    logger.Warn(message);
                    break;
                case Dorneno.Integration.Admin.Install.LogLevel.Fatal:
                    logger.Fatal(message);
                    break;
            }
        }

        /// <summary>
        /// Adds addProgress to the running total only while sendProgress is true, and caps the
        /// total at 100. Example: Install with 3 components adds 10 + 3 × 30 + 10 = 110, which is
        /// reported as 100. While rolling back, listeners get -1. When sendProgress is false
        /// nothing is added, and the status is only logged with the current total.
        /// </summary>
        private void ProgressChanged(string status, int addProgress)
        {
            if (sendProgress)
            {
                currentProgress += addProgress;
                if (currentProgress > 100)
                {
                    currentProgress = 100;
                }
                if (OnProgressChanged != null)
                {
                    int progress = isRollingBack ? -1 : currentProgress;
                    OnProgressChanged(status, progress);
                }
            }
            else
            {
                logger.InfoFormat("ProgressChanged: Status='{0}' Progress='{1}'", status, currentProgress);
            }
        }
        #endregion

        #region Integration Uninstall

        /// <summary>
        /// Mirrors PrivateInstall: the old metadata is loaded, web applications are removed, then
        /// handlers, and finally the stored zip and the folder are deleted.
        /// </summary>
        private void PrivateUninstall(Models.Integration integration)
        {
            logger.Debug("PrivateUninstall : Start");

            PreapreUninstallation(integration);
            UnInstallWebApplications();
            UnInstallServices();
            PostUninstallation();

            logger.Debug("PrivateUninstall : End");
        }

        /// <summary>
        /// Each handler gets a 0-point step with the status before it and componentPercentage after
        /// it, so the bar moves only when a handler finishes.
        /// </summary>
        private void InstallServices()
        {
            logger.Debug("InstallServices : Start");
            if (Package.MetaData.Components.Handlers != null)
            {
                foreach (HandlerMetadata handler in Package.MetaData.Components.Handlers)
                {
                    ProgressChanged("Installing handlers...", 0);
                    InstallService(handler);
                    ProgressChanged("Installing handlers...", componentPercentage);
                }
                ProgressChanged(string.Format("Installed handlers"), 0);
            }
            logger.Debug("InstallServices : End");
        }

        /// <summary>
        /// Removes any existing service of the same name, refreshes config files from samples and
        /// then registers the service one of three ways. CoreService uses SC through cmd.exe,
        /// UseRebus uses the folder's first exe, and otherwise NServiceBus.Host.exe is used. Any
        /// failure is logged and replaced with a generic exception. The handler is recorded for
        /// rollback only when registration succeeds.
        /// </summary>
        private void InstallService(HandlerMetadata handler)
        {
            try
            {
                logger.Debug("InstallService: Start");
                bool isSuccess = false;
                string serviceInstallWorkingDir = Path.Combine(CurrentIntegrationInstallPath, handler.ServiceFolder);
                // Example: ServiceName "SalesSvc", DisplayName "Sales Handler" and instance "East"
                // give service "SalesSvcEast" and display name "Sales Handler-East". With no
                // instance the trailing '-' is trimmed, giving "Sales Handler".
                string serviceName = string.Format("{0}{1}", handler.ServiceName, InstanceName);
                string displayName = string.Format("{0}-{1}", handler.DisplayName, InstanceName).Trim(new char[] { '-' });
                string description = handler.Description;
                string installArgs; string executableFile;

                UnInstallService(handler);
                InstallationManagerHelper.CopyAllConfigurationFile(serviceInstallWorkingDir);

                if (!string.IsNullOrEmpty(handler.ServiceType) && handler.ServiceType.Equals("CoreService", StringComparison.InvariantCultureIgnoreCase))
                {
                    logger.Debug("Deploying as a core service");
                    executableFile = "cmd.exe";
                    string hostFileName = FindExecutableFile(serviceInstallWorkingDir);
                    var exeFilePath = Path.Combine(serviceInstallWorkingDir, hostFileName);

                    // Quotes are removed from the values before they are wrapped in quotes for SC,
                    // so they cannot end the quoted argument early.
                    string serviceCreateArgs = string.Format(@"/C SC create """ + RemoveQuotes(serviceName) + "\"" +
                        @" binpath=""" + exeFilePath + "\""
                        + @" DisplayName=""" + RemoveQuotes(displayName) + "\"");

                    string serviceCommonCreateArgs = string.Format(@"SC description """ + RemoveQuotes(serviceName) + "\" \"" + RemoveQuotes(description) + "\"");
                    // "&" chains the two SC commands in one cmd /C run, so the description is set
                    // right after the create.
                    installArgs = string.Format(serviceCreateArgs + "&" + serviceCommonCreateArgs);
                }
                else if (Package.MetaData.UseRebus)
                {
                    logger.Debug("Using Rebus");

                    installArgs = string.Format(@"install -servicename:" + serviceName + @" -displayname """ + displayName + @""" -description """ + description + @"""");
                    executableFile = Path.Combine(serviceInstallWorkingDir, FindExecutableFile(serviceInstallWorkingDir));
                }
                else
                {
                    logger.Debug("Using NServiceBus");
                    installArgs = string.Format(@"/install /serviceName:" + serviceName + @" /displayName:""" + displayName + @""" /description:""" + description + @"""");
                    executableFile = Path.Combine(serviceInstallWorkingDir, "NServiceBus.Host.exe");
                }
                // A false result from the process run is turned into an exception, which the catch
                // below replaces with a generic one.
                isSuccess = ProcessUtil.Execute(executableFile, installArgs);
                if (!isSuccess)
                {
                    throw new Exception("Failed to install '" + serviceName + "' handler");
                }
                installedComponent.Handlers.Add(handler);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                throw new Exception("Failed to install handler");
            }
        }

        /// <summary>
        /// A null value stays null.
        /// </summary>
        private static string RemoveQuotes(string value)
        {
            return value?.Replace("\"", string.Empty);
        }

        /// <summary>
        /// Remoting lease for this MarshalByRefObject: a 15-minute initial lease, a 15-minute
        /// sponsorship timeout and a 20-minute renewal on each call. These are set only while the
        /// lease is in its Initial state, the only state in which they can be changed.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            ILease lease = (ILease)base.InitializeLifetimeService();

            if (lease.CurrentState == LeaseState.Initial)
            {
                lease.InitialLeaseTime = TimeSpan.FromMinutes(15);
                lease.SponsorshipTimeout = TimeSpan.FromMinutes(15);
                lease.RenewOnCallTime = TimeSpan.FromMinutes(20);
            }
            return lease;
        }

        /// <summary>
        /// Uses the same progress pattern as InstallServices, one componentPercentage step per
        /// removed handler.
        /// </summary>
        private void UnInstallServices()
        {
            logger.Debug("UnInstallServices : Start");

            if (Package.MetaData.Components.Handlers != null)
            {
                foreach (HandlerMetadata handler in Package.MetaData.Components.Handlers)
                {
                    ProgressChanged("Uninstalling handlers...", 0);
                    UnInstallService(handler);
                    ProgressChanged("Uninstalling handlers...", componentPercentage);
                }
                ProgressChanged("Uninstalled handlers", 0);
            }
            logger.Debug("UnInstallServices : End");
        }

        /// <summary>
        /// Does nothing when no service of that name exists. Otherwise it stops the service, waits
        /// for or kills any leftover process from the service folder and runs the uninstall the
        /// same way the service was installed. If that fails it falls back to SC STOP and SC
        /// DELETE, and it throws only when both attempts fail.
        /// </summary>
        private void UnInstallService(HandlerMetadata handler)
        {
            logger.Debug("UnInstallService : Start");
            string uninstallArgs;
            string executableFile;
            var serviceInstallWorkingDir = Path.Combine(CurrentIntegrationInstallPath, handler.ServiceFolder);
            var serviceName = string.Format("{0}{1}", handler.ServiceName, InstanceName);
            bool isSuccess;
            // Call service uninstall only if service exits.
            if (WindowsServiceManager.IsServiceExist(serviceName))
            {
                logger.DebugFormat("Service to be uninstalled {0} :", serviceName);

                if (!string.IsNullOrEmpty(handler.ServiceType) && handler.ServiceType.Equals("CoreService", StringComparison.InvariantCultureIgnoreCase))
                {
                    logger.Debug("Using cmd.exe");
                    uninstallArgs = string.Format(@"/C SC DELETE """ + RemoveQuotes(serviceName) + "\"");
                    executableFile = "cmd.exe";
                }
                else if (Package.MetaData.UseRebus)
                {
                    logger.Debug("Using Rebus");
                    uninstallArgs = string.Format(@"uninstall -servicename:{0}", serviceName);
                    executableFile = Path.Combine(serviceInstallWorkingDir, FindExecutableFile(serviceInstallWorkingDir));
                }
                else
                {
                    logger.Debug("Using NServiceBus");
                    uninstallArgs = string.Format(@"/uninstall /serviceName:{0}", serviceName);
                    executableFile = Path.Combine(serviceInstallWorkingDir, "NServiceBus.Host.exe");
                }

                WindowsServiceManager.StopService(serviceName);
                // For CoreService the executable is cmd.exe, so the process to look for is the
                // folder's first exe. For the other ways executableFile is already a full path,
                // and Path.Combine returns a rooted second argument unchanged.
                KillRunningProcess(Path.Combine(serviceInstallWorkingDir, executableFile == "cmd.exe" ? FindExecutableFile(serviceInstallWorkingDir) : executableFile));

                isSuccess = ProcessUtil.Execute(executableFile, uninstallArgs);
                if (!isSuccess)
                {
                    isSuccess = UnInstallServiceForcefully(serviceName);
                }
                if (!isSuccess)
                {
                    throw new Exception("Failed to uninstall " + serviceName + " handler");
                }
            }
            else
            {
                isSuccess = true;
                logger.DebugFormat("Service is already uninstalled. ServiceName={0}", serviceName);
            }

            logger.Debug("UnInstallService : End");
        }

        /// <summary>
        /// Only the result of SC DELETE decides success; the result of SC STOP is ignored.
        /// Exceptions are logged and false is returned.
        /// </summary>
        private bool UnInstallServiceForcefully(string serviceName)
        {
            var isSuccess = false;
            try
            {
                logger.DebugFormat("Unistalling service forcefully...");
                logger.DebugFormat("Stopping Service '{0}'...", serviceName);
                var unInstallArgs = string.Format(@"/C SC STOP ""{0}""", RemoveQuotes(serviceName));
                ProcessUtil.Execute("cmd.exe", unInstallArgs);

                logger.DebugFormat("Service Stopped {0}.", serviceName);

                logger.DebugFormat("Uninstalling Service {0}...", serviceName);
                unInstallArgs = string.Format(@"/C SC DELETE ""{0}""", RemoveQuotes(serviceName));
                isSuccess = ProcessUtil.Execute("cmd.exe", unInstallArgs);
                logger.DebugFormat("Forcefull unistall '{0}' service result = {1}", serviceName, isSuccess ? "success" : "failed");
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            return isSuccess;
        }
        #endregion

        #region IIS sites/apps

        /// <summary>
        /// Finds processes by file name without extension and then keeps only those whose main
        /// module is exactly processPath, ignoring case. Each match gets a 10-second wait and then
        /// repeated Kill calls, each followed by a 10-second sleep, until it exits or two minutes
        /// have passed since the loop began. Any exception is logged only, so the uninstall goes
        /// on.
        /// </summary>
        private void KillRunningProcess(string processPath)
        {
            try
            {
                var processes = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(processPath));
                foreach (var process in processes)
                {
                    if (!process.HasExited && string.Equals(process.MainModule.FileName, processPath, StringComparison.OrdinalIgnoreCase))
                    {
                        logger.WarnFormat("Process '{0}'[{1}] is still running waiting to stop...", process.ProcessName, processPath);
                        Thread.Sleep(10 * 1000);

                        var startTime = DateTime.Now;
                        var timeout = TimeSpan.FromMinutes(2);
                        var tryCount = 1;
                        while (!process.HasExited && DateTime.Now - startTime <= timeout)
                        {
                            logger.WarnFormat("Process '{0}'[{1}] is still running, attempting to stop forcefully [Try:{2}]...", process.ProcessName, processPath, tryCount++);
                            process.Kill();
                            Thread.Sleep(10 * 1000);
                        }

                        if (process.HasExited)
                        {
                            logger.WarnFormat("Terminated '{0}' process forcefully.", processPath);
                        }
                        else
                        {
                            logger.WarnFormat("Failed to stop the '{0}' process.", processPath);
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
        /// Uses the same progress pattern as the handlers, one componentPercentage step per web
        /// application.
        /// </summary>
        private void InstallWebApplications()
        {
            logger.Debug("InstallWebApplications : Start");
            if (Package.MetaData.Components.WebApplications.IsNotNullAndEmpty())
            {
                foreach (WebApplicationMetadata webApp in Package.MetaData.Components.WebApplications)
                {
                    ProgressChanged("Installing webApplications...", 0);
                    InstallWebApplication(webApp);
                    ProgressChanged("Installing webApplications...", componentPercentage);
                }
                ProgressChanged(string.Format("Installed webApplications"), 0);
            }
            logger.Debug("InstallWebApplications : End");
        }

        /// <summary>
        /// Removes any existing application of the same name, ignoring errors, so a leftover from
        /// an earlier run does not block the install. Config files are then refreshed and the
        /// application is created under WebSiteID with instance-suffixed site and pool names.
        /// Internal applications also get IP restrictions. Failures are replaced with a generic
        /// exception, and the application is recorded for rollback only on success.
        /// </summary>
        private void InstallWebApplication(WebApplicationMetadata webApp)
        {
            logger.Debug("InstallWebApplication : Start");
            try
            {
                // delete if virtual directory exist
                try
                {
                    UnInstallWebApplication(webApp);
                }
                catch (Exception)
                { }

                // create virtual directory and assign application pool
                string virtualPath = Path.Combine(CurrentIntegrationInstallPath, webApp.WebsiteFolder);

                // copy configuration files
                InstallationManagerHelper.CopyAllConfigurationFile(virtualPath);
                iisManager.CreateWebSite(Settings.WebSiteID, webApp.WebsiteName + InstanceName, virtualPath, webApp.ApplicationPoolName + InstanceName);

                //Need to check Web App is internal , if it is internal then need to enable IPRestrictions for that particular webApp.
                if (webApp.Internal)
                {
                    string webSiteName = iisManager.GetWebsiteName(Settings.WebSiteID);
                    // Example: site "Default Web Site", application "Api" and instance "East" give
                    // the location "Default Web Site/ApiEast".
                    var currentSectionPath = $"{webSiteName}/{webApp.WebsiteName}{InstanceName}";
                    AddIPRestrictions(currentSectionPath);
                }

                installedComponent.WebApplications.Add(webApp);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                throw new Exception("Failed to install Website");
            }
            logger.Debug("InstallWebApplication : End");
        }

        /// <summary>
        /// Method to enable IP Restrictions for the given section name
        /// </summary>
        /// <param name="sectionName"></param>
        private void AddIPRestrictions(string sectionName)
        {
            try
            {
                using (ServerManager servermanager = new ServerManager())
                {
                    Microsoft.Web.Administration.Configuration rootWebConfig = servermanager.GetApplicationHostConfiguration();
                    ConfigurationSection ipSecuritySection = rootWebConfig.GetSection("system.webServer/security/ipSecurity", sectionName);
                    ConfigurationElementCollection ipSecurityCollection = ipSecuritySection.GetCollection();
                    List<string> configuredIpAddresses = Settings.JOINServerIPAddress?.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries)?.ToList() ?? new List<string>();
                    if (!configuredIpAddresses.Contains("127.0.0.1"))
                        configuredIpAddresses.Add("127.0.0.1");


                    foreach (var ip in configuredIpAddresses)
                    {
                        try
                        {
                            // An existing entry is matched by an exact string comparison of its
                            // ipAddress attribute, so running the install again adds no
                            // duplicates.
                            if (ipSecurityCollection?.Where((e) => string.Compare(e.Attributes["ipAddress"].Value.ToString(), ip) == 0)?.FirstOrDefault() != null)
                            {
                                logger.Debug("Adding of IP restriction is skipped for the section name : " + sectionName + ", IpAddress : " + ip + " since it was already exist.");
                                continue;
                            }
                            ipSecurityCollection.Add(GetConfigurationElement(ipSecurityCollection, ip));
                            logger.Debug("IP restriction is added for the section name : " + sectionName + ", IpAddress : " + ip);
                        }
                        catch (Exception ex)
                        {
                            logger.Error("Adding IP restriction failed for the section name : " + sectionName + ", IpAddress : " + ip);
                            logger.Error(ex);
                        }
                    }
                    servermanager.CommitChanges();
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Builds an "add" element that allows the given address. The caller adds it to the
        /// collection.
        /// </summary>
        private ConfigurationElement GetConfigurationElement(ConfigurationElementCollection ipSecurityCollection, string ipAddress)
        {
            ConfigurationElement ipAddressCollectionElement = ipSecurityCollection.CreateElement("add");
            ipAddressCollectionElement["ipAddress"] = ipAddress;
            ipAddressCollectionElement["allowed"] = true;
            return ipAddressCollectionElement;
        }

        /// <summary>
        /// Checks only for null before looping, unlike the install loop's helper check.
        /// </summary>
        private void UnInstallWebApplications()
        {
            logger.Debug("UnInstallWebApplications : Start");

            if (Package.MetaData.Components.WebApplications != null)
            {
                foreach (WebApplicationMetadata webApp in Package.MetaData.Components.WebApplications)
                {
                    ProgressChanged("Uninstalling webApplications...", 0);
                    UnInstallWebApplication(webApp);
                    ProgressChanged("Uninstalling webApplications...", componentPercentage);
                }
                ProgressChanged("Uninstalled webApplications.", 0);
            }

            logger.Debug("UnInstallWebApplications : End");

        }

        /// <summary>
        /// Deletes the application, together with its instance-suffixed pool name, only when the
        /// virtual directory exists. Any failure is logged and replaced with a generic exception.
        /// </summary>
        private void UnInstallWebApplication(WebApplicationMetadata webApp)
        {
            logger.Debug("UnInstallWebApplication : Start");

            try
            {
                if (iisManager.IsVirtualDirExists(Settings.WebSiteID, webApp.WebsiteName + InstanceName))
                {
                    iisManager.DeleteWebSite(Settings.WebSiteID, webApp.WebsiteName + InstanceName, webApp.ApplicationPoolName + InstanceName);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                throw new Exception("Failed to uninstall Website");
            }
            logger.Debug("UnInstallWebApplication : End");
        }

        /// <summary>
        /// Service names are built by the same concatenation as in InstallService, so each started
        /// name matches a registered one.
        /// </summary>
        private void StartServices()
        {
            logger.Debug("StartServices : Start");
            if (Package.MetaData.Components.Handlers != null)
            {
                ProgressChanged(string.Format("Starting handlers..."), 0);

                foreach (HandlerMetadata handler in Package.MetaData.Components.Handlers)
                {
                    WindowsServiceManager.StartService(handler.ServiceName + InstanceName);
                }
                ProgressChanged(string.Format("Started all handlers"), 0);
            }
            logger.Debug("StartServices : End");
        }

        /// <summary>
        /// A failure to start handlers or to store the zip becomes a generic exception, which makes
        /// Install or Upgrade roll back.
        /// </summary>
        private void PostInstallation()
        {
            try
            {
                ProgressChanged("finalizing installation...", 0);
                StartServices();
                StorePackage();
                ProgressChanged("Completed.", 10);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                throw new Exception("Failed to do post installation task.");
            }
        }

        /// <summary>
        /// Overwrites any zip already stored for the same name and instance.
        /// </summary>
        private void StorePackage()
        {
            try
            {
                ProgressChanged("Updating package...", 0);
                File.Copy(Package.PackageZipPath, GetStoredPackageFilePath(Package.MetaData.Name, InstanceName), true);
                ProgressChanged("Package updated", 0);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                throw new Exception("Failed to update package");
            }
        }

        /// <summary>
        /// GUID comes from InstanceId, which throws if no id is known. PackagePath is computed
        /// again, which also makes sure its folder exists.
        /// </summary>
        private Models.Integration GetCurrentIntegration()
        {
            Models.Integration integration = new Models.Integration
            {
                InstallPath = CurrentIntegrationInstallPath,
                InstanceName = InstanceName,
                IntegrationId = Package.MetaData.ID,
                MetadataXml = Package.MetadataXml,
                Name = Package.MetaData.Name,
                Version = Package.MetaData.Version,
                GUID = InstanceId,
                PackagePath = GetStoredPackageFilePath(Package.MetaData.Name, InstanceName)
            };
            return integration;
        }

        /// <summary>
        /// Setting progress to -1 together with the flag makes listeners see -1. The recorded
        /// components are then removed. Errors are only logged.
        /// </summary>
        private void RollBackInstall()
        {
            try
            {
                currentProgress = -1;
                isRollingBack = true;
                ProgressChanged(string.Format("Rolling back..."), 0);
                UninstallInstalledComponents();
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                logger.Error("Failed to rollback");
            }

        }

        /// <summary>
        /// Removes the new components, restores files from backupFile into the integration's folder
        /// and reloads the old metadata. It then reinstalls and starts the old web applications and
        /// handlers. Progress is sent again, as -1. Errors are only logged.
        /// </summary>
        private void RollBackUpgrade(Models.Integration integration, string backupFile)
        {
            try
            {
                currentProgress = -1;
                isRollingBack = true;
                sendProgress = true;
                ProgressChanged(string.Format("Rolling back..."), 0);
                UninstallInstalledComponents();
                RestoreBackupFile(integration.Name, integration.InstanceName, backupFile);
                Package = IntegrationPackage.LoadByXml(integration.MetadataXml);
                InstallWebApplications();
                InstallServices();
                StartServices();
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                logger.Error("Failed to rollback");
            }
        }

        /// <summary>
        /// Loads the metadata stored with the installed integration, so the components removed are
        /// those recorded at install time. The share is computed only for a plain Uninstall,
        /// because during an upgrade this half's progress is not counted.
        /// </summary>
        private void PreapreUninstallation(Models.Integration integration)
        {
            ProgressChanged("Checking prerequisite...", 0);
            CheckPrerequisite();
            ProgressChanged("Initializing...", 0);
            InitializeData();
            Package = IntegrationPackage.LoadByXml(integration.MetadataXml);
            if (currentAction == InstallationAction.Uninstall)
            {
                CalculateComponentPercentage();
            }
            ProgressChanged("Initialized", 10);
        }

        /// <summary>
        /// Handlers are removed first and then web applications. A failure on one item is ignored,
        /// so the rest are still attempted.
        /// </summary>
        private void UninstallInstalledComponents()
        {
            if (installedComponent.Handlers != null)
            {
                foreach (HandlerMetadata handler in installedComponent.Handlers)
                {
                    try
                    {
                        UnInstallService(handler);
                    }
                    catch (Exception)
                    { }
                }
            }

            if (installedComponent.WebApplications != null)
            {
                foreach (WebApplicationMetadata webApp in installedComponent.WebApplications)
                {
                    try
                    {
                        UnInstallWebApplication(webApp);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Errors are only logged, so Uninstall still returns true if removing the zip or the
        /// folder fails.
        /// </summary>
        private void PostUninstallation()
        {
            try
            {
                RemoveStoredPackage();
                InstallationManagerHelper.DeleteIntegrationDirectory(CurrentIntegrationInstallPath);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Attributes are reset to Normal before the delete, so a read-only zip can be removed.
        /// </summary>
        private string RemoveStoredPackage()
        {
            string packageFilePath = string.Empty;
            try
            {
                ProgressChanged("Deleting package...", 0);
                var packagePath = GetStoredPackageFilePath(Package.MetaData.Name, InstanceName);
                if (File.Exists(packagePath))
                {
                    File.SetAttributes(packagePath, FileAttributes.Normal);
                    File.Delete(packagePath);
                }
                ProgressChanged("Package deleted", 0);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                throw new Exception("Failed to update package");
            }
            return packageFilePath;
        }

        /// <summary>
        /// Returns the first *.exe in the order Directory.GetFiles gives, or an empty string when
        /// the folder holds none.
        /// </summary>
        private string FindExecutableFile(string workingDir)
        {
            var response = "";
            var exeFiles = Directory.GetFiles(workingDir, "*.exe");
            if (exeFiles != null && exeFiles.Length > 0)
            {
                response = Path.GetFileName(exeFiles[0]);
            }
            return response;
        }

        /// <summary>
        /// Runs the helper's checks only on the first call for this manager.
        /// </summary>
        private void CheckPrerequisite()
        {
            if (!isPrerequisiteVerified)
            {
                InstallationManagerHelper.CheckPrerequisite(Settings);
                isPrerequisiteVerified = true;
            }
        }
        #endregion

        #region private class
        /// <summary>
        /// Static helpers for settings checks, folder copy and cleanup, sample expansion, SQLite
        /// binaries and per-instance queue names.
        /// </summary>
        private static class InstallationManagerHelper
        {
            /// <summary>
            /// Lock object that lets only one prerequisite check run at a time across all managers.
            /// </summary>
            private static object synchObj = new object();
            /// <summary>
            /// Record log data
            /// </summary>
            private static readonly ILog logger = LogManager.GetLogger(typeof(InstallationManagerHelper));
            /// <summary>
            /// XPath expressions for the transport elements whose InputQueue and ErrorQueue
            /// attributes, and the endpoint entries whose endpoint attribute, receive the instance
            /// suffix.
            /// </summary>
            private const string MSMQXPATH = "//MsmqTransportConfig";
            private const string REBUSXPATH = "//rebus";
            private const string REBUSENDPOINTXPATH = "//rebus//add";
            private const string MSMQENDPOINTXPATH = "//UnicastBusConfig//add";
            /// <summary>
            /// Connects to IIS with a new manager, then checks that the site id and each required
            /// path setting are non-blank. It throws on the first failure found.
            /// </summary>
            internal static void CheckPrerequisite(InstallationSettings settings)
            {
                lock (synchObj)
                {
                    IISManager iisManager = new IISManager(settings.ServerName);

                    // check whether that was able to connect to IIS or still it does not connected
                    if (!iisManager.Connect()) throw new Exception("Failed to connect to IIS");

                    // Check Website ID configured
                    if (string.IsNullOrWhiteSpace(settings.WebSiteID)) throw new Exception("Website is not configured");

                    // check IntegrationsInstallPath is configured or not
                    if (string.IsNullOrWhiteSpace(settings.InstallPath)) throw new Exception("IntegrationsInstallPath is not configured");

                    // check PackagePath configured or not
                    if (string.IsNullOrWhiteSpace(settings.PackagePath)) throw new Exception("Packagepath is not configured");

                    // check TempPath configured or not
                    if (string.IsNullOrWhiteSpace(settings.TempPath)) throw new Exception("TempPath is not configured");

                    // check BackupPath configured or not
                    if (string.IsNullOrWhiteSpace(settings.BackupPath)) throw new Exception("BackupPath is not configured");

                    if (string.IsNullOrWhiteSpace(settings.DIAInstallPath))
                        throw new Exception("DIAInstallPath is not configured");
                }
            }

            /// <summary>
            /// Each configured root folder is created if it does not exist yet.
            /// </summary>
            internal static void CreateRequiredDirectories(InstallationSettings settings)
            {
                // create store paths if does not exist 
                Utility.Common.CheckAndCreateDirectory(settings.InstallPath);
                Utility.Common.CheckAndCreateDirectory(settings.PackagePath);
                Utility.Common.CheckAndCreateDirectory(settings.BackupPath);
                Utility.Common.CheckAndCreateDirectory(settings.TempPath);
                Utility.Common.CheckAndCreateDirectory(settings.DIAInstallPath);
            }

            /// <summary>
            /// Searches the whole tree. Example: "sample_app.config" becomes "app.config".
            /// Regex.Replace removes every "sample_" in the name, in any case, and an existing
            /// target file is left untouched.
            /// </summary>
            internal static void CreateFilesFromSample(string installPath)
            {
                var sampleFiles = Directory.GetFiles(installPath, "sample_*.*", SearchOption.AllDirectories);
                if (sampleFiles != null && sampleFiles.Any())
                {
                    foreach (var sampleFile in sampleFiles)
                    {
                        FileInfo config = new FileInfo(sampleFile);
                        var configPath = Path.Combine(config.DirectoryName, Regex.Replace(config.Name, "sample_", string.Empty, RegexOptions.IgnoreCase));

                        if (!File.Exists(configPath))
                        {
                            File.Copy(config.FullName, configPath);
                        }
                    }
                }
            }

            /// <summary>
            /// Picks the x64 or x86 System.Data.SQLite.dll under DIAInstallPath and overwrites each
            /// copy found in the install tree with it. A copy is overwritten only when its file
            /// version equals the chosen file's version; others stay as shipped.
            /// </summary>
            internal static void SetSqLiteAssembly(InstallationSettings settings, string integrationInstallPath)
            {
                logger.Debug("SetSqLiteAssembly : Start");
                var integrationFiles = Directory.GetFiles(integrationInstallPath, "System.Data.SQLite.dll", SearchOption.AllDirectories);
                string diaSqLiteFile;
                if (Is64BitMachine())
                    diaSqLiteFile = Path.Combine(settings.DIAInstallPath, @"SQLite\x64\System.Data.SQLite.dll");
                else
                    diaSqLiteFile = Path.Combine(settings.DIAInstallPath, @"SQLite\x86\System.Data.SQLite.dll");
                logger.DebugFormat("SqLite dll path= {0}", diaSqLiteFile);
                if (integrationFiles.Any())
                {
                    foreach (var integrationFile in integrationFiles)
                    {
                        if (FileVersionInfo.GetVersionInfo(diaSqLiteFile).FileVersion == FileVersionInfo.GetVersionInfo(integrationFile).FileVersion)
                            File.Copy(diaSqLiteFile, integrationFile, true);
                    }
                }
                logger.Debug("SetSqLiteAssembly : End");
            }

            /// <summary>
            /// Counts the machine as 64-bit when the ProgramFiles(x86) environment variable is set
            /// and non-empty.
            /// </summary>
            private static bool Is64BitMachine()
            {
                bool is64BitMachine = false;
                try
                {
                    if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("ProgramFiles(x86)")))
                        is64BitMachine = true;
                }
                catch (Exception)
                { }
                return is64BitMachine;
            }

            /// <summary>
            /// Example: InstallPath "C:\Int", "Sales" and "East" give "C:\Int\Sales.East". A blank
            /// instance gives "C:\Int\Sales".
            /// </summary>
            internal static string GetIntegrationInstallPath(InstallationSettings settings, string integrationName, string instanceName)
            {
                var currentIntegrationInstallPath = string.Empty;

                if (string.IsNullOrWhiteSpace(instanceName))
                    currentIntegrationInstallPath = Path.Combine(settings.InstallPath, integrationName);
                else
                    currentIntegrationInstallPath = Path.Combine(settings.InstallPath, integrationName + "." + instanceName);

                return currentIntegrationInstallPath;
            }

            internal static void CreateIntegrationDirectory(string sourcePath, string destPath)
            {
                CopyDirectory(sourcePath, destPath);
            }

            /// <summary>
            /// Copies recursively and overwrites matching files. Files in the destination that the
            /// source lacks are kept, which preserves config, log and data files left by an
            /// uninstall.
            /// </summary>
            internal static void CopyDirectory(string sourcePath, string destPath)
            {
                if (!Directory.Exists(destPath))
                {
                    Directory.CreateDirectory(destPath);
                }

                foreach (string file in Directory.GetFiles(sourcePath))
                {
                    string dest = Path.Combine(destPath, Path.GetFileName(file));
                    File.Copy(file, dest, true);
                }

                foreach (string folder in Directory.GetDirectories(sourcePath))
                {
                    string dest = Path.Combine(destPath, Path.GetFileName(folder));
                    CopyDirectory(folder, dest);
                }
            }

            /// <summary>
            /// A missing folder is not an error.
            /// </summary>
            internal static void DeleteIntegrationDirectory(string path)
            {
                if (Directory.Exists(path))
                {
                    DeleteDirectory(path);
                }
            }

            /// <summary>
            /// Works depth first. Deleting the folder itself is skipped on failure, which happens
            /// when kept files are still inside, because a non-recursive Directory.Delete throws on
            /// a non-empty folder.
            /// </summary>
            private static void DeleteDirectory(string path)
            {
                foreach (string file in Directory.GetFiles(path))
                    DeleteFile(file);

                foreach (string folder in Directory.GetDirectories(path))
                    DeleteDirectory(folder);

                try
                {
                    Directory.Delete(path);
                }
                catch (Exception)
                { }
            }

            /// <summary>
            /// A file that cannot be removed is logged and the cleanup continues.
            /// </summary>
            private static void DeleteFile(string file)
            {
                try
                {
                    // to make sure not to delete any configuration file or log file
                    if (!IsFileRequired(file))
                    {
                        File.SetAttributes(file, FileAttributes.Normal);
                        File.Delete(file);
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                }
            }

            /// <summary>
            /// Keeps .xml, .config, .log, numbered .log.N, .s3db and .json files. Names starting
            /// with Sample_ in any case are never kept. Examples: "app.log.3" is kept,
            /// "sample_app.config" and "Host.exe" are deleted. An error in matching yields false,
            /// so the file is deleted.
            /// </summary>
            private static bool IsFileRequired(string filePath)
            {
                string fileName = Path.GetFileName(filePath);
                // verify whether the file is required file or not
                bool isRequired = false;
                string sampleRegExPattern = @"^Sample_";
                string[] requiredExtensionList = new string[] {@"[.]xml$",
                                                              @"[.]config$",
                                                              @"[.]log$",
                                                               @"[.]log[.][0-9]+$",
                                                               @"[.]s3db$",
                                                                @"[.]json$"
                                                              };
                try
                {
                    // check if it is a sample file
                    if (Regex.IsMatch(fileName, sampleRegExPattern, RegexOptions.IgnoreCase))
                        isRequired = false;

                    else
                    {
                        // check is it is a valid extension
                        foreach (var ext in requiredExtensionList)
                        {
                            if (Regex.IsMatch(fileName, ext, RegexOptions.IgnoreCase))
                            {
                                isRequired = true;
                                break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                }
                return isRequired;
            }

            /// <summary>
            /// Unlike CreateFilesFromSample, the sample always ends up copied over the target, so
            /// existing configs are reset to the sample contents.
            /// </summary>
            internal static void CopyAllConfigurationFile(string directoryPath)
            {
                logger.Debug("CopyAllConfigurationFile: Start");
                var sampleFiles = Directory.GetFiles(directoryPath, "sample_*.*", SearchOption.AllDirectories);
                if (sampleFiles != null && sampleFiles.Any())
                {
                    foreach (var sampleFile in sampleFiles)
                    {
                        FileInfo config = new FileInfo(sampleFile);
                        var configFileName = Regex.Replace(config.Name, "sample_", string.Empty, RegexOptions.IgnoreCase);
                        var fullConfigPath = Path.Combine(config.DirectoryName, configFileName);
                        if (!File.Exists(fullConfigPath))
                        {
                            File.Copy(config.FullName, fullConfigPath);
                        }
                        else
                        {
                            File.Copy(config.FullName, fullConfigPath, true);
                        }
                    }
                }
                logger.Debug("CopyAllConfigurationFile: End");
            }

            /// <summary>
            /// Picks files ending in .config or .configuration.xml, ignoring case, anywhere in the
            /// tree.
            /// </summary>
            internal static void ModifyMessageQueueNames(string installPath, string instanceName)
            {
                logger.Info("Modify Message Queue Names Started.");
                var allConfigFiles = from xmlFile in Directory.EnumerateFiles(installPath, "*.*", SearchOption.AllDirectories)
                                     where xmlFile.EndsWith(".config", StringComparison.OrdinalIgnoreCase) || xmlFile.EndsWith(".configuration.xml", StringComparison.OrdinalIgnoreCase)
                                     select xmlFile;

                if (allConfigFiles != null && allConfigFiles.Any())
                {
                    foreach (var filePath in allConfigFiles)
                    {
                        UpdateQueueNames(filePath, instanceName);
                    }
                }
                logger.Info("Message queue names updated.");
            }

            /// <summary>
            /// Example: InputQueue="orders" with instance "East" becomes "orders.East", and
            /// endpoint attributes change the same way. The file is written back even if no element
            /// matched.
            /// </summary>
            private static void UpdateQueueNames(string configFilePath, string instanceName)
            {
                XDocument configDocument = XDocument.Parse(File.ReadAllText(configFilePath));
                List<XElement> messageQueues = new List<XElement>();
                List<XElement> endpointQueues = new List<XElement>();
                messageQueues.AddRange(configDocument.XPathSelectElements(MSMQXPATH));
                //Updating input queue and error queue properties for both msmq and rebus             
                messageQueues.AddRange(configDocument.XPathSelectElements(REBUSXPATH));

                foreach (var queue in messageQueues)
                {
                    //Updating input queue and error queue properties for both msmq and rebus
                    UpdateNodeValue(queue, "InputQueue", instanceName);
                    UpdateNodeValue(queue, "ErrorQueue", instanceName);
                }

                endpointQueues.AddRange(configDocument.XPathSelectElements(MSMQENDPOINTXPATH));
                
                //Updating endpoint queue properties for both msmq and rebus for different instances
                endpointQueues.AddRange(configDocument.XPathSelectElements(REBUSENDPOINTXPATH));

                foreach (var endpointQueue in endpointQueues)
                {
                    //Updating endpoint queue properties for both msmq and rebus for different instances
                    UpdateNodeValue(endpointQueue, "endpoint", instanceName);
                }
                configDocument.Save(configFilePath);
            }

            /// <summary>
            /// Matches the attribute name ignoring case and skips empty values. A blank instance
            /// leaves values unchanged. Errors are only logged.
            /// </summary>
            private static void UpdateNodeValue(XElement node, string label, string instanceName)
            {
                try
                {
                    var reqAttributeList =
                        node.Attributes()
                        .Where(a => a.Name.ToString().Equals(label, StringComparison.InvariantCultureIgnoreCase)
                            && !string.IsNullOrEmpty(a.Value)).ToList();

                    foreach (var att in reqAttributeList)
                    {
                        att.Value = att.Value + (string.IsNullOrWhiteSpace(instanceName) ? string.Empty : "." + instanceName);
                        logger.DebugFormat("ModifiedQueueName={0}", att.Value);
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                }
            }
        }
        #endregion
    }
}
