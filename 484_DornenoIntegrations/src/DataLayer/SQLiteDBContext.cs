using System;
using System.Data;
using System.Data.SQLite;
using log4net;

namespace Dorneno.Integrations.DataLayer
{
    /// <summary>
    /// Holds one SQLite connection, opened in the constructor and kept open for the object's
    /// lifetime, so all calls on an instance go through the same connection.
    /// </summary>
    public class SQLiteDBContext : IDBContext
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(SQLiteDBContext));
        private string ConnectionString;
        private SQLiteConnection conn;

        /// <summary>
        /// Static, so writes are serialized across every SQLiteDBContext instance, not only within
        /// one.
        /// </summary>
        private static Object thisLock = new Object();

        public SQLiteDBContext(string connectionString)
        {
            Logger.Debug("Creating SQLite connection...");

            // append ; if not provided + some default values in connection string 
            if (!connectionString.EndsWith(";"))
            {
                connectionString += ";";
            }
            if (connectionString.IndexOf("Pooling", StringComparison.InvariantCultureIgnoreCase) < 0)
            {
                connectionString += "Pooling=True;Max Pool Size=100;";
            }
            // FailIfMissing makes Open throw if the database file does not exist, so it is never
            // silently created empty.
            if (connectionString.IndexOf("FailIfMissing=True", StringComparison.InvariantCultureIgnoreCase) < 0)
            {
                connectionString += "FailIfMissing=True;";
            }

            // The stored string has forward slashes turned into backslashes, but
            // ValidateConnection opens the connection with the string as it was before that
            // change.
            this.ConnectionString = connectionString.Replace("/", "\\");
            ValidateConnection(connectionString);
        }

        /// <summary>
        /// Executing insert update delete queries to SQLite
        /// </summary>
        /// <param name="query">query (insert/update/delete)</param>
        /// <returns>rows affected</returns>
        public int ExecuteNonQuery(string query)
        {
            Logger.Debug("Begin: ExecuteNonQuery");
            var rowAffected = 0;
            // Runs the statement inside an explicit transaction on the shared connection, so it is
            // applied as one unit when the commit succeeds.
            lock (thisLock)
            {
                using (var transaction = conn.BeginTransaction())
                {
                    // A null query still opens and commits an empty transaction and returns 0.
                    if (query != null)
                    {
                        using (var cmd = new SQLiteCommand(conn))
                        {
                            cmd.CommandText = query;
                            rowAffected = cmd.ExecuteNonQuery();
                        }
                    }
                    transaction.Commit();
                }
                
                Logger.Debug("End: ExecuteNonQuery");
                return rowAffected;
            }
            
        }

        /// <summary>
        /// Executing select queries to SQLite
        /// </summary>
        /// <param name="query">select query</param>
        /// <returns>databable</returns>
        public DataTable ExecuteSelectQuery(string query)
        {
            Logger.Debug("Begin: ExecuteSelectQuery");
            DataTable recievedTable = new DataTable();
            // A null query returns an empty table with no columns rather than throwing.
            // Takes the shared lock, so a read never runs during a write on the connection.
            lock (thisLock)
            {
                if (query != null)
                {
                    using (SQLiteDataAdapter da = new SQLiteDataAdapter(query, conn))
                    {
                        da.Fill(recievedTable);
                    }
                }
            }

            Logger.Debug("End: ExecuteSelectQuery");
            return recievedTable;
        }

        /// <summary>
        /// Executing select queries to SQLite
        /// </summary>
        /// <param name="query">query</param>
        /// <returns>one row, one column scalar value</returns>
        public object ExecuteScalar(string query)
        {
            // Like ExecuteNonQuery, this path takes the shared lock.
            object value = null;
            
            // A statement with no rows gives null; a database NULL comes back as DBNull.Value.
            lock (thisLock)
            {
                using (var transaction = conn.BeginTransaction())
                {
                    if (query != null)
                    {
                        using (var cmd = new SQLiteCommand(conn))
                        {
                            cmd.CommandText = query;
                            value = cmd.ExecuteScalar();
                        }
                    }
                    transaction.Commit();
                }
            }

            return value;
        }


        /// <summary>
        /// open connection
        /// </summary>
        /// <param name="connectionString"></param>
        private void ValidateConnection(string connectionString)
        {
            Logger.Debug("Begin: ValidateConnection");
            try
            {
                conn = new SQLiteConnection(connectionString);
                conn.Open();
            }
            catch (Exception e)
            {
                Logger.ErrorFormat("Error occured while opening SQLite connection. Exception:{0}", e);
                throw;
            }

            Logger.Debug("End: ValidateConnection");
        }
    }
}
