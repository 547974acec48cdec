/*
 * Upgrades the integration admin database from a folder of .sql files whose names are versions.
 * The stored version is read from configuration, and files whose names compare higher are split
 * into single statements in version order. UpdateScriptVersion runs those statements on the admin
 * connection and then writes the given version back under the same setting key. Versions are
 * compared part by part as numbers, so "1.10.0" outranks "1.9.0". Every public method except
 * IsSqlFilePresentInFolder logs and swallows its exceptions, returning null, false or nothing
 * instead.
 */
using Dorneno.Integrations.Admin.Models;
using Dorneno.Integrations.Admin.Services;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.DataLayer;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Dorneno.Integrations.Admin.Services
{
    public class UpgradeDBService : ServiceBase
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(UpgradeDBService));
        /// <summary>
        /// Setting key that GetCurrentDBVersion reads and UpradeDBVersion writes.
        /// </summary>
        private const string JIADBVERSION = "DBVersion";
        /// <summary>
        /// Built from this service's context in the constructor and used only to read the stored
        /// version.
        /// </summary>
        private readonly ConfigurationService configurationService;

        public UpgradeDBService(ServiceContext context)
            : base(context)
        {
            configurationService = new ConfigurationService(this.Context);
        }

        /// <summary>
        ///   Get current jia DB vversion from jia admin
        /// </summary>
        public string GetCurrentDBVersion()
        {
            try
            {
                return configurationService.GetStringSettingValue(JIADBVERSION, true, "");
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            // Reached only when the read threw, so a caller gets null instead of an exception.
            return null;
        }

        /// <summary>
        ///  Check for SQL files in a folder
        /// </summary>
        public bool IsSqlFilePresentInFolder(string folderPath)
        {
            // A missing folder gives false instead of the DirectoryNotFoundException that
            // Directory.GetFiles would throw.
            if (!Directory.Exists(folderPath))
            {
                return false;
            }
            // Only files directly in the folder are searched, not subfolders.
            var sqlFiles = Directory.GetFiles(folderPath, "*.sql");
            return sqlFiles.Any();
        }

        /// <summary>
        /// Compare two version
        /// </summary>
        public bool IsVersionGreater(string versionA, string versionB)
        {
            try
            {
                // Padding to three digits does not change the value int.Parse returns, so each
                // part is compared as a number: "1.10.0" against "1.9.5" compares 10 with 9 at the
                // second part and returns true.
                var partsA = versionA.Split('.').Select(part => part.PadLeft(3, '0')).ToArray();
                var partsB = versionB.Split('.').Select(part => part.PadLeft(3, '0')).ToArray();


                // Missing trailing parts count as zero, so "1.2" and "1.2.0" compare equal and
                // neither one is greater.
                for (int i = 0; i < Math.Max(partsA.Length, partsB.Length); i++)
                {
                    int valueA = i < partsA.Length ? int.Parse(partsA[i]) : 0;
                    int valueB = i < partsB.Length ? int.Parse(partsB[i]) : 0;

                    // The first part that differs decides the result. If all parts match, the loop
                    // ends and false is returned.
                    if (valueA != valueB)
                        return valueA > valueB;
                }
            }
            catch (Exception ex)
            {
                // A non-numeric part, such as a file named "init", or a null version makes the
                // parse throw. The error is logged and false is returned, so such a name never
                // counts as greater.
                logger.Error("An error occurred while comparing versions: " + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Gives a sort order for version strings: it compares numerically first, then falls back
        /// to an ordinal string comparison when neither version is greater.
        /// </summary>
        private int CompareVersions(string versionA, string versionB)
        {
            if (IsVersionGreater(versionA, versionB))
                return 1;
            if (IsVersionGreater(versionB, versionA))
                return -1;
            // Reached for numerically equal or unparseable versions: "1.2" against "1.2.0" gives a
            // negative value because the shorter string is a prefix of the longer one.
            return string.CompareOrdinal(versionA, versionB);
        }

        /// <summary>
        /// Compare version and get script greater than current version
        /// </summary>
        public List<string> GetScriptsGreaterThanVersion(string folderPath, string currentDBVersion)
        {
            try
            {

                var updateScripts = new List<string>();

                // This method does not check that the folder exists, so a missing folder throws,
                // is logged below, and the method returns null.
                string[] allFiles = Directory.GetFiles(folderPath, "*.sql");
                // The ordering is by version, part by part, so "1.9.0" runs before "1.10.0".
                List<string> fileNames = allFiles.Select(fileName => Path.GetFileNameWithoutExtension(fileName))
                .Where(fileName => IsVersionGreater(fileName, currentDBVersion)) // Filter based on version
                .OrderBy(fileName => fileName, Comparer<string>.Create(CompareVersions))
                .ToList();
                if (fileNames!=null && fileNames.Any())
                {
                    foreach (string fileName in fileNames)
                    {
                        // The extension was removed for the version comparison, so it is added
                        // back to rebuild the file path.
                        string filePath = Path.Combine(folderPath, fileName+".sql");
                        if (File.Exists(filePath))
                        {
                            string script = File.ReadAllText(filePath);
                            // The script is split at every semicolon, and empty pieces are
                            // dropped, so consecutive semicolons add nothing.
                            string[] scriptLines = script.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                            foreach (string scriptLine in scriptLines)
                            {
                                // Line breaks inside a statement are removed without inserting a
                                // space and the result is trimmed: "\nCREATE TABLE A\n(Id INT)"
                                // becomes "CREATE TABLE A(Id INT)".
                                string scriptLineWithoutEmptyRows = scriptLine.Replace("\n", "").Replace("\r", "").Trim();
                                if (!string.IsNullOrWhiteSpace(scriptLineWithoutEmptyRows))
                                {
                                    // The semicolon removed by Split is put back, so each entry is
                                    // one complete statement.
                                    updateScripts.Add(scriptLineWithoutEmptyRows + ";");
                                }
                            }
                        }
                    }
                }
                // An empty list means no file name compared higher, and a null current version
                // also leads here because each comparison fails. A null return is kept for errors.
                return updateScripts;

            }
            catch (Exception ex)
            {
                logger.Error("An error occurred while getting scripts from folder : " + ex.Message);
            }
            return null;
        }

        /// <summary>
        ///   Get latest DB versionf rom folder
        /// </summary>
        public string GetLatestDbVersion(string folderPath)
        {
            try
            {
                if (!Directory.Exists(folderPath))
                {
                    // Thrown only to be caught below, so a missing folder is logged and gives
                    // null.
                    throw new DirectoryNotFoundException("Folder does not exist.");
                }
                string[] allFiles = Directory.GetFiles(folderPath, "*.sql");
                // Names with fewer than three dot-separated parts are ignored. The highest name is
                // picked by version, so "1.10.0" beats "1.9.0".
                string latestVersion = allFiles.Select(fileName => Path.GetFileNameWithoutExtension(fileName)) // Remove extensions
                    .Where(fileName => fileName.Split('.').Length >= 3) // Ensure it has at least x.y.z
                    .OrderByDescending(version => version, Comparer<string>.Create(CompareVersions)) // Order by version, part by part
                    .FirstOrDefault(); // Get the first (highest) value
                // Null when no .sql file name has at least three dot-separated parts.
                return latestVersion;
            }
            catch (Exception ex)
            {
                logger.Error("An error occurred while getting the latest version: " + ex.Message);
            }
            return null;
        }

        /// <summary>
        ///     upgrade script and version
        /// </summary>
        public void UpdateScriptVersion(List<string> sqlScripts, string latestDbVersion)
        {

            try
            {
                // The context comes from the integration admin connection string. If the factory
                // returns null, nothing runs and the version stays unchanged.
                var ctx = DBContextFactory.GetDbContext(ConnectionStringProvider.GetIntegrationAdminConnectionString());
                if (ctx != null)
                {
                    logger.Debug("Executing upgrade scripts.");
                    // Statements run one at a time in list order. If one throws, the loop stops,
                    // the catch logs the error and the version update is never reached.
                    foreach (string sqlScript in sqlScripts)
                    {
                        logger.Debug(sqlScript);
                        ctx.ExecuteNonQuery(sqlScript);
                    }
                    logger.Debug("Execution done. Now uprading database version");
                    // Reached only after every statement ran without throwing. With an empty list,
                    // the version is still written.
                    UpradeDBVersion(latestDbVersion);
                }

            }
            catch (Exception ex)
            {
                // Only ex.Message is logged. The failing statement appears only as the last debug
                // line written before it.
                logger.Error("An error occurred while executing the script: " + ex.Message);
            }
        }
        /// <summary>
        /// Set latest db version 
        /// </summary>
        private void UpradeDBVersion(string version)
        {

            try
            {
                // The environment variable is set for the current process only, in addition to the
                // stored setting.
                Environment.SetEnvironmentVariable("StUF_DBVersion", version);
                // Writes under the key that GetCurrentDBVersion reads.
                this.SetPropertyValue(UpgradeDBService.JIADBVERSION, version);
                logger.Debug("Upgraded database version to " + version);
            }
            catch (Exception ex)
            {
                // A failure here is only logged, and UpdateScriptVersion cannot tell that the
                // version was not saved.
                logger.Error("An error occurred while uprade database version: " + ex.Message);
            }

        }

    }
}
