/*
 * Wraps a SQLiteConnection that is opened once in the constructor, with retries, and then exposed
 * for reuse by the query helpers.
 */
using System;
using System.Data.SQLite;
using System.Transactions;

namespace Dorneno.Integrations.DataLayer.SQLite
{
    public class SQLiteDbConnection
    {   
        private readonly SQLiteConnection connection;

        /// <summary>
        /// sql lite database connection object
        /// </summary>
        public SQLiteConnection Connection
        {
            get { return connection; }
        }

        public SQLiteDbConnection(String connectionString)
        {
            var maxNoOfRetries = 5;
            connection = new SQLiteConnection(connectionString);

            // Up to five attempts with no delay between them. Each failure counts down from 5, and
            // the failure that reaches 0 is rethrown. A success sets the counter to 0 to leave the
            // loop.
            while (maxNoOfRetries > 0)
            {
                try
                {
                    connection.Open();
                    maxNoOfRetries = 0;
                }
                catch (Exception)
                {
                    maxNoOfRetries--;
                    if (maxNoOfRetries == 0)
                    {
                        throw;
                    }
                }
            }
        }

        public void Dispose()
        {
            if (connection != null)
            {
                connection.Dispose();
            }
        }
    }

}
