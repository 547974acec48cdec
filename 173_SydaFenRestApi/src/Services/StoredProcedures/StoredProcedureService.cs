/*
 * Runs stored procedures on the read-only connection and returns their rows as a DataTable. A name
 * is allowed only when GLOBAL_VAR holds a SESSION_VALUE that converts to true for "EXTSP_" plus
 * the upper-cased name. That answer is cached in a static dictionary shared by all instances.
 * Entries are never removed, so a later change in GLOBAL_VAR is not seen for a name already
 * cached.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Threading.Tasks;
using Dorneno.EvdaBex;
using SydaFen.RestApi.Model;

namespace SydaFen.RestApi.Services.StoredProcedures
{
    public class StoredProcedureService : BaseApiService, IStoredProcedureService
    {
        /// <summary>
        /// Maps the EXTSP_ identifier to whether the procedure is enabled. A false answer is cached
        /// just like a true one.
        /// </summary>
        private static ConcurrentDictionary<string, bool> cdStoredProcedurs = new ConcurrentDictionary<string, bool>();

        private bool IsValidStoredProcedure(string spName)
        {
            if (string.IsNullOrEmpty(spName))
                return false;

            // Example: "getOrders" becomes "EXTSP_GETORDERS", so the check ignores the case of
            // spName.
            var sSpIdentifier = "EXTSP_" + spName.ToUpper();
            var bValidAndEnabledSpFound = false;

            try
            {
                // Two concurrent misses can both query the database. TryAdd keeps whichever result
                // arrives first.
                if (!cdStoredProcedurs.TryGetValue(sSpIdentifier, out bValidAndEnabledSpFound))
                {
                    var sSelectSP = "SELECT SESSION_VALUE FROM GLOBAL_VAR WHERE SESSION_VARIABLE = " + App.DataConn.SqlEncode(sSpIdentifier);
                    bValidAndEnabledSpFound = DornenoGlobal.ConvertNullToBool(App.DataConn.SqlFirstString(sSelectSP));
                    cdStoredProcedurs.TryAdd(sSpIdentifier, bValidAndEnabledSpFound);
                }
            }
            catch (Exception exc)
            {
                // A failed lookup is only traced and returns false. Nothing is cached, so the next
                // call queries again.
                Trace.WriteLine(exc);
            }

            return bValidAndEnabledSpFound;
        }

        public async Task<object> ExecuteSP(string spName, List<StoredProcedureParam> spParams)
        {
            try
            {
                Trace.WriteLine($"Executing {spName}");
                if (!IsValidStoredProcedure(spName))
                {
                    throw new FormatException($"Invalid/disabled stored procedure {spName}");
                }

                using (var sqlConnection = new SqlConnection(App.ReadOnlyDataConn.ConnectionString))
                using (var cmd = new SqlCommand(spName, sqlConnection))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    // CommandTimeout is in seconds.
                    cmd.CommandTimeout = 600; // 10 minutes

                    // A null spParams throws here; the catch block traces the exception and
                    // rethrows it.
                    foreach (var param in spParams)
                    {
                        var sqlParam = new SqlParameter
                        {
                            ParameterName = param.ParameterName,
                            Value = param.Value ?? DBNull.Value,
                            SqlDbType = param.DataType
                        };
                        cmd.Parameters.Add(sqlParam);
                    }

                    sqlConnection.Open();
                    // With CloseConnection, disposing the reader closes the connection; the outer
                    // using then disposes it as well.
                    using (var reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        var dataTable = new DataTable();
                        dataTable.Load(reader);
                        // The method has no await, so all of this work runs synchronously on the
                        // caller's thread before the task completes.
                        return dataTable;
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
                // The bare throw keeps the original stack trace, and the FormatException for an
                // invalid name reaches the caller the same way.
                throw;
            }            
        }
    }
}
