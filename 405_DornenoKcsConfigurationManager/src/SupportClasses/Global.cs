using System.Collections.Generic;

namespace Dorneno.Kcs.Core.Global
{
    /// <summary>
    /// The database type and connection strings of this installation, as the environment
    /// (ALDEVIK_DatabaseType and the ALDEVIK_Database* variables) sets them.
    /// </summary>
    internal static class Global
    {
        internal static DatabaseType GetDatabaseType()
        {
            switch ((EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_DatabaseType") ?? string.Empty).ToUpperInvariant())
            {
                case "MYS":
                    return DatabaseType.MySql;
                case "ORA":
                    return DatabaseType.Oracle;
                default:
                    return DatabaseType.SqlServer;
            }
        }

        /// <summary>
        /// The connection string of the Native, Cdr, Cache or Report database (any letter case).
        /// </summary>
        internal static string GetDBConnectionString(string database)
        {
            switch (database.ToUpperInvariant())
            {
                case "CDR":
                    return EnvironmentVariablesManager.CDRConnectionString;
                case "CACHE":
                    return EnvironmentVariablesManager.CacheConnectionString;
                case "REPORT":
                    return EnvironmentVariablesManager.ReportConnectionString;
                default:
                    return EnvironmentVariablesManager.NativeConnectionString;
            }
        }
    

        /// <summary>
        /// The KCS instance id of this installation (ALDEVIK_InstanceId).
        /// </summary>
        internal static string GetKcsInstanceId()
        {
            return EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
        }

        /// <summary>
        /// The NHibernate settings for a database type named as the screens and the setup name it
        /// ("SQL Server", "SqlServer", "My SQL", "MySql", "Oracle"), with an empty connection string.
        /// </summary>
        internal static IDictionary<string, string> GetDefaultConnectionString(string databaseType)
        {
            var settings = new Dictionary<string, string>
            {
                { "connection.provider_class", "NHibernate.Connection.DriverConnectionProvider" },
                { "connection.release_mode", "auto" },
                { "connection.connection_string", string.Empty },
                { "connection.isolation", "Unspecified" },
                { "adonet.batch_size", "0" },
            };
            switch ((databaseType ?? string.Empty).Replace(" ", string.Empty).ToUpperInvariant())
            {
                case "MYSQL":
                    settings.Add("connection.driver_class", "NHibernate.Driver.MySqlDataDriver");
                    settings.Add("dialect", "NHibernate.Dialect.MySQL5Dialect");
                    break;
                case "ORACLE":
                    settings.Add("connection.driver_class", "NHibernate.Driver.OracleClientDriver");
                    settings.Add("dialect", "NHibernate.Dialect.Oracle10gDialect");
                    break;
                default:
                    settings.Add("connection.driver_class", "NHibernate.Driver.SqlClientDriver");
                    settings.Add("dialect", "NHibernate.Dialect.MsSql2005Dialect");
                    break;
            }
            return settings;
        }
    }

    /// <summary>
    /// Text helpers of the data correction.
    /// </summary>
    internal static class ExtensionMethods
    {
        /// <summary>
        /// The text with the XML special characters (&amp; &lt; &gt; &quot; &apos;) escaped, so that
        /// it can stand inside an attribute.
        /// </summary>
        internal static string EncodeSpecialCharacter(string text)
        {
            return System.Security.SecurityElement.Escape(text);
        }
    }
}
