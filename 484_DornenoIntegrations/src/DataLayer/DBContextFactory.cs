/*
 * Chooses a database backend from a connection string and returns either a cached IDBContext or a
 * new DbConnection. Both paths call DBTypeExtension.GetDbType, which picks SQL Server only when
 * the string names an Initial Catalog. Contexts are kept in a static dictionary keyed by the
 * connection string, so callers passing the same text share one context. Connection objects are
 * built fresh on each call, left unopened, and belong to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Data.SqlClient;
using Dorneno.Integrations.Base;

namespace Dorneno.Integrations.DataLayer
{
    public static class DBContextFactory
    {
        private static log4net.ILog logger = log4net.LogManager.GetLogger(typeof(DBContextFactory));

        /// <summary>
        /// Static for the process lifetime, and no code here removes an entry, so each cached
        /// context lives until the process ends.
        /// </summary>
        private static Dictionary<string, IDBContext> _contextDictionary = new Dictionary<string, IDBContext>();

        /// <summary>
        /// Null or empty input throws. A context constructor opens a test connection and rethrows
        /// on failure before the dictionary assignment, so a failing string is not cached and the
        /// next call tries again.
        /// </summary>
        public static IDBContext GetDbContext(string connectionString)
        {
            if (string.IsNullOrEmpty(connectionString))
            {
                throw new Exception("Connection string is empty.");
            }

            // Keys compare ordinally and case-sensitively, so 'Data Source=a.db' and 'data
            // source=a.db' build two separate contexts.
            if (_contextDictionary.ContainsKey(connectionString))
            {
                return _contextDictionary[connectionString];
            }

            var dbType = DBTypeExtension.GetDbType(connectionString);
            switch (dbType)
            {
                case DBType.SQLite:
                    {
                        // Get the database context and add it to dictionary for reuse
                        _contextDictionary[connectionString] = new SQLiteDBContext(connectionString);
                        break;
                    }
                case DBType.SQLServer:
                    {
                        // Get the database context and add it to dictionary for reuse
                        _contextDictionary[connectionString] = new SQLServerDBContext(connectionString);
                        break;
                    }
                default:
                    break;
            }

            // GetDbType returns only SQLite or SQLServer, so one of the cases above has always
            // added the entry read here.
            logger.DebugFormat("{0} instance is created.", _contextDictionary[connectionString].GetType());
            return _contextDictionary[connectionString];
        }

        public static DbConnection GetConnectionObject(string connectionString)
        {
            DbConnection conn = null;

            try
            {
                if (string.IsNullOrWhiteSpace(connectionString))
                {
                    throw new Exception("Connection string is empty.");
                }

                var dbType = DBTypeExtension.GetDbType(connectionString);
                switch (dbType)
                {
                    case DBType.SQLite: 
                        {
                            conn = new SQLiteConnection(connectionString);
                            break;
                        }
                    case DBType.SQLServer:
                        {
                            conn = new SqlConnection(connectionString);
                            break;
                        }
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, including the one thrown for a blank or
                // whitespace-only string, and the method then returns null.
                logger.ErrorFormat("Failed to initialize connection. {0}", ex.ToString());
            }

            return conn;
        }
    }
}
