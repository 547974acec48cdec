/*
 * Classifies a connection string as SQL Server or SQLite by a case-insensitive search for 'initial
 * catalog', and defaults to SQLite.
 */
using System;

namespace Dorneno.Integrations.DataLayer
{
    public enum DBType
    {
        SQLite,
        SQLServer,
    };

    public static class DBTypeExtension
    {
        public static DBType GetDbType(this string connectionString)
        {
            if (string.IsNullOrEmpty(connectionString))
            {
                throw new Exception("Failed to fetch DB type. Provided connection string is empty.");
            }

            // Example: 'Data Source=srv;Initial Catalog=Crm' contains the phrase once lowercased
            // and gives SQLServer; 'Data Source=c:\db\x.db' stays SQLite.
            DBType dbType = DBType.SQLite;

            // If connection string contains Initial Catalog term then it is MS SQL Server
            if (connectionString.ToLower().Contains("initial catalog"))
            {
                dbType = DBType.SQLServer;
            }

            return dbType;
        }
    }
}
