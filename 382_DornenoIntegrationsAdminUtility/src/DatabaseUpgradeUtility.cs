/*
 * Applies versioned SQL script files from an installation's "SQL" folder to the integration
 * database. UpgardeDatabase reads the connection string from the cloud configuration file under
 * the installed path and stores it. ExecuteDBScript then sorts the folder's files by the version
 * at the start of each name. It runs each file whose version is above oldVersion and at most
 * newVersion, and whose optional type suffix matches the database type. Execute runs every
 * non-blank line as its own statement through the DBContext property, replacing %NAME% tokens
 * first. The connection string must be set before DBContext is first read, because the context is
 * created from it once and then cached.
 */
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.DataLayer;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace Dorneno.Integrations.Admin.Utility
{
    public class DatabaseUpgradeUtility
    {
        /// <summary>
        /// Keys are the whole token, percent signs included (for example "%INSTANCEID%"), because
        /// Execute looks up the full match. A token with no entry makes the lookup throw.
        /// </summary>
        private Dictionary<string, string> PlaceHoldersInScript;
        private string ConnectionString { get; set; }
        Dorneno.Integrations.DataLayer.IDBContext dbContext = null;
        /// <summary>
        /// Created on first read from ConnectionString and then reused, so later changes to
        /// ConnectionString do not reach an existing context.
        /// </summary>
        private Dorneno.Integrations.DataLayer.IDBContext DBContext
        {
            get
            {
                if (dbContext == null)
                    dbContext = Dorneno.Integrations.DataLayer.DBContextFactory.GetDbContext(this.ConnectionString);
                return dbContext;
            }
        }
        ILog Logger = log4net.LogManager.GetLogger(typeof(DatabaseUpgradeUtility));

        public DatabaseUpgradeUtility()
        {
        }

        /// <summary>
        /// Only this constructor fills the placeholder map used by Execute.
        /// </summary>
        public DatabaseUpgradeUtility(string instanceId)
        {
            this.PlaceHoldersInScript = new Dictionary<string, string>()
            {
                { "%INSTANCEID%", instanceId }
            };
        }

        /// <summary>
        /// Any failure is logged and rethrown with throw;, which keeps the original stack trace for
        /// the caller.
        /// </summary>
        public void UpgardeDatabase(string integrationInstalledPath, Version oldVersion, Version newVersion, string databaseName)
        {
            try
            {
                string sqlFolderPath = Path.Combine(integrationInstalledPath, "SQL");
                Logger.DebugFormat("SQLFolderPath {0}", sqlFolderPath);
                this.ConnectionString = GetConnectionString(integrationInstalledPath);
                ExecuteDBScript(sqlFolderPath, oldVersion, newVersion);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw;
            }
        }

        private string GetConnectionString(string integraionInstalledPath)
        {
            string cloudConfigFilePath = Configuration.Utility.GetCloudConfigurationFilePath(integraionInstalledPath);
            IConfigurationSettingManager configurationSettingManager = new ConfigurationSettingManager(cloudConfigFilePath);
            string connectionString = ConnectionStringProvider.GetIntegrationDBConnectionString(configurationSettingManager);
            if (string.IsNullOrWhiteSpace(connectionString))
                throw new Exception("Failed to upgrade database. Connection string is empty.");
            Logger.Debug("ConnectionString retrieved.");
            return connectionString;
        }


        private void ExecuteDBScript(string sqlFolderPath, Version oldVersion, Version newVersion)
        {            
            // The database type comes from the connection string and decides which type-suffixed
            // scripts apply.
            DBType dbType = DBTypeExtension.GetDbType(ConnectionString);
            string[] files = Directory.GetFiles(sqlFolderPath);
            // Directory.GetFiles returns no guaranteed order, so the files are sorted to make
            // scripts run in ascending version order.
            Array.Sort(files, CompareScriptFiles);
            foreach (string filePath in files)
            {
                FileInfo fileInfo = new FileInfo(filePath);
                Logger.DebugFormat("FileName {0}", fileInfo.Name);
                // Matched against the name without its extension. For example, "2.1.0.T.sql" gives
                // version "2.1.0" and type "T", while "2.1.0.sql" gives no type, so that script
                // runs on every database type.
                string regularExpression = @"^(?<version>\d+(?:\.\d+)+)(?:\.(?<type>[a-zA-Z]+))?$";
                MatchCollection matches = Regex.Matches(Path.GetFileNameWithoutExtension(fileInfo.Name), regularExpression);
                // Files whose names do not start with a dotted version, such as a readme, are
                // skipped silently.
                if (matches.Count == 0)
                {
                    continue;
                }
                string fileVersion = matches[0].Groups["version"].Value;
                string databaseType = matches[0].Groups["type"].Value;
                if (string.IsNullOrWhiteSpace(fileVersion))
                {
                    Logger.ErrorFormat("Database upgrade is not executed for file:{0}. Invalid file version.", fileInfo.Name);
                    continue;
                }
                // A script with a type suffix runs only when the suffix equals the DBType name,
                // ignoring case.
                if ((!string.IsNullOrWhiteSpace(databaseType)) && (!databaseType.Equals(dbType.ToString(), StringComparison.InvariantCultureIgnoreCase)))
                {
                    Logger.DebugFormat("Ignoring file: {0}", fileInfo.Name);
                    continue;
                }
                // Version accepts two to four parts, so a name such as 1.2.3.4.5 matches the
                // pattern but throws here.
                Version fileVersionVal = new Version(fileVersion);
                // With oldVersion 1.0 and newVersion 2.0, script 1.0 is skipped, 1.5 and 2.0 run,
                // and 2.1 is skipped.
                if (fileVersionVal <= newVersion && fileVersionVal > oldVersion)
                    Execute(filePath);
            }
        }

        /// <summary>
        /// Compares parsed versions, so 1.10 sorts after 1.9, unlike a plain string sort. Ties such
        /// as "1.2.sql" and "1.2.T.sql" fall back to an ordinal comparison of the full paths, so
        /// their order is stable.
        /// </summary>
        private static int CompareScriptFiles(string x, string y)
        {
            int result = GetScriptVersion(x).CompareTo(GetScriptVersion(y));
            return result != 0 ? result : string.CompareOrdinal(x, y);
        }

        /// <summary>
        /// Names without a parseable leading version get 0.0, which places them first in the sort.
        /// </summary>
        private static Version GetScriptVersion(string filePath)
        {
            Match match = Regex.Match(Path.GetFileNameWithoutExtension(filePath), @"^(?<version>\d+(?:\.\d+)+)");
            Version version;
            return match.Success && Version.TryParse(match.Groups["version"].Value, out version) ? version : new Version(0, 0);
        }

        /// <summary>
        /// A statement cannot span lines, because each line is sent on its own. The first failing
        /// line stops the rest of this file and, through the rethrow, all later files.
        /// </summary>
        private void Execute(string filePath)
        {
            try
            {
                Regex regex = new Regex("%(\\w+)%", RegexOptions.Compiled);
                string[] statements = File.ReadAllLines(filePath);
                foreach (string statement in statements)
                {
                    if (!string.IsNullOrWhiteSpace(statement))
                    {
                        // With instanceId "7", a line containing '%INSTANCEID%' is sent as '7'.
                        string cleanStatement = regex.Replace(statement, match => this.PlaceHoldersInScript[match.Groups[0].Value]);
                        Logger.DebugFormat("SqlStatement {0}", cleanStatement);
                        DBContext.ExecuteNonQuery(cleanStatement);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Failed to execute script file:{0}. Error:{1}", filePath, ex);
                throw;
            }
        }
    }
}
