/*
 * Resolves database connection strings from several sources in fixed order. Environment variables
 * are checked first for both the admin database and the integration database. After that, the
 * admin database uses the DIADbConnection app config entry and then the registry, while the
 * integration database uses the ConnectionString and SQLiteConnectionString settings of a supplied
 * manager. The application log connection string is derived from the admin one by database type.
 */
using System;
using System.Configuration;
using System.Data.Common;
using Dorneno.Integrations.Common;
using Dorneno.Integrations.DataLayer;
using log4net;

namespace Dorneno.Integrations.Configuration
{
    public class ConnectionStringProvider
    {
        private static ILog logger = LogManager.GetLogger(typeof(ConnectionStringProvider));

        /// <summary>
        /// An app config entry that exists but is empty is returned as empty, and the registry is
        /// not tried. An unsupported StUF_DatabaseType throws out of this method.
        /// </summary>
        public static string GetIntegrationAdminConnectionString()
        {
            string connectionString = GetDBConnectionStringFromEnvironmentVariable();
            if (string.IsNullOrEmpty(connectionString))
            {
                ConnectionStringSettings connectionSettings = ConfigurationManager.ConnectionStrings["DIADbConnection"];
                if (connectionSettings != null)
                {
                    connectionString = connectionSettings.ConnectionString;
                }
                else
                {
                    string connectionStringFromRegistry = string.Empty;
                    RegistryUtil.TryGetRegistryValue("Integrations", "DIADbConnection", out connectionStringFromRegistry);
                    connectionString = connectionStringFromRegistry;
                }
            }
            return connectionString;
        }

        /// <summary>
        /// Database types other than SQLite and SQL Server give string.Empty, as does an empty
        /// admin string.
        /// </summary>
        public static string GetApplicationLogConnectionString()
        {
            string logConnectionstring = string.Empty;

            string jiaDbConnectionString = GetIntegrationAdminConnectionString();
            if (!string.IsNullOrWhiteSpace(jiaDbConnectionString))
            {
                switch (jiaDbConnectionString.GetDbType())
                {
                    case DBType.SQLite: //For SQLite

                        // get the DIAInstance\DIAAdmin\Database portion out
                        int separatorIndex = jiaDbConnectionString.LastIndexOfAny(new[] { '\\', '/' });
                        if (separatorIndex >= 0)
                        {
                            string adminConnectionString = jiaDbConnectionString.Substring(0, separatorIndex);

                            // add logfile name
                            logConnectionstring = adminConnectionString + jiaDbConnectionString[separatorIndex] + "ApplicationLog.s3db;";
                        }
                        else
                        {
                            // bare file name: put the logfile beside it
                            DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = jiaDbConnectionString };
                            // Covers a bare file name such as "Data Source=admin.s3db". The file
                            // name is replaced, and the other options in the string are kept.
                            builder[builder.ContainsKey("DataSource") ? "DataSource" : "Data Source"] = "ApplicationLog.s3db";
                            logConnectionstring = builder.ConnectionString;
                        }

                        break;
                    case DBType.SQLServer: //For SQL Server                        
                        // SQL Server writes the application log to the admin database itself.
                        logConnectionstring = jiaDbConnectionString;
                        break;
                }
            }

            return logConnectionstring;
        }

        /// <summary>
        /// Unlike the admin lookup, neither the app config connection strings nor the registry is
        /// consulted here.
        /// </summary>
        public static string GetIntegrationDBConnectionString(IConfigurationSettingManager configurationSettingManager)
        {
            string connectionString = GetDBConnectionStringFromEnvironmentVariable();
            if (string.IsNullOrEmpty(connectionString))
            {
                connectionString = configurationSettingManager.GetStringValue("ConnectionString");
                if (string.IsNullOrEmpty(connectionString))
                {
                    connectionString = configurationSettingManager.GetStringValue("SQLiteConnectionString");
                }
            }

            return connectionString;
        }

        /// <summary>
        /// With type "sqlserver", server "db1", name "dia", user "u" and password "p", the result
        /// is "Data Source=db1;Initial Catalog=dia;user id=u;password=p". The values are inserted
        /// verbatim. Any type other than SQLServer throws and skips the fallback. If any of the
        /// five values is blank, StUF_DBConnectionString is used, which may be null.
        /// </summary>
        private static string GetDBConnectionStringFromEnvironmentVariable()
        {
            string connectionString = string.Empty;
            string dbtype = EnvironmentVariable.Get(EnvironmentVariable.DatabaseType);
            string dbserver = EnvironmentVariable.Get(EnvironmentVariable.DatabaseServer);
            string dbname = EnvironmentVariable.Get(EnvironmentVariable.DatabaseName);
            string user = EnvironmentVariable.Get(EnvironmentVariable.DatabaseUser);
            string password = EnvironmentVariable.Get(EnvironmentVariable.DatabasePassword);
            if (!string.IsNullOrWhiteSpace(dbserver)
                && !string.IsNullOrWhiteSpace(dbname)
                && !string.IsNullOrWhiteSpace(user)
                && !string.IsNullOrWhiteSpace(password)
                && !string.IsNullOrWhiteSpace(dbtype))
            {
                if (dbtype.Equals(nameof(DBType.SQLServer), StringComparison.InvariantCultureIgnoreCase))
                {
                    connectionString = $"Data Source={dbserver};Initial Catalog={dbname};user id={user};password={password}";
                }
                else
                {
                    throw new Exception($"{dbtype} is not supported DatabaseType. Please set the valid database type.");
                }
            }

            // Fallback
            if (string.IsNullOrWhiteSpace(connectionString))
            {
                connectionString = EnvironmentVariable.Get(EnvironmentVariable.DBConnectionString);
            }

            return connectionString;
        }
    }
}
