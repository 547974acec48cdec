/*
 * Reads and writes single large-object values in Oracle through ODP.NET managed driver connections
 * opened per call. Each fetch method runs a caller-supplied SELECT, reads only the first row and
 * returns the value of its second column as a string or byte array, logging any exception and
 * returning a default. Both UpdateOracleLob overloads wrap the new value in a bind parameter named
 * lobvalue and hand it to UpdateOracleLobInternal, which checks for the row through DefaultDb,
 * optionally inserts it, and then runs a keyed UPDATE. Every connection string comes from
 * GetODPNetConnectionString, which caches a per-instance decision on connection validation.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Data;
using Oracle.ManagedDataAccess.Client;
using Oracle.ManagedDataAccess.Types;

namespace Dorneno.DataConn
{
    public class DornenoOracleDALob
    {
        #region fields

        /// <summary>
        /// Supplies the base connection string and runs the existence query and the insert
        /// statement; the LOB reads and the UPDATE go through separate OracleConnection objects
        /// built from its ConnectionString.
        /// </summary>
        private DefaultDb m_dbConnection;
        /// <summary>
        /// Only its AppId is read, once, to decide on connection validation.
        /// </summary>
        private Dorneno.DornenoApp.App m_App;
        /// <summary>
        /// Copied onto every OracleCommand's AddToStatementCache, so this one flag governs
        /// statement caching for all calls made through this instance.
        /// </summary>
        private bool m_bUseStatementCache;
        /// <summary>
        /// Tri-state cache: -1 means not yet computed, 1 adds Validate Connection=true; to the
        /// connection string, and 0 leaves it out. It is set on the first GetODPNetConnectionString
        /// call and never changed afterwards.
        /// </summary>
        private int m_iNeedsConnectionValidation = -1;

        #endregion

        /// <summary>
        /// Stores the collaborators only; no connection is opened until a fetch or update runs.
        /// </summary>
        public DornenoOracleDALob(DefaultDb dbConnection, Dorneno.DornenoApp.App app, bool bUseStatementCache)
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
        public string FetchOracleString(string sSelectStatement, OracleDbType otColumnType)
        {
            // Returned only when there is no row, the selected value is NULL, or an exception was
            // caught; non-null values return directly from inside the reader.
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
                        // A LOB fetch size of 0 means the row carries only the LOB locator, and
                        // the CLOB or BLOB content is read when GetOracleClob or GetOracleBinary
                        // accesses the column.
                        cmd.InitialLOBFetchSize = 0;
                        // -1 fetches the whole LONG or LONG RAW value with the row.
                        cmd.InitialLONGFetchSize = -1;

                        // SingleRow limits the result to the first row, and SequentialAccess
                        // requires columns to be read in ascending order, which holds because only
                        // column 1 is read. The statement must select at least two columns; column
                        // 0 is ignored.
                        using (OracleDataReader sdr = cmd.ExecuteReader(CommandBehavior.SingleResult | CommandBehavior.SingleRow | CommandBehavior.SequentialAccess))
                        {
                            //Read in LOB in 2nd column
                            sdr.Read();
                            // HasRows is false when the query matched nothing, so the method falls
                            // through to the empty result.
                            if (sdr.HasRows)
                            {
                                // The column type comes from the caller, not from the reader, so
                                // it must match the selected column or the typed getter throws and
                                // the catch returns an empty string.
                                switch (otColumnType)
                                {
                                    case OracleDbType.Clob:
                                    case OracleDbType.NClob:
                                        OracleClob oOracleClob = sdr.GetOracleClob(1);
                                        if (!oOracleClob.IsNull)
                                        {
                                            return oOracleClob.Value;
                                        }
                                        break;
                                    case OracleDbType.LongRaw:
                                    case OracleDbType.Blob:
                                        OracleBinary oOracleBinary = sdr.GetOracleBinary(1);
                                        if (!oOracleBinary.IsNull)
                                        {
                                            // Binary columns are decoded as UTF-16 little-endian
                                            // text and every NUL character is stripped; for
                                            // example the bytes 41 00 42 00 00 00 decode to "AB"
                                            // followed by a NUL, leaving "AB".
                                            return Encoding.Unicode.GetString(oOracleBinary.Value).Replace("\0", "");
                                        }
                                        break;
                                    default:
                                        // Every other type, such as Varchar2 or Long, is read as
                                        // an OracleString.
                                        OracleString oOracleString = sdr.GetOracleString(1);
                                        if (!oOracleString.IsNull)
                                        {
                                            return oOracleString.Value;
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged together with the failing statement and swallowed, so
                // callers see the same empty string as for a missing row.
                Trace.WriteLine(ex.Message + " \r\n" + sSelectStatement, "ERROR");
            }
            return sResult;
        }

        private string GetODPNetConnectionString()
        {
            // Computed once per instance; later calls reuse the cached 0 or 1.
            if (m_iNeedsConnectionValidation < 0)
            {
                // ToUpper makes the AppId comparison case-insensitive; any other AppId turns
                // validation off.
                this.m_iNeedsConnectionValidation = (m_App.AppId.ToUpper() == "ZTC SYNC SERVICE") ? 1 : 0;
            }

            // The extra keys are appended directly, so the base ConnectionString must end with a
            // semicolon for them to parse as separate attributes. Self Tuning is always disabled.
            string sConnectionString = m_dbConnection.ConnectionString + "Self Tuning=false;" + (this.m_iNeedsConnectionValidation == 1 ? "Validate Connection=true;": "");

            return sConnectionString;
        }

        /// <summary>
        /// Runs the SELECT under the same first-row, second-column rules as FetchOracleString and
        /// returns the raw bytes; null means no row, a NULL value or a caught exception, and
        /// callers cannot tell these apart.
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
                Trace.WriteLine(ex.Message + " \r\n" + sSelectStatement, "ERROR");
            }
            return null;
        }

        /// <summary>
        /// Writes text into a LOB column. A null or empty sBlobData is bound as DBNull, so the
        /// column is set to NULL rather than to an empty value.
        /// </summary>
        public bool UpdateOracleLob(string sTable, string sKeyField, string sKeyValue, string sBlobData, string sBlobColumnName, string sSelectStatement, string sInsertStatement, OracleDbType otBlobColumnType)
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

            // Long columns are refused before any database access, and the caller gets the same
            // false as for a failed update.
            if (otBlobColumnType == OracleDbType.Long)
            {
                return false;
            }
            using (OracleParameter opLobParam = new OracleParameter("lobvalue", oBlobData))
            {
                opLobParam.Value = oBlobData;
                // Only Clob and NClob set the parameter type explicitly; for other types the
                // driver infers it from the value, a string or DBNull.
                if (otBlobColumnType == OracleDbType.Clob || otBlobColumnType == OracleDbType.NClob)
                    opLobParam.OracleDbType = otBlobColumnType;
                // The using block disposes the parameter only after the internal method has run
                // the UPDATE.
                return UpdateOracleLobInternal(sTable, sKeyField, sKeyValue, opLobParam, sBlobColumnName, sSelectStatement, sInsertStatement);
            }
        }

        /// <summary>
        /// Writes raw bytes into a LOB column; the parameter type is inferred from the byte array.
        /// </summary>
        public bool UpdateOracleLob(string sTable, string sKeyField, string sKeyValue, byte[] btBlobData, string sBlobColumnName, string sSelectStatement, string sInsertStatement)
        {
            using (OracleParameter opLobParam = new OracleParameter("lobvalue", btBlobData))
            {
                return UpdateOracleLobInternal(sTable, sKeyField, sKeyValue, opLobParam, sBlobColumnName, sSelectStatement, sInsertStatement);
            }
        }

        /// <summary>
        /// Returns true once the UPDATE has run, even if it matched no rows; returns false if no
        /// row exists and sInsertStatement is null, or if any step throws.
        /// </summary>
        private bool UpdateOracleLobInternal(string sTable, string sKeyField, string sKeyValue, OracleParameter opLobParam, string sBlobColumnName, string sSelectStatement, string sInsertStatement)
        {
            bool bExistsDataRow = false;
            try
            {
                // Removes the LOB column from the existence query so SqlFirstString reads a key
                // column instead of the LOB; with column DATA, "SELECT ID, DATA FROM T WHERE ID =
                // 7" becomes "SELECT ID FROM T WHERE ID = 7". The match needs exactly a comma and
                // one space before the column name.
                sSelectStatement = sSelectStatement.Replace(", " + sBlobColumnName, string.Empty);
                // Any non-empty first value counts as an existing row.
                bExistsDataRow = m_dbConnection.SqlFirstString(sSelectStatement).Length > 0;

                using (OracleConnection oraConnection = new OracleConnection(this.GetODPNetConnectionString()))
                {
                    oraConnection.Open();
                    // The insert runs through DefaultDb on its own connection before the UPDATE,
                    // so it must create the row with the given key values for the UPDATE to find
                    // it.
                    if (bExistsDataRow == false
                        && sInsertStatement != null)
                    {
                        m_dbConnection.SqlExec(sInsertStatement);
                        bExistsDataRow = true;
                    }

                    if (bExistsDataRow == true)
                    {
                        using (OracleCommand oraCommand = oraConnection.CreateCommand())
                        {
                            oraCommand.CommandType = CommandType.Text;
                            oraCommand.Parameters.Add(opLobParam);
                            oraCommand.AddToStatementCache = this.m_bUseStatementCache;

                            // Table and column names are put into the text while values are bound;
                            // sTable T, column DATA, sKeyField "ID,THUMB_TYPE" and sKeyValue "7,2"
                            // give "UPDATE T SET DATA = :lobvalue WHERE ID = :keyvalue0 AND
                            // THUMB_TYPE = :keyvalue1".
                            string sUpdateStatement = string.Format("UPDATE {0} SET {1} = :lobvalue WHERE ", sTable, sBlobColumnName);
                            // Keys and values pair up by position and are not trimmed; a value
                            // list shorter than the key list throws inside the loop, and the catch
                            // turns that into false.
                            string[] sKeys = sKeyField.Split(',');
                            string[] sValues = sKeyValue.Split(',');
                            for (int i = 0; i < sKeys.Length; i++)
                            {
                                if (i > 0)
                                    sUpdateStatement += " AND ";
                                sUpdateStatement += sKeys[i] + " = :keyvalue" + i.ToString();

                                OracleDbType otBindType;
                                // The bind type is chosen from the key column name; a name with a
                                // leading space left by the split, such as " THUMB_TYPE", falls to
                                // Varchar2.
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
                            // The affected row count is not checked.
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
                // Logs the whole exception, without the statement.
                Trace.WriteLine(ex);
            }
            return false;
        }
    }
}
