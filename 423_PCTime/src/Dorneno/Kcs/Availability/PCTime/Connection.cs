using System;
using System.Data;
using System.Data.Odbc;
using System.Globalization;
using log4net;

namespace Dorneno.Kcs.Availability.PCTime
{
    /// <summary>
    /// Connection Class.
    /// </summary>
    public class Connection
    {
        /// <summary>
        /// Static, but reassigned by every constructor; each call returns the same logger for this
        /// type.
        /// </summary>
        private static ILog _logger;
        private string connectionString;
        private OdbcConnection _dataConnection;

        /// <summary>
        /// To Synchronize Lock operation.
        /// </summary>
        private static object syncRoot = new object();

        /// <summary>
        /// Initializes a new instance of the <see cref="Connection" /> class.
        /// </summary>
        /// <param name="connectionString"> Connection String.</param>
        public Connection(string connectionString)
        {
            this.connectionString = connectionString;
            _logger = LogManager.GetLogger(typeof(Connection));
        }

        /// <summary>
        /// Gets Connection State.
        /// </summary>
        public ConnectionState ConnectionState
        {
            get
            {
                if (_dataConnection != null)
                {
                    return _dataConnection.State;
                }

                return ConnectionState.Closed;
            }
        }

        /// <summary>
        /// Function to Initiate Connection.
        /// </summary>
        /// <returns>Returns boolean if Query Executed or Not.</returns>
        public bool InitConnection()
        {
            bool retVal = true;
            _logger.Debug("Initializing connection");

            // A connection is reopened only when it is missing or Closed. Any other state counts
            // as usable and returns true without reopening.
            if (_dataConnection == null || _dataConnection.State == ConnectionState.Closed)
            {
                _logger.Debug("Connection not opened, opening connection...");
                _dataConnection = new OdbcConnection(connectionString);

                try
                {
                    _dataConnection.Open();
                    _logger.Debug("Connection opened");
                }
                catch (Exception e)
                {
                    // Open failures are logged only at debug level and reported only through the
                    // return value.
                    _logger.Debug(e.Message);
                    retVal = false;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Function to Close Connection.
        /// </summary>
        public void CloseConnection()
        {
            _logger.Debug("Closing connection");
            if (_dataConnection != null && _dataConnection.State == ConnectionState.Open)
            {
                _dataConnection.Close();
            }
        }

        /// <summary>
        /// Function to Execute Query String.
        /// </summary>
        /// <param name="query"> query String. </param>
        /// <returns> DataTable for Executed Query. </returns>
        public DataTable ExecuteQuery(string query)
        {
            using (DataSet dataSet = new DataSet())
            {
                dataSet.Locale = CultureInfo.InvariantCulture;
                // syncRoot is static, so queries from all Connection instances run one at a time.
                // Each query opens and then closes the connection.
                lock (syncRoot)
                {
                    InitConnection();
                    _logger.Debug("Executing SQL: " + query);
                    using (OdbcDataAdapter da = new OdbcDataAdapter(query, _dataConnection))
                    {
                        da.Fill(dataSet, "DATA");
                        CloseConnection();
                    }
                }

                // Fill creates the table named "DATA", and only the first table is returned. Null
                // is returned only if no table was created.
                return (dataSet.Tables.Count > 0) ? dataSet.Tables[0] : null;
            }
        }

        /// <summary>
        /// Function to Execute Query Odbc Command.
        /// </summary>
        /// <param name="query"> query Odbc Command. </param>
        /// <returns> DataTable for Executed Query. </returns>
        public DataTable ExecuteQuery(OdbcCommand query)
        {
            using (DataSet dataSet = new DataSet())
            {
                dataSet.Locale = CultureInfo.InvariantCulture;
                lock (syncRoot)
                {
                    // A null command fills nothing, so the method returns null.
                    if (query != null)
                    {
                        InitConnection();
                        // The caller's command is attached to this object's connection and keeps
                        // that reference afterwards.
                        query.Connection = _dataConnection;
                        using (OdbcDataAdapter da = new OdbcDataAdapter(query))
                        {
                            da.Fill(dataSet, "DATA");
                            CloseConnection();
                        }
                    }
                }

                return (dataSet.Tables.Count > 0) ? dataSet.Tables[0] : null;
            }
        }

        /// <summary>
        /// Function to Convert Object to Sting.
        /// </summary>
        /// <param name="value"> Value which needs to be Converted. </param>
        /// <returns> Returns Converted Object to String. </returns>
        public static string ConvertNull(object value)
        {
            // Both null and DBNull give an empty string. Any other value is converted to text and
            // trimmed.
            if (value == null)
            {
                return string.Empty;
            }

            if (value != DBNull.Value)
            {
                return value.ToString().Trim();
            }

            return string.Empty;
        }

        /// <summary>
        /// Function to Dispose Connection.
        /// </summary>
        public void Dispose()
        {
            if (_dataConnection != null)
            {
                _dataConnection.Dispose();
            }

            GC.SuppressFinalize(this);
        }
    }
}
