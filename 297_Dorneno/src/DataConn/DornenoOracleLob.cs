/*
 * Reads and writes single large-object values in Oracle through the unmanaged ODP.NET driver.
 * Column types arrive as System.Data.OracleClient OracleType values and are mapped to ODP.NET
 * types where a bind parameter needs one. Each fetch method opens its own connection, runs a
 * caller-supplied SELECT, reads only the second column of the first row, and logs and swallows any
 * exception. Both UpdateOracleLob overloads build a lobvalue parameter and pass it to
 * UpdateOracleLobInternal, which checks for the row, optionally inserts it through DefaultDb, and
 * runs an UPDATE keyed by bind variables.
 */
using System;
using System.Diagnostics;
using System.Data;
using OracleType = System.Data.OracleClient.OracleType;
using Oracle.DataAccess.Client;
using Dorneno.DornenoApp;
using Oracle.DataAccess.Types;

namespace Dorneno.DataConn
{
    public class DornenoOracleLob
    {
        #region fields

        /// <summary>
        /// Runs the existence query and the insert and provides the base connection string; reads
        /// and the UPDATE use their own OracleConnection objects built from it.
        /// </summary>
        private DefaultDb m_dbConnection;
        /// <summary>
        /// Read only for its AppId, on the first connection-string build.
        /// </summary>
        private Dorneno.DornenoApp.App m_App;
        /// <summary>
        /// Applied to every command this instance creates, including the insert passed to
        /// DefaultDb.
        /// </summary>
        private bool m_bUseStatementCache;
        /// <summary>
        /// -1 until first computed, then 1 to request connection validation or 0 not to; the value
        /// is never recomputed.
        /// </summary>
        private int m_iNeedsConnectionValidation = -1;

        #endregion

        public DornenoOracleLob(DefaultDb dbConnection, Dorneno.DornenoApp.App app, bool bUseStatementCache)
        {
            m_dbConnection = dbConnection;
            m_App = app;
            m_bUseStatementCache = bUseStatementCache;
        }

        /// <summary>
        /// Executes a sql statement on an oracle database to select a CLOB column and convert it into a string result.
        /// </summary>
        /// <param name="sSelectStatement">sql statement</param>
        /// <returns>string result; empty string if no results</returns>
        public string FetchOracleString(string sSelectStatement, OracleType otColumnType)
        {
            // Stays empty for no row, a NULL value or a caught exception.
            string sResult = string.Empty;
            try
            {
                using (OracleConnection con = new OracleConnection(this.GetODPNetConnectionString()))
                {
                    con.Open();
                    using (OracleCommand cmd = con.CreateCommand())
                    {
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText = sSelectStatement;
                        cmd.AddToStatementCache = this.m_bUseStatementCache;
                        // With a LOB fetch size of 0 only the locator comes back with the row, and
                        // GetOracleClob reads the content on demand.
                        cmd.InitialLOBFetchSize = 0;
                        // -1 fetches the whole LONG or LONG RAW value with the row.
                        cmd.InitialLONGFetchSize = -1;

                        // Only the first row is read, and only column 1, which keeps the column
                        // order SequentialAccess requires; the SELECT must have at least two
                        // columns.
                        using (OracleDataReader sdr = cmd.ExecuteReader(CommandBehavior.SingleResult | CommandBehavior.SingleRow | CommandBehavior.SequentialAccess))
                        {
                            //Read in LOB in 2nd column
                            sdr.Read();
                            if (sdr.HasRows)
                            {
                                // The caller's type decides the getter: Clob and NClob read a
                                // CLOB, and every other type, including binary ones, is read as an
                                // OracleString. A mismatch with the real column throws and ends in
                                // the empty result.
                                if (otColumnType == OracleType.Clob || otColumnType == OracleType.NClob)
                                {
                                    OracleClob oOracleClob = sdr.GetOracleClob(1);
                                    if (!oOracleClob.IsNull)
                                    {
                                        return oOracleClob.Value;
                                    }
                                }
                                else
                                {
                                    OracleString oOracleString = sdr.GetOracleString(1);
                                    if (!oOracleString.IsNull)
                                    {
                                        return oOracleString.Value;
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // The exception is logged without the statement and swallowed.
                Trace.WriteLine(ex);
            }
            return sResult;
        }

        private string GetODPNetConnectionString()
        {
            // Only the first call inspects the application; afterwards the stored 0 or 1 is used.
            if (m_iNeedsConnectionValidation < 0)
            {
                this.m_iNeedsConnectionValidation = (m_App.AppId.ToUpper() == "ZTC SYNC SERVICE") ? 1 : 0;
            }

            // Appended without a separator, so the base ConnectionString must end with a
            // semicolon; Self Tuning is always turned off.
            string sConnectionString = m_dbConnection.ConnectionString + "Self Tuning=false;" + (this.m_iNeedsConnectionValidation == 1 ? "Validate Connection=true;" : "");

            return sConnectionString;
        }

        /// <summary>
        /// Returns the bytes of the second column of the first row, or null for no row, a NULL
        /// value or any caught exception.
        /// </summary>
        public byte[] FetchOracleBlob(string sSelectStatement)
        {
            try
            {
                using (OracleConnection con = new OracleConnection(this.GetODPNetConnectionString()))
                {
                    con.Open();
                    using (OracleCommand cmd = con.CreateCommand())
                    {
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText = sSelectStatement;
                        cmd.AddToStatementCache = this.m_bUseStatementCache;
                        cmd.InitialLOBFetchSize = 0;
                        cmd.InitialLONGFetchSize = -1;

                        using (OracleDataReader sdr = cmd.ExecuteReader(CommandBehavior.SingleResult | CommandBehavior.SingleRow | CommandBehavior.SequentialAccess))
                        {
                            //Read in LOB in 2nd column
                            sdr.Read();
                            if (sdr.HasRows)
                            {
                                OracleBinary oOracleBinary = sdr.GetOracleBinary(1);
                                if (!oOracleBinary.IsNull)
                                {
                                    return oOracleBinary.Value;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;
        }

        /// <summary>
        /// Writes text into a LOB column; null or empty text is bound as DBNull and clears the
        /// column.
        /// </summary>
        public bool UpdateOracleLob(string sTable, string sKeyField, string sKeyValue, string sBlobData, string sBlobColumnName, string sSelectStatement, string sInsertStatement, OracleType otBlobColumnType)
        {
            object oBlobData;
            if (sBlobData != null && sBlobData.Length > 0)
            {
                oBlobData = sBlobData;
            }
            else
            {
                oBlobData = DBNull.Value;
            }

            // LongVarChar columns are rejected with false before any database work.
            if (otBlobColumnType == OracleType.LongVarChar)
            {
                return false;
            }
            using (OracleParameter opLobParam = new OracleParameter("lobvalue", oBlobData))
            {
                opLobParam.Value = oBlobData;
                // OracleType values are translated to the matching OracleDbType only for Clob and
                // NClob; otherwise the driver infers the type from the string or DBNull value.
                if (otBlobColumnType == OracleType.Clob)
                    opLobParam.OracleDbType = OracleDbType.Clob;
                else if (otBlobColumnType == OracleType.NClob)
                    opLobParam.OracleDbType = OracleDbType.NClob;
                return UpdateOracleLobInternal(sTable, sKeyField, sKeyValue, opLobParam, sBlobColumnName, sSelectStatement, sInsertStatement);
            }
        }

        public bool UpdateOracleLob(string sTable, string sKeyField, string sKeyValue, byte[] btBlobData, string sBlobColumnName, string sSelectStatement, string sInsertStatement)
        {
            // Binds the byte array as given, leaving the driver to infer the parameter type.
            using (OracleParameter opLobParam = new OracleParameter("lobvalue", btBlobData))
            {
                return UpdateOracleLobInternal(sTable, sKeyField, sKeyValue, opLobParam, sBlobColumnName, sSelectStatement, sInsertStatement);
            }
        }

        /// <summary>
        /// Returns false when no row exists and no insert statement is given, or when anything
        /// throws; otherwise true after the UPDATE, regardless of how many rows it changed.
        /// </summary>
        private bool UpdateOracleLobInternal(string sTable, string sKeyField, string sKeyValue, OracleParameter opLobParam, string sBlobColumnName, string sSelectStatement, string sInsertStatement)
        {
            bool bExistsDataRow = false;
            try
            {
                // Drops ", " plus the LOB column from the select list so the existence check reads
                // a small column; "SELECT ID, DATA FROM T WHERE ID = 7" with column DATA becomes
                // "SELECT ID FROM T WHERE ID = 7".
                sSelectStatement = sSelectStatement.Replace(", " + sBlobColumnName, string.Empty);
                bExistsDataRow = m_dbConnection.SqlFirstString(sSelectStatement).Length > 0;
                
                using (OracleConnection oraConnection = new OracleConnection(this.GetODPNetConnectionString()))
                {
                    oraConnection.Open();
                    if (bExistsDataRow == false
                        && sInsertStatement != null)
                    {
                        // The insert goes through DefaultDb with the same statement-cache flag and
                        // must create a row the later WHERE clause matches.
                        m_dbConnection.SqlExec(new SqlCommandParam() { Sql = sInsertStatement, AddStatementToCache = this.m_bUseStatementCache });
                        bExistsDataRow = true;
                    }

                    if (bExistsDataRow == true)
                    {
                        using (OracleCommand oraCommand = oraConnection.CreateCommand())
                        {
                            oraCommand.CommandType = CommandType.Text;
                            oraCommand.Parameters.Add(opLobParam);
                            

                            // Column and table names go into the SQL text and each key value
                            // becomes a numbered bind; keys "ID,USER_KEY" yield "WHERE ID =
                            // :keyvalue0 AND USER_KEY = :keyvalue1".
                            string sUpdateStatement = string.Format("UPDATE {0} SET {1} = :lobvalue WHERE ", sTable, sBlobColumnName);
                            string[] sKeys = sKeyField.Split(',');
                            // Values are matched to keys by position without trimming; too few
                            // values throw an index error inside the loop, which the catch turns
                            // into false.
                            string[] sValues = sKeyValue.Split(',');
                            for (int i = 0; i < sKeys.Length; i++)
                            {
                                if (i > 0)
                                    sUpdateStatement += " AND ";
                                sUpdateStatement += sKeys[i] + " = :keyvalue" + i.ToString();

                                OracleDbType otBindType;
                                // THUMB_TYPE binds as Int32 and USER_KEY as Char; any other name,
                                // including one with surrounding spaces, binds as Varchar2.
                                switch (sKeys[i].ToUpper())
                                {
                                    case "THUMB_TYPE":
                                        otBindType = OracleDbType.Int32;
                                        break;
                                    case "USER_KEY":
                                        otBindType = OracleDbType.Char;
                                        break;
                                    default:
                                        otBindType = OracleDbType.Varchar2;
                                        break;
                                }

                                OracleParameter oracleParam = new OracleParameter("keyvalue" + i.ToString(), otBindType);
                                oracleParam.Direction = ParameterDirection.Input;
                                oracleParam.Value = sValues[i];
                                oraCommand.Parameters.Add(oracleParam);
                            }

                            oraCommand.CommandText = sUpdateStatement;
                            // The cache flag is set after the text is assigned; the row count
                            // returned below is not checked.
                            oraCommand.AddToStatementCache = this.m_bUseStatementCache;

                            oraCommand.ExecuteNonQuery();
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Logs the exception only and falls through to false.
                Trace.WriteLine(ex);
            }
            return false;
        }
    }
}
