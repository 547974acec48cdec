/*
 * Builds the folder and file paths for integration packages and installs from configured roots,
 * and checks configuration before installing. CheckPrerequisite connects to IIS, requires each
 * configured path to be non-blank, then creates those folders. It holds a lock so concurrent
 * callers don't overlap while replacing the shared iisManager field. RestoreBackupFile unzips a
 * backup into the install path derived for the integration and instance. Private helpers copy or
 * recursively delete folder trees. Deletion skips files that IsFileRequired reports as required.
 */
using Dorneno.Generic;
using Dorneno.Integrations.Admin.Dtos;
using Dorneno.Integrations.Admin.Entities;
using Dorneno.Integrations.Admin.Models;
using Dorneno.Integrations.Admin.Utility;
using System;
using System.IO;

namespace Dorneno.Integrations.Admin.InstallerLib
{
    public static class InstallUtil
    {
        /// <summary>
        /// Replaced on every CheckPrerequisite call and only written inside the synchObj lock.
        /// </summary>
        private static IISManager iisManager = null;
        private static object synchObj = new object();
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(InstallUtil));

        /// <summary>
        /// Ensures the per-integration folder exists before returning it, so callers can write into
        /// it directly.
        /// </summary>
        public static string GetStoredPackageFolderPath(string integrationName)
        {
            string packagePath = Path.Combine(IntegrationAdminDBUtility.PackagePath, integrationName);
            if (!Directory.Exists(packagePath))
                Directory.CreateDirectory(packagePath);
            return packagePath;
        }

        /// <summary>
        /// A blank or whitespace instanceName gives the shared package name. For example,
        /// integration "Orders" with instance "EU" gives PackagePath\Orders\Orders.EU.zip, and with
        /// no instance gives PackagePath\Orders\Orders.zip.
        /// </summary>
        public static string GetStoredPackageFilePath(string integrationName, string instanceName)
        {
            string storedPackageFilePath =
                string.IsNullOrWhiteSpace(instanceName) ?
                Path.Combine(GetStoredPackageFolderPath(integrationName), integrationName + ".zip") :
                Path.Combine(GetStoredPackageFolderPath(integrationName), integrationName + "." + instanceName + ".zip");
            return storedPackageFilePath;
        }

        /// <summary>
        /// Unlike the package path, this does not create the folder. For "Orders" and "EU" it gives
        /// IntegrationsInstallPath\Orders.EU, and a blank instance gives
        /// IntegrationsInstallPath\Orders.
        /// </summary>
        public static string GetIntegrationInstallPath(string integrationName, string instanceName)
        {
            string integrationInstallPath = string.IsNullOrWhiteSpace(instanceName) ?
                Path.Combine(IntegrationAdminDBUtility.IntegrationsInstallPath, integrationName) :
                Path.Combine(IntegrationAdminDBUtility.IntegrationsInstallPath, integrationName + "." + instanceName);
            return integrationInstallPath;
        }

        /// <summary>
        /// Checks run in order and the first failure throws, so folders are created only after IIS
        /// connects and every setting is present.
        /// </summary>
        public static void CheckPrerequisite()
        {
            lock (synchObj)
            {
                iisManager = new IISManager(IntegrationAdminDBUtility.ServerName);
                if (!iisManager.Connect())
                    throw new System.Exception("Failed to connect to IIS");
                if (string.IsNullOrWhiteSpace(IntegrationAdminDBUtility.WebSiteId))
                    throw new System.Exception("Website is not configured");
                if (string.IsNullOrWhiteSpace(IntegrationAdminDBUtility.IntegrationsInstallPath))
                    throw new System.Exception("IntegrationsInstallPath is not configured");
                if (string.IsNullOrWhiteSpace(IntegrationAdminDBUtility.PackagePath))
                    throw new System.Exception("Packagepath is not configured");
                if (string.IsNullOrWhiteSpace(IntegrationAdminDBUtility.TempPath))
                    throw new System.Exception("TempPath is not configured");
                if (string.IsNullOrWhiteSpace(IntegrationAdminDBUtility.BackupPath))
                    throw new System.Exception("BackupPath is not configured");
                if (string.IsNullOrWhiteSpace(IntegrationAdminDBUtility.DIAInstallPath))
                    throw new System.Exception("DIAInstallPath is not configured");
                //Create required folders
                CreateRequiredDirectories();
            }
        }

        /// <summary>
        /// The final true argument is passed through to the unzip call into the install folder.
        /// </summary>
        public static void RestoreBackupFile(string integrationName, string instanceName, string backupPath)
        {
            string integrationInstallPath = GetIntegrationInstallPath(integrationName, instanceName);
            Utility.InstallManager.FileCompressor.UnZipFile(backupPath, integrationInstallPath, true);
        }

        #region Private functions
        /// <summary>
        /// Copies the tree recursively, creating destination folders as needed and overwriting
        /// files that already exist at the destination.
        /// </summary>
        private static void CopyDirectory(string sourcePath, string destPath)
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
        /// Deletes children before the folder itself. Files that IsFileRequired reports as required
        /// stay, so their folders stay non-empty. The non-recursive Directory.Delete then throws,
        /// and that exception is swallowed here.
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
            catch (System.Exception)
            {
                //no need for logging.......
            }
        }

        /// <summary>
        /// Errors from a single file are logged and do not stop the surrounding directory walk.
        /// </summary>
        private static void DeleteFile(string file)
        {
            try
            {
                if (IsFileRequired(file) == false)
                    File.Delete(file);
            }
            catch (System.Exception e)
            {
                logger.Error(e);
            }
        }

        /// <summary>
        /// Returns true when the file name, ignoring case, ends in .xml, .config, .log, .log.N or
        /// .s3db, unless it starts with "Sample_". For example, "app.log.3" gives true,
        /// "Sample_app.config" gives false, and "readme.txt" gives false.
        /// </summary>
        public static bool IsFileRequired(string filePath)
        {
            string fileName = Path.GetFileName(filePath);

            bool isRequired = false;
            string exceptPattern = "^Sample_";
            string[] deletePatterns = { "[.]xml$", "[.]config$", "[.]log$", "[.]log[.][0-9]+$", "[.]s3db$" };

            try
            {
                // The Sample_ prefix is checked first, so it overrides every extension pattern.
                if (System.Text.RegularExpressions.Regex.IsMatch(fileName, exceptPattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                    isRequired = false;
                else
                {
                    foreach (var pattern in deletePatterns)
                    {
                        if (System.Text.RegularExpressions.Regex.IsMatch(fileName, pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                        {
                            isRequired = true;
                            // One matching pattern is enough, so the remaining patterns are
                            // skipped.
                            break;
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                logger.Error(e);
            }

            return isRequired;
        }

        private static bool Is64BitMachine()
        {
            bool is64Bit = false;

            try
            {
                // The ProgramFiles(x86) environment variable is set on 64-bit Windows, so a
                // non-empty value is read as a 64-bit machine.
                if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("ProgramFiles(x86)")) == false)
                    is64Bit = true;
            }
            catch (System.Exception)
            {
                //no need for logging....
            }

            return is64Bit;
        }

        /// <summary>
        /// Called only after CheckPrerequisite has confirmed none of these paths is blank.
        /// </summary>
        private static void CreateRequiredDirectories()
        {
            CheckAndCreateDirectory(IntegrationAdminDBUtility.IntegrationsInstallPath);
            CheckAndCreateDirectory(IntegrationAdminDBUtility.PackagePath);
            CheckAndCreateDirectory(IntegrationAdminDBUtility.BackupPath);
            CheckAndCreateDirectory(IntegrationAdminDBUtility.TempPath);
            CheckAndCreateDirectory(IntegrationAdminDBUtility.DIAInstallPath);
        }

        /// <summary>
        /// An existing folder is left as is, so repeated prerequisite checks are harmless.
        /// </summary>
        private static void CheckAndCreateDirectory(string path)
        {
            if (!Directory.Exists(path))
            {
                logger.DebugFormat("Creating '{0}' path...", path);
                Directory.CreateDirectory(path);
                logger.DebugFormat("'{0}' path created successfully.", path);
            }
        }

        #endregion
    }
}
