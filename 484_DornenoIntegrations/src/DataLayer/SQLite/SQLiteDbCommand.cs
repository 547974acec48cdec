using System;
using System.Data;
using System.Data.SQLite;
using System.Transactions;

namespace Dorneno.Integrations.DataLayer.SQLite
{
    /// <summary>
    /// Static helpers that run parameterized SQL against a connection the caller supplies and keeps
    /// open.
    /// </summary>
    public class SQLiteDbCommand
    {
        /// <summary>
        /// Static, so non-queries and selects are serialized across all connections and callers in the process.
        /// </summary>
        private static object thisLock = new Object();

        /// <summary>
        /// Shared by every caller; it holds the count from the last non-query on any connection, so
        /// read the return value instead.
        /// </summary>
        public static Int32 RowAffected { get; set; }

        public static Int32 ExecuteNonQuery(String query, SQLiteConnection connection)
        {
            return ExecuteNonQuery(query, connection, null);
        }

        public static Int32 ExecuteNonQuery(String query, SQLiteConnection connection, params SQLiteParameter[] parameters)
        {
            lock (thisLock)
            {
                using (var transaction = connection.BeginTransaction())
                {
                    if (query != null)
                    {
                        using (var cmd = new SQLiteCommand(connection))
                        {
                            cmd.CommandText = query;
                            if (parameters != null)
                            {
                                cmd.Parameters.AddRange(parameters);
                            }
                            // RowAffected is written inside the lock and returned before leaving
                            // it, so the value returned belongs to this call.
                            RowAffected = cmd.ExecuteNonQuery();
                        }
                    }
                    transaction.Commit();
                }
                
                // With a null query the count from the previous call is returned, since
                // RowAffected is not reset.
                return RowAffected;
            }
        }

        public static DataTable ExecuteSelectQuery(String query, SQLiteConnection connection)
        {
            return ExecuteSelectQuery(query, connection, null);
        }

        /// <summary>
        /// Takes the same lock as non-queries, so reads never run at the same time as a write.
        /// </summary>
        public static DataTable ExecuteSelectQuery(String query, SQLiteConnection connection, params SQLiteParameter[] parameters)
        {
            DataTable recievedTable = new DataTable();
            lock (thisLock)
            {
                if (query != null)
                {
                    // The adapter is disposed; the connection belongs to the caller and is left
                    // open.
                    using (SQLiteDataAdapter da = new SQLiteDataAdapter(query, connection))
                    {
                        if (parameters != null)
                        {
                            da.SelectCommand.Parameters.AddRange(parameters);
                        }
                        da.Fill(recievedTable);
                    }
                }
            }

            return recievedTable;
        }
    }
}
