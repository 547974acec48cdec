/*
 * Keeps one open SQLiteDbConnection per connection string for the whole process, so callers naming
 * the same database share a single SQLiteConnection.
 */
using System;
using System.Collections.Generic;
using log4net;

namespace Dorneno.Integrations.DataLayer.SQLite
{
    public static class SQLiteDBConnectionFactory
    {
        private static Dictionary<string, SQLiteDbConnection> connections = new Dictionary<string, SQLiteDbConnection>();

        private static readonly ILog Logger = LogManager.GetLogger(typeof(SQLiteDBConnectionFactory));

        public static SQLiteDbConnection GetInstance(string connectionString)
        {
            // Normalizes separators before lookup: 'C:/data/cfg.db' and 'C:\data\cfg.db' map to
            // one entry. A null string throws NullReferenceException here.
            connectionString = connectionString.Replace("/", "\\");
            SQLiteDbConnection dbConnection;
            // The check and the Add are done under a lock.
            lock (connections)
            {
                if (connections.ContainsKey(connectionString))
                {
                    dbConnection = connections[connectionString];
                }
                else
                {
                    Logger.DebugFormat("Creating new connection with '{0}'", connectionString);
                    // Created inside the lock. If opening still fails after its retries, the
                    // exception escapes and nothing is cached.
                    dbConnection = new SQLiteDbConnection(connectionString);
                    connections.Add(connectionString, dbConnection);
                }
            }
            
            return dbConnection;
        }
    }
}
