/*
 * Runs raw SQL text against SQL Server, opening and disposing a fresh SqlConnection for every
 * call, so no connection is held between calls. Each call runs inside a TransactionScope with
 * Suppress, which keeps the command out of any ambient transaction the caller has open. Its
 * effects therefore do not roll back with the caller's work. The constructor opens one connection
 * up front, so a bad string fails at construction. Only ExecuteNonQuery is serialized, through a
 * per-instance lock.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Transactions;
using log4net;

namespace Dorneno.Integrations.DataLayer
{
    public class SQLServerDBContext : IDBContext
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(SQLServerDBContext));
        private string ConnectionString;
        /// <summary>
        /// The lock is per instance, so it serializes non-queries only among callers sharing this
        /// object. DBContextFactory hands out one instance per connection string.
        /// </summary>
        private object thisLock = new Object();

        public SQLServerDBContext(string connectionString)
        {
            Logger.Debug("Creating SQLServer connection...");
            ConnectionString = connectionString;
            ValidateConnection(connectionString);
        }

        /// <summary>
        /// Executing insert update delete queries to SQL
        /// </summary>
        /// <param name="query">query (insert/update/delete)</param>
        /// <returns>rows affected</returns>
        public int ExecuteNonQuery(string query)
        {
            // Stays 0 for a null query, which returns without opening a connection. An empty
            // string is not filtered here.
            int rowAffected = 0;
            lock (thisLock)
            {
                if (query != null)
                {
                    using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Suppress))
                    {
                        using (SqlConnection conn = new SqlConnection(ConnectionString))
                        {
                            conn.Open();
                            using (SqlCommand cmd = new SqlCommand(query, conn))
                            {
                                rowAffected = cmd.ExecuteNonQuery();
                            }
                        }
                        // With Suppress there is no transaction to commit. Disposing the scope at
                        // the end of the using block restores the caller's ambient transaction as
                        // Transaction.Current.
                        scope.Complete();
                    }
                }
                return rowAffected;
            }
        }

        /// <summary>
        /// Executing select queries to SQL 
        /// </summary>
        /// <param name="query">select query</param>
        /// <returns>databable</returns>
        public DataTable ExecuteSelectQuery(string query)
        {
            DataTable recievedTable = new DataTable();
            // A null, empty or whitespace query returns an empty table with no columns. Otherwise
            // Fill adds the result set's columns and rows.
            if (!string.IsNullOrWhiteSpace(query))
            {
                using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Suppress))
                {
                    using (SqlConnection conn = new SqlConnection(ConnectionString))
                    {
                        conn.Open();
                        using (SqlDataAdapter da = new SqlDataAdapter())
                        {
                            da.SelectCommand = new SqlCommand(query, conn);
                            // The connection is already open, so Fill leaves it open and the outer
                            // using closes it.
                            da.Fill(recievedTable);
                        }
                    }
                    scope.Complete();
                }
            }

            return recievedTable;
        }

        /// <summary>
        /// Executing select queries to SQL 
        /// </summary>
        /// <param name="query">query</param>
        /// <returns>one row, one column scalar value</returns>
        public object ExecuteScalar(string query)
        {
            // Null for a null query. Otherwise the first column of the first row: null when the
            // result has no rows, DBNull.Value for a SQL NULL.
            object value=null;
            if (query != null)
            {
                using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Suppress))
                {
                    using (SqlConnection conn = new SqlConnection(ConnectionString))
                    {
                        conn.Open();
                        using (SqlCommand cmd = new SqlCommand(query, conn))
                        {
                            value = cmd.ExecuteScalar();
                        }
                    }
                    scope.Complete();
                }
            }
            return value;
        }

        /// <summary>
        /// open sql connection
        /// </summary>
        /// <param name="connectionString"></param>
        private void ValidateConnection(string connectionString)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Suppress))
                {
                    // Opens and closes one connection only to prove that the string works; the
                    // connection is not kept.
                    using (SqlConnection conn = new SqlConnection(connectionString))
                    {
                        conn.Open();
                    }
                    scope.Complete();
                }
            }
            catch (Exception e)
            {
                Logger.ErrorFormat("Error occured while opening SQLServer connection. Exception:{0}", e);
                // The bare throw keeps the original stack trace and aborts the constructor.
                throw;
            }
        }
    }
}
