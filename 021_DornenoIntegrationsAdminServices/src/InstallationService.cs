/*
 * Drives install, upgrade and uninstall of integration packages. Each public method stores the
 * caller's token, reads the package zip and cloud configuration XML from a per-token folder under
 * TempPath, and checks them against the stored integration record. It then hands the work to
 * InstallationManager and writes or soft-deletes the database record. Progress and the final audit
 * entry go through ProgressService keyed by the Token property, which every call overwrites, so
 * one instance follows the token of its latest operation. The FTP variants download and verify the
 * package before calling Install or Upgrade. Failures are not thrown to the caller:
 * HandleException records a failed audit and the method returns false.
 */
using Dorneno.Integrations.Admin.Common;
using Dorneno.Integrations.Admin.Dtos;
using Dorneno.Integrations.Admin.InstallerLib;
using Dorneno.Integrations.Admin.Models;
using Dorneno.Integrations.Admin.Models.Extension;
using Dorneno.Integrations.Admin.Utility;
using log4net;
using System;
using System.IO;
using System.Linq;

namespace Dorneno.Integrations.Admin.Services
{
    public class InstallationService : ServiceBase
    {
        #region Fields

        // Database property names
        private const string WEBSITEID = "WebSiteID";
        private const string SERVERNAME = "ServerName";
        private const string INSTALLPATH = "InstallPath";
        private const string PACKAGEPATH = "PackagePath";
        private const string BACKUPPATH = "BackupPath";
        private const string DIAINSTALLPATH = "DIAInstallPath";
        private const string JOINSERVERIP = "JOINServerIP";
        private InstallationManager installationManager;
        private ProgressService progressService;
        private FtpService ftpService;
        private IntegrationService integrationService;
        private static ILog logger = LogManager.GetLogger(typeof(InstallationService));
        
        #endregion

        #region Properties

        internal string WebSiteID { get { return GetPropertyValue(WEBSITEID); } }
        internal string ServerName { get { return GetPropertyValue(SERVERNAME); } }
        internal string InstallPath { get { return GetPropertyValue(INSTALLPATH); } }
        internal string PackagePath{ get { return GetPropertyValue(PACKAGEPATH); } }
        internal string BackupPath { get { return GetPropertyValue(BACKUPPATH); } }
        internal string DIAInstallPath { get { return GetPropertyValue(DIAINSTALLPATH); } }
        internal string JOINServerIPAddress { get { return GetPropertyValue(JOINSERVERIP); } }
        /// <summary>
        /// Holds the token of the operation in progress; ProgressChanged, HandleException and the
        /// temp-folder cleanup all read it, so it must be set before the first progress call of
        /// each operation.
        /// </summary>
        private string Token { get; set; }

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public InstallationService(ServiceContext context) : base(context)
        {
            // Settings are read from the stored property values and TempPath once, at
            // construction; the manager's progress and log events are then routed to
            // ProgressChanged and LogEvent.
            installationManager = new InstallationManager(GetIntegrationSettings());
            installationManager.OnProgressChanged += new InstallationManager.InstallationProgressHandler(ProgressChanged);
            installationManager.OnLogEventOccurred += new InstallationManager.LogEventHandler(LogEvent);
            progressService = new ProgressService(context);
            ftpService = new FtpService(context);
            integrationService = new IntegrationService(context);
        }

        #region Public Methods

        /// <summary>
        /// Install with ftp's path
        /// </summary>
        /// <param name="token">The installation token.</param>
        /// <param name="package">The package to download.</param>
        /// <param name="useInstanceName">Whether the instance name is used.</param>
        /// <returns>True when integration package is successfully installed</returns>
        public bool InstallFromFtp(string token, Package package, bool useInstanceName)
        {
            bool status = false;
            try
            {
                // A null or empty token is treated the same; the check throws inside the try, so
                // the caller gets false rather than an exception.
                if (string.IsNullOrEmpty(token))
                    throw new ArgumentNullException("token");

                Token = token;
                // VerifyPackageAuthenticity and Install both look up the newest zip in
                // TempPath/token, so the download must place the package there first.
                DownloadPackage(package);
                VerifyPackageAuthenticity(token);
                // Install has its own try/catch and finally, so its failures are audited and its
                // temp folder removed there, and this call just passes on its result.
                status = Install(token, useInstanceName);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
            return status;
        }

        /// <summary>
        /// Installs the integration.
        /// </summary>
        /// <param name="token">The installation token.</param>
        /// <param name="useInstanceName">Whether the instance name is used.</param>
        /// <returns>True when integration package is successfully installed</returns>
        public bool Install(string token, bool useInstanceName)
        {
            bool status = false;
            try
            {
                if (string.IsNullOrEmpty(token))
                    throw new ArgumentNullException("token");

                Token = token;
                // Token must already be set here because ProgressChanged sends progress under it.
                ProgressChanged("Preparing...", 0);                
                IntegrationPackage package = GetIntegrationPackage(Token);
                CloudConfiguration configuration = GetCloudConfiguration(Token);
                // An instance id is always required; an instance name is required only when
                // useInstanceName is true.
                ValidateConfiguration(configuration, useInstanceName);
                // The package metadata name must match the configured product name ignoring case,
                // so 'Abc' and 'ABC' pass.
                if (!string.Equals(package.MetaData.Name, configuration.ProductName, StringComparison.OrdinalIgnoreCase))
                    throw new BusinessException("BE020113", null, package.MetaData.Name);

                Models.Integration integration = GetIntegration(configuration.InstanceId);
                // A null record is the only case GetInstallationStatus maps to NEW, so an install
                // passes here only when no record exists for the configured instance id.
                ValidatePackage(package, integration, PackageStatus.NEW, InstallationAction.Install);

                // Without an instance name the install becomes the product's default installation,
                // and only one such installation per product is allowed.
                if (!useInstanceName)
                    ValidateDefaultInstallation(configuration);

                Models.Integration newIntegration = installationManager.Install(package, configuration, useInstanceName);
                // A null result becomes a generic exception, which HandleException reports with
                // the unknown-error message.
                if (newIntegration == null)
                    throw new Exception("Failed to install integration");

                ProgressChanged("Updating database...", 100);
                // The record is written only after the files are installed; if this step throws,
                // the audit is ended as failed.
                InsertUpdateIntegration(newIntegration);
                ProgressChanged("Installation completed.", 100);
                progressService.EndInstallationAudit(Token, true, "Integration Installed Successfully.");
                status = true;
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
            finally
            {
                // The per-token temp folder is removed whether the install succeeded or failed.
                DeleteTempFiles(Token);
            }
            return status;
        }

        public bool UpgradeFromFtp(string token, Package package, string instanceId)
        {
            bool status = false;
            try
            {
                if (string.IsNullOrEmpty(token))
                    throw new ArgumentNullException("token");

                Token = token;
                DownloadPackage(package);
                VerifyPackageAuthenticity(token);
                // Upgrade checks instanceId itself and handles its own errors, so only download
                // and verification failures reach this catch.
                status = Upgrade(token, instanceId);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
            return status;
        }

        /// <summary>
        /// Upgrades the specified upgrade.
        /// </summary>
        /// <param name="token">The installation token.</param>
        /// <param name="instanceId">The instance id.</param>
        /// <returns>True when integration package is successfully upgraded</returns>
        public bool Upgrade(string token, string instanceId)
        {
            bool status = false;
            try
            {
                if (string.IsNullOrEmpty(token))
                    throw new ArgumentNullException("token");

                if (string.IsNullOrEmpty(instanceId))
                    throw new ArgumentNullException("instanceId");

                Token = token;
                ProgressChanged("Preparing...", 0);
                IntegrationPackage package = GetIntegrationPackage(Token);
                Models.Integration existingIntegration = GetIntegration(instanceId);
                // Only an UPGRADE status passes: the stored record must exist and its version must
                // be lower than the package version.
                ValidatePackage(package, existingIntegration, PackageStatus.UPGRADE, InstallationAction.Upgrade);
                Models.Integration newIntegration = installationManager.Upgrade(existingIntegration, package);
                if (newIntegration == null)
                    throw new Exception("Failed to upgrade integration.");

                ProgressChanged("Updating database...", 100);
                InsertUpdateIntegration(newIntegration);
                ProgressChanged("Upgrade completed.", 100);
                progressService.EndInstallationAudit(token, true, "Integration upgraded successfully.");
                status = true;
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
            finally
            {
                DeleteTempFiles(Token);
            }
            return status;
        }

        /// <summary>
        /// Uninstalls the specified integration.
        /// </summary>
        /// <param name="token">The installation token.</param>
        /// <param name="instanceId">The instance id.</param>
        /// <returns>True when integration package is successfully uninstalled.</returns>
        public bool Uninstall(string token, string instanceId)
        {
            bool status = false;
            try
            {
                if (string.IsNullOrEmpty(token))
                    throw new ArgumentNullException("token");

                if (string.IsNullOrEmpty(instanceId))
                    throw new ArgumentNullException("instanceId");

                Token = token;
                ProgressChanged("Preparing...", 0);
                Models.Integration integration = GetIntegration(instanceId);
                // Uninstall works from the stored record alone; no package or configuration is
                // read, so no temp folder is cleaned up here.
                bool success = installationManager.Uninstall(integration);
                if (!success)
                    throw new Exception("Failed to upgrade integration.");

                ProgressChanged("Updating database...", 100);
                // The record is soft-deleted via MarkAsDelete, which lets a later install with the
                // same GUID revive it in InsertUpdateIntegration.
                DeleteIntegration(integration);
                ProgressChanged("Uninstall completed.", 100);
                progressService.EndInstallationAudit(token, true, "Integration uninstalled successfully.");
                status = true;
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
            return status;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Both checks throw BusinessExceptions so HandleException reports their own messages; a
        /// missing instance id is also logged here.
        /// </summary>
        private void ValidateConfiguration(CloudConfiguration configuration, bool useInstanceName)
        {
            if (string.IsNullOrEmpty(configuration.InstanceId))
            {
                logger.Error("Failed to retrieve instance id from configuration.");
                throw new BusinessException("BE020111");
            }

            if (useInstanceName && string.IsNullOrEmpty(configuration.InstanceName))
            {
                throw new BusinessException("BE020112");
            }
        }

        private void ValidatePackage(IntegrationPackage package, Models.Integration integration, PackageStatus expectedStatus, InstallationAction currentAction)
        {
            ProgressChanged("Validating Package...", 0);

            // The library version check runs only when the package declares a required version.
            if (!string.IsNullOrEmpty(package.MetaData.JIAVersion))
            {
                Version jiaLibVersion = new Version(integrationService.GetJIALibraryVersion());
                Version packageJIAVersion = new Version(package.MetaData.JIAVersion);
                // Only major and minor parts count: with library 3.4 a package needing 3.5 or 4.0
                // is rejected, while one needing 3.4.9 passes.
                if (jiaLibVersion.Major < packageJIAVersion.Major || (jiaLibVersion.Major == packageJIAVersion.Major && jiaLibVersion.Minor < packageJIAVersion.Minor))
                    throw new BusinessException("BE020106", null, currentAction, integration?.Name, integration?.Version, packageJIAVersion?.ToString());
            }
            
            PackageStatus installationStatus = GetInstallationStatus(package, integration);
            // Any status other than the expected one fails; Install expects NEW, so an existing
            // record of any version fails here.
            if (installationStatus != expectedStatus)
            {
                string errorCode = string.Empty;
                switch (installationStatus)
                {
                    case PackageStatus.INVALID:
                        errorCode = "BE020101";
                        break;
                    case PackageStatus.EXISTING:
                        errorCode = "BE020103";
                        break;
                    case PackageStatus.DOWNGRADE:
                        // A downgrade during an install gets the same code as an existing version,
                        // while during an upgrade it gets its own code.
                        errorCode = expectedStatus == PackageStatus.NEW ? "BE020103" : "BE020104";
                        break;
                    case PackageStatus.UPGRADE:
                        errorCode = "BE020105";
                        break;
                }
                // The error text gets the stored integration's name, version and, when present,
                // its instance name in parentheses, such as '(Test)'.
                throw new BusinessException(errorCode, null, integration.Name, integration.Version, string.IsNullOrEmpty(integration.InstanceName) ? "" : "(" + integration.InstanceName + ")");
            }
        }

        private void ValidateDefaultInstallation(CloudConfiguration configuration)
        {
            var integrations = GetIntegrationsByProductName(configuration.ProductName);
            // Records with a null or empty instance name count as default installations.
            var existingDefault = integrations.FindAll(x => string.IsNullOrEmpty(x.InstanceName));
            if (existingDefault.Count > 0)
            {
                throw new BusinessException("BE020114", null, configuration.ProductName);
            }
        }

        private PackageStatus GetInstallationStatus(IntegrationPackage package, Models.Integration integration)
        {
            // Stays INVALID when a version string cannot be parsed, since that exception is only
            // logged.
            var packageStatus = PackageStatus.INVALID;
            try
            {
                if (integration == null)
                    packageStatus = PackageStatus.NEW;
                else
                {
                    Version currentVersion = new Version(integration.Version);
                    Version newVersion = new Version(package.MetaData.Version);
                    // Full System.Version comparison: stored 1.2.0 with package 1.3.0 gives
                    // UPGRADE, 1.3.0 with 1.3.0 gives EXISTING, 1.1 gives DOWNGRADE; '1.2' and
                    // '1.2.0' are not equal, the latter being greater.
                    int versionComparison = newVersion.CompareTo(currentVersion);
                    if (versionComparison == 0)
                        packageStatus = PackageStatus.EXISTING;
                    else if (versionComparison > 0)
                        packageStatus = PackageStatus.UPGRADE;
                    else
                        packageStatus = PackageStatus.DOWNGRADE;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            return packageStatus;
        }

        /// <summary>
        /// Inserts/Update integration into the database.
        /// </summary>
        /// <param name="integration">The integration.</param>
        private Models.Integration InsertUpdateIntegration(Models.Integration integration)
        {
            logger.Debug("InsertUpdateIntegration : Start");

            // Looks up by GUID including soft-deleted records, so reinstalling an uninstalled
            // integration updates its old row instead of adding a second one.
            Models.Integration oldIntegration = GetIntegration(integration.GUID, deleted: true);
            if (oldIntegration == null)
            {
                if (InsertIntegration(integration))
                    logger.Debug("Integration Inserted");
            }
            else
            {
                oldIntegration.InstallPath = integration.InstallPath;
                oldIntegration.InstanceName = integration.InstanceName;
                oldIntegration.IntegrationId = integration.IntegrationId;
                oldIntegration.MetadataXml = integration.MetadataXml;
                oldIntegration.Name = integration.Name;
                oldIntegration.Version = integration.Version;
                // Clearing IsDeleted brings a soft-deleted record back.
                oldIntegration.IsDeleted = null;
                if (UpdateIntegration(oldIntegration))
                    logger.Debug("Integration Upgraded");
            }
            logger.Debug("InsertUpdateIntegration : End");
            // Returns the argument, not the updated row; the callers ignore the value.
            return integration;
        }

        private Models.Integration DeleteIntegration(Models.Integration integration)
        {
            Models.Integration deletedIntegration = null;
            logger.Debug("DeleteIntegration : Start");

            // Only non-deleted records are found, so an already deleted record is not marked again
            // and null is returned.
            Models.Integration oldIntegration = GetIntegration(integration.GUID);
            if (oldIntegration != null)
            {
                bool result = MarkAsDelete(oldIntegration);
                if (result)
                    logger.Debug("Integration Deleted");
                deletedIntegration = oldIntegration;
            }
            logger.Debug("DeleteIntegration : End");
            return deletedIntegration;
        }        
        
        private IntegrationPackage GetIntegrationPackage(string token)
        {
            IntegrationPackage package = null;
            try
            {
                // Any failure, including a missing zip, is logged and turned into BE020101, the
                // same code used for an invalid package status.
                string zipPath = GetFile(token, "*.zip");
                if (string.IsNullOrEmpty(zipPath))
                    throw new Exception("Package not found.");

                package = IntegrationPackage.LoadByFile(zipPath);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                throw new BusinessException("BE020101");
            }
            return package;
        }

        private CloudConfiguration GetCloudConfiguration(string token)
        {
            // A missing XML file throws a plain exception, reported as an unknown error, while a
            // file that loads as null yields BE020111.
            string configPath = GetFile(token, "*.xml");
            if (string.IsNullOrEmpty(configPath))
                throw new Exception("CloudConfiguration file not found.");

            CloudConfiguration configuration = CloudConfiguration.LoadByFile(configPath);
            if (configuration == null)
                throw new BusinessException("BE020111");

            return configuration;
        }

        private string GetFile(string token, string type) 
        {
            string filePath = string.Empty;
            try
            {
                // Files are looked up in a folder named after the token under TempPath.
                string tempFilesPath = Path.Combine(TempPath, token);
                var directoryInfo = new DirectoryInfo(tempFilesPath);
                // When several files match, the one created most recently is used.
                var file = directoryInfo.GetFiles(type).OrderByDescending(p => p.CreationTime).FirstOrDefault();
                if (file != null)
                    filePath = file.FullName;
            }
            catch (Exception ex)
            {
                // A missing folder or other IO error is logged and an empty path returned, which
                // GetIntegrationPackage and GetCloudConfiguration treat as file not found.
                logger.Error(ex);
            }
            return filePath;
        }

        private InstallationSettings GetIntegrationSettings()
        {
            // Called from the constructor, so these base-class property reads happen when the
            // service is created.
            var intSettings = new InstallationSettings()
            {
               BackupPath = BackupPath,
               WebSiteID = WebSiteID,
               ServerName = ServerName,
               InstallPath = InstallPath,
               PackagePath = PackagePath,
               TempPath = TempPath,
               DIAInstallPath = DIAInstallPath,
               JOINServerIPAddress = JOINServerIPAddress
            };
            return intSettings;
        }

        /// <summary>
        /// Raised when progress changed during upgradation
        /// </summary>
        /// <param name="status"></param>
        /// <param name="percentage"></param>
        private void ProgressChanged(string status, int percentage)
        {
            // Also handles InstallationManager progress events, so the manager's updates are filed
            // under the current Token too.
            progressService.SetProgress(status, percentage, Token);
        }

        /// <summary>
        /// Raised when logs occurred during upgradation
        /// </summary>
        /// <param name="message"></param>
        /// <param name="logLevel"></param>
        private void LogEvent(string message, Dorneno.Integration.Admin.Install.LogLevel logLevel)
        {
            // Maps installer log levels onto log4net levels; a level not listed here is dropped.
            switch (logLevel)
            {
                case Dorneno.Integration.Admin.Install.LogLevel.Debug: logger.Debug(message); break;
                case Dorneno.Integration.Admin.Install.LogLevel.Error: logger.Error(message); break;
                case Dorneno.Integration.Admin.Install.LogLevel.Info: logger.Info(message); break;
                case Dorneno.Integration.Admin.Install.LogLevel.Warning: logger.Warn(message); break;
                case Dorneno.Integration.Admin.Install.LogLevel.Fatal: logger.Fatal(message); break;
            }
        }

        /// <summary>
        /// Download the actual package to tempath.
        /// </summary>
        /// <param name="package">The package to download.</param>
        private void DownloadPackage(Package package)
        {
            ProgressChanged("Downloading Package from FTP...", 0);
            ftpService.DownloadPackage(package, Token);
        }

        /// <summary>
        /// Handles the exception that the occured during installation
        /// </summary>
        /// <param name="exceptionOccured">Actual exception occured during  installation</param>
        private void HandleException(Exception exceptionOccured)
        {
            try
            {
                logger.Error(exceptionOccured);

                string error = null;

                // Only BusinessException messages reach the audit; any other exception is replaced
                // by the generic unknown-error message, while the full exception is still logged
                // above.
                if (exceptionOccured is BusinessException exception)
                    error = exception.Message;
                else
                {
                    error = BusinessException.Unknown.Message;
                }

                // Failures while writing the audit are logged and swallowed so the public methods
                // can still return false.
                progressService.EndInstallationAudit(Token, false, error);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        private void DeleteTempFiles(string token)
        {
            try
            {
                // The same folder GetFile searches; it is deleted with all its contents.
                string installPath = System.IO.Path.Combine(TempPath, token);

                if (System.IO.Directory.Exists(installPath))
                {
                    System.IO.Directory.Delete(installPath, true);
                    logger.DebugFormat("Deleted '{0}' folder.", installPath);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Verify if package is legit
        /// </summary>
        /// <param name="token">The installation token.</param>
        private void VerifyPackageAuthenticity(string token)
        {
            // Verifies the newest zip in the token folder, the same file GetIntegrationPackage
            // loads later; if none is found the empty path is passed on.
            string zipPath = GetFile(token, "*.zip");
            PackageService.VerifyAuthenticity(zipPath);
        }

        #endregion
    }
}
