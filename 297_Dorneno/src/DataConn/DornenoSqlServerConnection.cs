/*
 * Implements the SQL Server version of the application's database connection interface: it keeps a
 * connection string, creates SqlConnection objects on demand and runs queries and updates through
 * ADO.NET data adapters. InitDb must run first, because the query methods read the connection
 * string and the DefaultDb object for the timeout, the schema action and helper queries such as
 * SqlExec and SqlFirstNum. Besides data access, it builds SQL Server dialect pieces: quoting,
 * concatenation, SUBSTRING, date literals, bit masks, ISNULL, CONTAINSTABLE full-text queries and
 * table hints inserted into existing statements. Each connection it creates reports its info
 * messages into one collection per instance, read through ServerMessages and reset whenever
 * another connection is created.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Db = Dorneno.DornenoApp.Db;
using System.Collections.Specialized;
using System.Text;



namespace Dorneno.DataConn
{
  /// <summary>
  /// Holds no open connection between calls. Most methods create and dispose their own
  /// SqlConnection. The Connection property hands a new, unopened connection to the caller, who
  /// then owns it.
  /// </summary>
  public class DornenoSqlServerConnection : IDornenoDatabaseConnection
    {
        /// <summary>
        /// Set by InitDb, possibly rewritten by the environment variable merge. Every call to
        /// CreateDatabaseConnection reads it.
        /// </summary>
        private string m_sConnectionString;
        /// <summary>
        /// Null until InitDb runs. The configuration properties near the end of the class check for
        /// null and fall back to defaults.
        /// </summary>
        private App m_App;
        /// <summary>
        /// Cached server version. It is filled whenever a newly created connection is already open,
        /// and otherwise lazily by the ServerVersion property.
        /// </summary>
        private string m_sServerVersion;

        /// <summary>
        /// Supplies CommandTimeout, MissingSchemaAction, SqlExec, SqlFirstNum, SqlQuery, SqlEncode
        /// and FormatParam. Methods that use it throw NullReferenceException if InitDb has not set
        /// it.
        /// </summary>
        private DefaultDb m_dbGlobal = null;

        /// <summary>
        /// Null until the first info message arrives. InitializeServerMessages clears it each time
        /// a connection is created.
        /// </summary>
        private NameValueCollection m_oServerMessages = null;

        /// <summary>
        /// Does no setup. The object is usable only after InitDb.
        /// </summary>
        public DornenoSqlServerConnection()
        {
        }

        /// <summary>
        /// Stores the collaborators and the connection string before merging, because the merge
        /// works on m_sConnectionString.
        /// </summary>
        public void InitDb(App app, DefaultDb dbGlobal, string sConnectionstring)
        {
            m_App = app;
            m_dbGlobal = dbGlobal;

            m_sConnectionString = sConnectionstring;
            // Keywords found in the environment variable override matching keywords of the given
            // string, and new keywords are added.
            UpdateConnectionStringFromEnvironmentVariable("DORRITIA_SQLCONNPARAMS");
        }

        /// <summary>
        /// Always reports the type "SQLSERVER". The port stays empty because only server, database,
        /// user and password are passed on for parsing.
        /// </summary>
        public void TranslateAdminConnect(string sConnectstringFromAdminIni, out string sDbType, out string sServer,
                              out string sDatabase, out string sUser, out string sPassword, out string sPort)
        {
            // Terminates the last key=value pair with the same separator as the others before it
            // is parsed.
            if (!sConnectstringFromAdminIni.EndsWith(";"))
            {
                sConnectstringFromAdminIni += ";";
            }

            sConnectstringFromAdminIni.ToUpper();
            // Every out parameter must be assigned before the method returns, and the ref
            // arguments below must be definitely assigned before they are passed, hence the empty
            // defaults.
            sDbType = "";
            sServer = "";
            sDatabase = "";
            sUser = "";
            sPassword = "";
            sPort = "";
            sDbType = "SQLSERVER";
            // Fills only server, database, user and password from the string.
            DefaultDb.TranslateSqlServerConnectionString(sConnectstringFromAdminIni, ref sServer, ref sDatabase, ref sUser, ref sPassword);
        }

        /// <summary>
        /// Change the connection string based on the settings in environment variables
        /// </summary>
        /// <param name="sEnvironmentVariableName">Name of envorinment variable containing the settings</param>
        /// <remarks>Parameters in the environment variable string are merged into the connection string:
        /// existing parameters are replaced and new ones added.</remarks>
        private void UpdateConnectionStringFromEnvironmentVariable(string sEnvironmentVariableName)
        {
            // Reads the parameter string, expected as semicolon-separated key=value pairs.
            string sConnInfo = DornenoGlobal.GetEnvironmentVariable(sEnvironmentVariableName);

            // A missing or empty variable leaves the connection string exactly as given.
            if (!string.IsNullOrEmpty(sConnInfo))
            {
                m_sConnectionString = MergeConnectionString(m_sConnectionString, sConnInfo);
                // The flag is static, so this trace line appears once per process, however many
                // instances merge parameters.
                if (!m_bConnectionStringLogged)
                {
                    m_bConnectionStringLogged = true;
                    System.Diagnostics.Trace.WriteLine(string.Format("MergeConnectionString used {0}, updated connection string.", sEnvironmentVariableName));
                }
            }
        }

        /// <summary>
        /// Combine two connection strings into one 
        /// </summary>
        /// <param name="sConnectionString">Original connection string</param>
        /// <param name="sAdditionalParameters">Parameters to be added or updated</param>
        /// <returns>Updated connection string</returns>
        public static string MergeConnectionString(string sConnectionString, string sAdditionalParameters)
        {
            try
            {
                // Parsing the original string here means a malformed string throws at once. The
                // catch below then returns the original unchanged.
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(sConnectionString);

                // Splits on ';' only, so a value cannot itself contain ';'. Segments without '='
                // or beginning with '=' are skipped because iPos must be above zero. Example:
                // "Connect Timeout=60;;Pooling=false" yields two pairs, and the empty middle
                // segment is ignored.
                foreach (string sPair in sAdditionalParameters.Split(new Char[] { ';' }))
                {
                    // Splits at the first '=', so "Password=a=b" gives the name "Password" and the
                    // value "a=b".
                    int iPos = sPair.IndexOf('=');
                    if (iPos > 0)
                    {
                        string sName = sPair.Substring(0, iPos).Trim();
                        string sValue = sPair.Substring(iPos + 1).Trim();
                        // The builder indexer replaces an existing keyword or adds a new one. An
                        // unsupported keyword throws ArgumentException, which abandons the whole
                        // merge, and the unmerged string is returned.
                        builder[sName] = sValue;
                    }
                }

                // Ensure connection string ends with ';'
                return builder.ConnectionString + ";";
            }
            catch (Exception e)
            {
                // The error is traced and not rethrown, so the caller only sees that the string is
                // unchanged.
                System.Diagnostics.Trace.Write(e);
            }
            // Reached only after an exception; the successful path returns inside the try block.
            return sConnectionString;
        }

        /// <summary>
        /// The connection is created unopened. DataAdapter.Fill opens a closed connection itself
        /// and closes it again afterwards. ParseParams may rewrite sSql through the ref parameter
        /// and returns a command bound to conn.
        /// </summary>
        public void SqlQuery(string sSql, DataSet dsResult, string sTableName, int iStartRecord, int iMaxRecords)
        {
            using (SqlConnection conn = CreateDatabaseConnection(false))
            {
                using (SqlCommand cmd = (SqlCommand)DornenoParseSql.ParseParams(this, conn, ref sSql))
                {
                    using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    {
                        // Applies the shared timeout only to this text-based query path.
                        da.SelectCommand.CommandTimeout = m_dbGlobal.CommandTimeout;
                        // Copies the schema action so missing columns and keys are handled as
                        // DefaultDb specifies.
                        if (da.MissingSchemaAction != m_dbGlobal.MissingSchemaAction)
                        {
                            da.MissingSchemaAction = m_dbGlobal.MissingSchemaAction;
                        }

                        // Skips iStartRecord rows and adds at most iMaxRecords rows into the table
                        // named sTableName. A maximum of 0 loads all remaining rows.
                        da.Fill(dsResult, iStartRecord, iMaxRecords, sTableName);
                    }
                }
            }
        }

        /// <summary>
        /// The parameterless overload always opens the connection.
        /// </summary>
        private SqlConnection CreateDatabaseConnection()
        {
            return CreateDatabaseConnection(true);
        }

        /// <summary>
        /// Returns null instead of throwing when the connection string is invalid or Open fails.
        /// The error is only traced, so callers must allow for a null result.
        /// </summary>
        private SqlConnection CreateDatabaseConnection(bool bOpen)
        {
            try
            {
                SqlConnection conn = new SqlConnection(m_sConnectionString);
                if (bOpen)
                {
                    conn.Open();
                }

                // ServerVersion can only be read from an open connection, so unopened connections
                // leave the cache as it is.
                if (conn.State == ConnectionState.Open)
                {
                    m_sServerVersion = conn.ServerVersion;
                }

                // Also discards messages collected from previously created connections, so
                // ServerMessages reflects activity since the latest creation.
                InitializeServerMessages(conn);
                return conn;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }
            return null;
        }

        /// <summary>
        /// Doubles single quotes. Example: O'Neil becomes O''Neil, and with delimiters 'O''Neil'. A
        /// null input stays null without delimiters and becomes '' with them.
        /// </summary>
        public string SqlEncode(string sData, bool bAddDelimiters)
        {
            if (sData != null)
            {
                sData = sData.Replace("'", "''");
            }
            if (bAddDelimiters)
            {
                sData = "'" + sData + "'";
            }
            return sData;
        }

        /// <summary>
        /// Escapes '[' so LIKE treats it as a literal character. Example: a[b becomes a[[]b. '%'
        /// and '_' pass through unchanged.
        /// </summary>
        public string EncodeLikeCondition(string sCondition)
        {
            return sCondition.Replace("[", "[[]");
        }

        /// <summary>
        /// SQL Server concatenates strings with '+'.
        /// </summary>
        public string SqlConcat
        {
            get
            {
                return "+";
            }
        }

        /// <summary>
        /// SQL Server SUBSTRING counts from 1. Example: ("NAME", 1, 3, "X") gives
        /// "SUBSTRING(NAME,1,3) AS X". A null or empty alias drops the AS part.
        /// </summary>
        public string SqlSubstr(string sInputText, int iStartIndex, int iLength, string sColumnAlias)
        {
            string sCond = "SUBSTRING(" + sInputText + "," + iStartIndex.ToString() + "," + iLength.ToString() + ")";
            if ((sColumnAlias != null) && (sColumnAlias.Length > 0))
            {
                sCond += " AS " + sColumnAlias;
            }
            return sCond;
        }

        public string DateToSql(DateTime date, bool bUseTime)
        {
            string sDateTimeString = string.Empty;

            // SQL Server has MinValue 1-jan-1753
            // Values c.q. e.g. ITEM.ITEM_DATE_FROM should be set to NULL, but 
            // Hippo sometimes inserts an invalid date.
            // Convert it to NULL now.

            // SQL statements should be set to contain min-max date for a year: 
            // ITEM.ITEM_CREATED > '01012009000000' AND ITEM.ITEM_CREATED <= '31122009235959' 

            if (date == DateTime.MinValue)
            {
                // Unquoted NULL, so the result can be placed directly into a VALUES list or SET
                // clause.
                sDateTimeString = "NULL";
            }
            else
            {

                DateTime dt = date;
                // Any date below the SQL Server datetime minimum, other than DateTime.MinValue
                // handled above, is traced as a warning and also becomes NULL.
                if (dt < SqlDateTime.MinValue.Value)
                {
                    System.Diagnostics.Trace.WriteLine(string.Format("Date {0} cannot be stored in SQL Server", date), "WARNING");
                    sDateTimeString = "NULL";
                }
                else
                {
                    // Style 120 reads the text as yyyy-mm-dd hh:mi:ss. bUseTime is passed through
                    // to decide whether IsoDateTime includes the time part.
                    sDateTimeString = "CONVERT(datetime, '" + DornenoDate.IsoDateTime(date, bUseTime) + "', 120)";
                }
            }
            return sDateTimeString;
        }

        /// <summary>
        /// Writes text into one column of the first row returned by sSelectStatement.
        /// SqlCommandBuilder derives the UPDATE from that select, so the select must include a
        /// primary key or unique column for da.Update to work.
        /// </summary>
        public void UpdateBlobColumn(string sTable, string sKeyField, string sKeyValue, string sBlobData, string sBlobColumnName, string sCond, Encoding encoding, string sSelectStatement, string sInsertStatement)
        {
            try
            {
                using (SqlConnection conn = CreateDatabaseConnection(false))
                {
                    DataSet dsLOB = new DataSet();
                    using (SqlDataAdapter da = new SqlDataAdapter())
                    {
                        using (SqlCommandBuilder cb = new SqlCommandBuilder(da))
                        {

                            // The connection stays unopened; Fill opens and closes it itself.
                            da.SelectCommand = new SqlCommand(sSelectStatement, conn);
                            da.Fill(dsLOB);
                            // With no row and no extra condition, a row is created first through
                            // sInsertStatement and then read again. A null insert statement makes
                            // the method return without writing. With a non-empty sCond and no
                            // row, nothing is modified.
                            if ((dsLOB.Tables[0].Rows.Count == 0) && (sCond.Length == 0))
                            {
                                if (sInsertStatement == null)
                                {
                                    return;
                                }
                                // Runs through DefaultDb on its own connection, so the insert is
                                // committed before the second Fill reads it.
                                m_dbGlobal.SqlExec(sInsertStatement);
                                // The second Fill adds the inserted row to the same DataTable, so
                                // Rows[0] exists afterwards.
                                da.Fill(dsLOB);
                            }
                            // The column type decides below whether the text is stored as a string
                            // or as encoded bytes.
                            Type t = dsLOB.Tables[0].Columns[sBlobColumnName].DataType;
                            if (dsLOB.Tables[0].Rows.Count > 0)
                            {
                                // A null or empty text clears the column to DBNull instead of
                                // writing an empty value.
                                if (string.IsNullOrEmpty(sBlobData))
                                    dsLOB.Tables[0].Rows[0][sBlobColumnName] = System.DBNull.Value;
                                else if (!t.Equals(sBlobColumnName.GetType()))
                                {
                                    // A column whose type is not string gets the text converted
                                    // with the given encoding, for example into a binary column.
                                    // Here sBlobColumnName.GetType() is simply typeof(string).
                                    byte[] btData = encoding.GetBytes(sBlobData);
                                    dsLOB.Tables[0].Rows[0][sBlobColumnName] = btData;
                                }
                                else
                                {
                                    // A string-typed column receives the text unchanged, so no
                                    // encoding applies.
                                    dsLOB.Tables[0].Rows[0][sBlobColumnName] = sBlobData;
                                }
                            }
                            // Sends only the rows that were modified. If no row was found, no
                            // UPDATE statement runs.
                            da.Update(dsLOB);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are traced and not rethrown, so a failed write is silent for the caller.
                System.Diagnostics.Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Same select, insert-if-missing and update sequence as the text overload, but the byte
        /// array is stored as given, whatever the column type.
        /// </summary>
        public void UpdateBlobColumn(string sTable, string sKeyField, string sKeyValue, byte[] btBlobData, string sBlobColumnName, string sCond, string sSelectStatement, string sInsertStatement)
        {
            try
            {
                using (SqlConnection conn = CreateDatabaseConnection(false))
                {
                    DataSet dsLOB = new DataSet();
                    using (SqlDataAdapter da = new SqlDataAdapter())
                    {
                        using (SqlCommandBuilder cb = new SqlCommandBuilder(da))
                        {

                            da.SelectCommand = new SqlCommand(sSelectStatement, conn);
                            da.Fill(dsLOB);
                            if ((dsLOB.Tables[0].Rows.Count == 0) && (sCond.Length == 0))
                            {
                                if (sInsertStatement == null)
                                {
                                    return;
                                }
                                m_dbGlobal.SqlExec(sInsertStatement);
                                da.Fill(dsLOB);
                            }
                            Type t = dsLOB.Tables[0].Columns[sBlobColumnName].DataType;
                            if (dsLOB.Tables[0].Rows.Count > 0)
                            {
                                // Only the first row receives the data, even if the select returns
                                // several.
                                dsLOB.Tables[0].Rows[0][sBlobColumnName] = btBlobData;
                            }
                            da.Update(dsLOB);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Builds one parameterized INSERT covering every column of the table and lets the adapter
        /// run it for each row in Added state. Only InsertCommand is set, so the input is meant to
        /// hold new rows only.
        /// </summary>
        public void UpdateDataSet(DataSet dsUpdate, string sTable)
        {
            using (SqlConnection conn = CreateDatabaseConnection(false))
            {
                // Create strings for column names and value placeholders
                string sColumns = string.Empty;
                string sParameters = string.Empty;
                using (SqlDataAdapter da = new SqlDataAdapter())
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cmd.Connection = conn;
                        // Each column adds one parameter and one entry to both the column list and
                        // the value list, in the same order.
                        foreach (DataColumn column in dsUpdate.Tables[sTable].Columns)
                        {
                            // Determine the type of the column
                            SqlDbType sqlType = SqlDbType.VarChar;
                            // Maps the .NET type name to a parameter type. Example: Int16 maps to
                            // Int. Types that are not listed, such as Boolean or Double, keep
                            // VarChar and are reported on the console.
                            switch (column.DataType.ToString())
                            {
                                case "System.String":
                                    sqlType = SqlDbType.VarChar;
                                    break;
                                case "System.Date":
                                case "System.DateTime":
                                    sqlType = SqlDbType.DateTime;
                                    break;
                                case "System.Int64":
                                    sqlType = SqlDbType.BigInt;
                                    break;
                                case "System.Int32":
                                case "System.Int16":
                                    sqlType = SqlDbType.Int;
                                    break;
                                case "System.Decimal":
                                    sqlType = SqlDbType.Decimal;
                                    break;

                                //Handle all types:
                                default:
                                    Console.WriteLine("Unknown datatype " + column.DataType.ToString());
                                    break;
                            }
                            // Add a new parameter to the command
                            cmd.Parameters.Add("@" + column.ColumnName, sqlType, 255, column.ColumnName);
                            // Add to the strings
                            if (sColumns.Length > 0)
                            {
                                // Separators go before every entry after the first. Example:
                                // columns A and B in table T give "INSERT INTO T(A, B) VALUES (@A,
                                // @B)".
                                sColumns += ", ";
                                sParameters += ", ";
                            }
                            sColumns += column.ColumnName;
                            sParameters += "@" + column.ColumnName;
                        }
                        // Table and column names are placed unquoted, so they must be valid bare
                        // identifiers.
                        cmd.CommandText = "INSERT INTO " + sTable + "(" + sColumns + ") VALUES (" + sParameters + ")";

                        da.InsertCommand = cmd;
                        // Update opens and closes the unopened connection itself and runs the
                        // INSERT once per added row.
                        da.Update(dsUpdate, sTable);
                    }
                }
            }
        }

        /// <summary>
        /// Inserts a WITH(...) table hint after the table reference that matches sTableAlias.
        /// Example: "SELECT * FROM ITEM WHERE X=1" with hint "ITEM_IDX_DATE" and an empty alias
        /// derives the alias "ITEM", matches " FROM ITEM WHERE " and inserts "
        /// WITH(INDEX(ITEM_IDX_DATE), NOLOCK)" before " WHERE". Statements that start with DELETE
        /// FROM are returned unchanged.
        /// </summary>
        public string AddIndexHint(string sSql, string sIndexHint, string sTableAlias)
        {
            // All searches run on an uppercase copy, and the positions found are applied to the
            // original text, which assumes both have the same length.
            string sUpperSql = sSql.ToUpper();
            if (!sUpperSql.StartsWith("DELETE FROM"))
            {
                // Only the first space-separated word of the hint counts as the index name.
                sIndexHint = sIndexHint.Split(' ')[0];
                if (sIndexHint.IndexOf("_FIDX") >= 0)
                {
                    // Appended at the end before any insertion. The positions come from sUpperSql,
                    // taken before this append, so they still point before the appended OPTION
                    // text.
                    sSql += " OPTION (RECOMPILE)";
                }
                sTableAlias = AddTableNameToTableAlias(sIndexHint, sTableAlias);
                // Case-sensitive comparison, so only the exact word PRIMARY selects the
                // NOLOCK-only hint.
                bool fPrimary = (string.Compare(sIndexHint, "PRIMARY") == 0);
                if (fPrimary)
                {
                    sIndexHint = " WITH(NOLOCK)";
                }
                else
                {
                    sIndexHint = " WITH(INDEX(" + sIndexHint + "), NOLOCK)";
                }

                // Zero means no pattern matched. The retry runs only when the alias is still a
                // single word, that is, no table name was prefixed. It then looks for a short
                // alias written after that name.
                int iPos = GetIndexHintPos(sTableAlias, sUpperSql, fPrimary);
                if ((iPos == 0) && (sTableAlias.IndexOf(' ') < 0)
                    && FirstMatchingTableAlias(sUpperSql, ref sTableAlias))
                {
                    iPos = GetIndexHintPos(sTableAlias, sUpperSql, fPrimary);
                }

                if (iPos > 0)
                {
                    // Adds one extra space before the hint, which already starts with a space.
                    sSql = sSql.Substring(0, iPos) + " " + sIndexHint + sSql.Substring(iPos);
                }
                else if (sUpperSql.StartsWith("SELECT "))
                {
                    // If the statement already contains the same hint text, the missing position
                    // is not traced as a failure.
                    iPos = sSql.IndexOf(sIndexHint, System.StringComparison.OrdinalIgnoreCase);
                    if (iPos < 0)
                    {
                        System.Diagnostics.Trace.WriteLine(string.Format("Failed to set index hint '{0}' with table alias '{1}'on\r\n'{2}' ", sIndexHint, sTableAlias, sSql));
                    }
                }
            }
            return sSql;
        }

        /// <summary>
        /// Detect an unambiguous table name in the statement
        /// </summary>
        /// <param name="sUpperSql">Statement to parse</param>
        /// <param name="sTableAlias">Alias for matching table (updated)</param>
        /// <returns>True if an alias is found</returns>
        private static bool FirstMatchingTableAlias(string sUpperSql, ref string sTableAlias)
        {
            string sMatch = " " + sTableAlias + " ";
            int iMatch1 = sUpperSql.IndexOf(sMatch);
            if ((iMatch1 > 0) && (iMatch1 == sUpperSql.LastIndexOf(sMatch)))
            {
                iMatch1 += sMatch.Length;
                int iMatch2 = iMatch1;
                // Stops at the first character that is not a letter or digit, or at the end of the
                // statement.
                while (iMatch2 < sUpperSql.Length)
                {
                    if (!char.IsLetterOrDigit(sUpperSql[iMatch2]))
                        break;
                    ++iMatch2;
                }

                if (iMatch2 > iMatch1)
                {
                    string sAddition = sUpperSql.Substring(iMatch1, iMatch2 - iMatch1);
                    if (sAddition.Length < 4)
                    {
                        sTableAlias += " " + sAddition;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Tries the patterns in a fixed order, and the first match wins. It returns an index into
        /// sUpperSql where the hint belongs, or 0 when nothing matched. Each test uses "&gt; 0", so
        /// a pattern found at index 0 does not count.
        /// </summary>
        private static int GetIndexHintPos(string sTableAlias, string sUpperSql, bool bPrimary)
        {
            int iPos = 0;
            if (sUpperSql.IndexOf(" FROM " + sTableAlias + " WHERE ") > 0)
            {
                // For the WHERE patterns the hint goes just before the first " WHERE " of the
                // whole statement.
                iPos = sUpperSql.IndexOf(" WHERE ");
            }
            else if (sUpperSql.IndexOf(", " + sTableAlias + " WHERE ") > 0)
            {
                iPos = sUpperSql.IndexOf(" WHERE ");
            }
            else if (sUpperSql.IndexOf(" FROM " + sTableAlias + ",") > 0)
            {
                // The comma patterns place the hint right after the alias, before its comma.
                iPos = sUpperSql.IndexOf(sTableAlias + ",") + sTableAlias.Length;
            }
            else if (sUpperSql.IndexOf(" FROM " + sTableAlias + " ,") > 0)
            {
                iPos = sUpperSql.IndexOf(sTableAlias + " ,") + sTableAlias.Length;
            }
            else if (sUpperSql.IndexOf(", " + sTableAlias + ",") > 0)
            {
                iPos = sUpperSql.IndexOf(sTableAlias + ",") + sTableAlias.Length;
            }
            // Index hint must preceed 'left outer join' because the 'associates hints' is a query of the second part 
            else if (sUpperSql.IndexOf(sTableAlias + " LEFT OUTER JOIN ") > 0)
            {
                iPos = sUpperSql.IndexOf(sTableAlias + " LEFT OUTER JOIN ") + sTableAlias.Length;
            }
            else if (sUpperSql.IndexOf(sTableAlias + " INNER JOIN ") > 0)
            {
                iPos = sUpperSql.IndexOf(sTableAlias + " INNER JOIN ") + sTableAlias.Length;
            }
            else if (sUpperSql.IndexOf(sTableAlias + " JOIN ") > 0)
            {
                iPos = sUpperSql.IndexOf(sTableAlias + " JOIN ") + sTableAlias.Length;
            }
            else if (sUpperSql.IndexOf(" JOIN " + sTableAlias + " ON ") > 0)
            {
                // Adding 6, the length of " JOIN ", and the alias length gives the position just
                // after the alias and before " ON ". Example: " JOIN ITEM IT ON " found at p gives
                // p + 7 + 6.
                iPos = sUpperSql.IndexOf(" JOIN " + sTableAlias + " ON ") + sTableAlias.Length + 6;
            }
            else if (bPrimary)
            {
                // Only for PRIMARY: a statement ending in "FROM alias" gets the hint at its very
                // end.
                if (sUpperSql.EndsWith(" FROM " + sTableAlias, StringComparison.OrdinalIgnoreCase))
                {
                    iPos = sUpperSql.Length;
                }
                else if (string.IsNullOrEmpty(sTableAlias))
                {
                    // An empty alias with PRIMARY uses the first WHERE. A statement without WHERE
                    // yields -1, which callers treat as not found because they test for a value
                    // above zero.
                    iPos = sUpperSql.IndexOf(" WHERE ");
                }
            }
            return iPos;
        }

        /// <summary>
        /// The StringBuilder version of the string overload, editing sbSql in place. It has no
        /// retry through FirstMatchingTableAlias and no end-of-statement case for PRIMARY.
        /// </summary>
        public void AddIndexHint(ref StringBuilder sbSql, string sIndexHint, string sTableAlias)
        {
            // Statements whose search for DELETE FROM reports position 0 are left as they are.
            if (DornenoGlobal.StringBuilderIndexOf(sbSql, "DELETE FROM", 0, true) != 0)
            {
                sIndexHint = sIndexHint.Split(' ')[0];
                if (sIndexHint.IndexOf("_FIDX") >= 0)
                {
                    // Appended before the position searches. The matched positions lie earlier in
                    // the text, so the hint still lands before the OPTION clause.
                    sbSql.Append(" OPTION (RECOMPILE)");
                }
                sTableAlias = AddTableNameToTableAlias(sIndexHint, sTableAlias);
                int iPos = 0;
                bool fPrimary = (string.Compare(sIndexHint, "PRIMARY") == 0);
                if (fPrimary)
                {
                    sIndexHint = " WITH(NOLOCK)";
                }
                else
                {
                    sIndexHint = " WITH(INDEX(" + sIndexHint + "), NOLOCK)";
                }

                // For PRIMARY with an empty alias the first WHERE is a default. Any pattern
                // matched below replaces it.
                if (fPrimary && string.IsNullOrEmpty(sTableAlias))
                {
                    iPos = DornenoGlobal.StringBuilderIndexOf(sbSql, " WHERE ", 0, true);
                }
                if (DornenoGlobal.StringBuilderIndexOf(sbSql, " FROM " + sTableAlias + " WHERE ", 0, true) > 0)
                {
                    iPos = DornenoGlobal.StringBuilderIndexOf(sbSql, " WHERE ", 0, true);
                }
                else if (DornenoGlobal.StringBuilderIndexOf(sbSql, ", " + sTableAlias + " WHERE ", 0, true) > 0)
                {
                    iPos = DornenoGlobal.StringBuilderIndexOf(sbSql, " WHERE ", 0, true);
                }
                else if (DornenoGlobal.StringBuilderIndexOf(sbSql, " FROM " + sTableAlias + ",", 0, true) > 0)
                {
                    iPos = DornenoGlobal.StringBuilderIndexOf(sbSql, sTableAlias + ",", 0, true) + sTableAlias.Length;
                }
                else if (DornenoGlobal.StringBuilderIndexOf(sbSql, " FROM " + sTableAlias + " ,", 0, true) > 0)
                {
                    iPos = DornenoGlobal.StringBuilderIndexOf(sbSql, sTableAlias + " ,", 0, true) + sTableAlias.Length;
                }
                else if (DornenoGlobal.StringBuilderIndexOf(sbSql, ", " + sTableAlias + ",", 0, true) > 0)
                {
                    iPos = DornenoGlobal.StringBuilderIndexOf(sbSql, sTableAlias + ",", 0, true) + sTableAlias.Length;
                }
                // Index hint must preceed 'left outer join' because the 'associates hints' is a query of the second part 
                else if (DornenoGlobal.StringBuilderIndexOf(sbSql, sTableAlias + " LEFT OUTER JOIN ", 0, true) > 0)
                {
                    iPos = DornenoGlobal.StringBuilderIndexOf(sbSql, sTableAlias + " LEFT OUTER JOIN ", 0, true) + sTableAlias.Length;
                }
                else if (DornenoGlobal.StringBuilderIndexOf(sbSql, sTableAlias + " INNER JOIN ", 0, true) > 0)
                {
                    iPos = DornenoGlobal.StringBuilderIndexOf(sbSql, sTableAlias + " INNER JOIN ", 0, true) + sTableAlias.Length;
                }
                else if (DornenoGlobal.StringBuilderIndexOf(sbSql, sTableAlias + " JOIN ", 0, true) > 0)
                {
                    iPos = DornenoGlobal.StringBuilderIndexOf(sbSql, sTableAlias + " JOIN ", 0, true) + sTableAlias.Length;
                }
                else if (DornenoGlobal.StringBuilderIndexOf(sbSql, " JOIN " + sTableAlias + " ON ", 0, true) > 0)
                {
                    // 6 is the length of " JOIN ", so the position ends up just after the alias.
                    iPos = DornenoGlobal.StringBuilderIndexOf(sbSql, " JOIN " + sTableAlias + " ON ", 0, true) + sTableAlias.Length + 6;
                }

                if (iPos > 0)
                {
                    // Inserted without an extra space because the hint text already begins with
                    // one.
                    sbSql.Insert(iPos, sIndexHint);
                }
                else if (DornenoGlobal.StringBuilderIndexOf(sbSql, "SELECT ", 0, true) == 0)
                {
                    // A SELECT that already contains the hint text is not reported as a failure.
                    if (DornenoGlobal.StringBuilderIndexOf(sbSql, sIndexHint, 0, true) < 0)
                        System.Diagnostics.Trace.WriteLine(string.Format("Failed to set index hint '{0}' with table alias '{1}'on\r\n'{2}' ", sIndexHint, sTableAlias, sbSql));
                }
            }
        }

        /// <summary>
        /// Add table name to table alias, only if 'table_name' precedes index name
        /// </summary>
        /// <param name="sIndexHint">index name hints</param>
        /// <param name="sTableAlias">table alias, only house recognized aliases</param>
        /// <returns></returns>
        internal static string AddTableNameToTableAlias(string sIndexHint, string sTableAlias)
        {
            // strip last part before _IDX as table name
            int iPos = sIndexHint.LastIndexOf("_");
            // Drops the last "_" segment, then a trailing "_IDX" segment, to get the table name.
            // Example: "ITEM_IDX_DATE" gives "ITEM_IDX" and then "ITEM", so alias "IT" becomes
            // "ITEM IT". A hint without '_', such as PRIMARY, or one starting with '_', leaves the
            // alias unchanged.
            if (iPos > 0)
            {
                string sTable = sIndexHint.ToUpper().Substring(0, iPos);
                if (sTable.EndsWith("_IDX"))
                {
                    iPos = sTable.LastIndexOf("_");
                    sTable = sTable.ToUpper().Substring(0, iPos);
                }
                // append alias
                sTableAlias = sTable + " " + sTableAlias;
                // Removes the trailing space left when the incoming alias is empty, so "ITEM "
                // becomes "ITEM".
                sTableAlias = sTableAlias.TrimEnd();
            }
            return sTableAlias;
        }

        /// <summary>
        /// Returns the field name unchanged for SQL Server.
        /// </summary>
        public string UpperWhenNeeded(string sFieldName)
        {
            return sFieldName;
        }
        /// <summary>
        /// Always wraps the field in UPPER, unlike UpperWhenNeeded.
        /// </summary>
        public string AllUpper(string sFieldName)
        {
            string sCond = string.Empty;
            return "UPPER(" + sFieldName + ")";
        }
        /// <summary>
        /// SQL Server LIKE matches any run of characters with '%'.
        /// </summary>
        public string SqlWildcard
        {
            get
            {
                return "%";
            }
        }

        /// <summary>
        /// The column name is uppercased. The replacement is inserted through ToString, in quotes
        /// only for string columns. Example: ("name", "x", true) gives " ISNULL(NAME, 'x') ". A
        /// null replacement value throws.
        /// </summary>
        public string IsNull(string sColumn, object oReplaceValue, bool bStringColumn)
        {
            string sCond = string.Empty;
            string sDelimiter = string.Empty;
            if (bStringColumn)
            {
                sDelimiter = "'";
            }
            sCond = " ISNULL(" + sColumn.ToUpper() + ", " + sDelimiter + oReplaceValue.ToString() + sDelimiter + ") ";
            return sCond;
        }

        public bool SupportsSubSelects
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// iBit is a mask value, not a bit position. Example: iBit 4 gives "(CAST(F AS BIGINT)
        /// &amp; 4)", which yields 4 when that bit is set and 0 otherwise.
        /// </summary>
        public string SqlBit(string sFieldName, int iBit, bool bInvert)
        {
            string sCond = string.Empty;
            if (bInvert)
            {
                // With bInvert, the masked value is compared to 0. A result of 0 gives '1',
                // anything else gives '0'.
                sCond = "CASE WHEN (CAST(" + sFieldName + " AS BIGINT) & " + iBit.ToString() + ") = 0 Then '1' Else '0' End";
            }
            else
            {
                sCond = "(CAST(" + sFieldName + " AS BIGINT) & " + iBit.ToString() + ")";
            }
            return sCond;
        }

        ///<summary>
        ///Updates a view
        ///</summary>
        ///<param name="sUpdTable">Name of the table in the view that needs to be updated</param>
        ///<param name="sViewTables">A string that contains all the tables in the view</param>
        ///<param name="sSetPart">the 'set' part of the update statement</param>
        ///<param name="sWherePart">The 'where' part of the update statement, pass an empty string when no where clause is needed</param>
        ///<param name="sUpdFlds">A string with the the fields of the view. Use ';' to seperate the columns
        ///You can also use names that differ from the table's names. for example: 'ITEM_KEY ITEMPROFILE_KEY;ITEM_TITLE ITEMPROFILE_TITLE' from ITEM to ITEMPROFILE view
        ///</param>
        ///<param name="sSelFlds">A string with the fields for the select statement, for example, for a 'customers' table 'last_name, first_name, address, city, state, zip'; use an empty string when the updatefields and selectfields are the same </param>
        ///<param name="sAdoTbl">The tablename to be used in ADO-mode, use null or string.empty when comp/ora/sqlOLEDB</param>
        ///<param name="sAdoKey">the primary key in the select statement</param>
        ///<param name="sOraHint">the Oracle hint added to the select</param>
        ///<param name="bExecOneByOne">Sets value indicating whether we have a view with a 'rollup' cloumn or a 'subselect'(execute updates one by one) 
        ///</param>

        public void UpdateSqlView(string sUpdTable, string sViewTables, string sSetPart, string sWherePart, string sUpdFlds, string sSelFlds, string sAdoTbl, string sAdoKey, string sOraHint, bool bExecOneByOne)
        {
            //not defined for Sql Server
        }

        /// <summary>
        /// Checks whether full text is enabled.
        /// </summary>
        public bool FullTextEnabled
        {
            // Runs the query on every read without caching. ColumnProperty returns 1 only when
            // ITEM.SUBJECT1 has a full-text index, so only a positive result counts as enabled.
            get
            {
                return m_dbGlobal.SqlFirstNum("SELECT ColumnProperty(OBJECT_ID('ITEM'), 'SUBJECT1', 'IsFullTextIndexed') AS FTENABLED") > 0;
            }
        }

        public IDbConnection Connection
        {
            // Each read returns a new, unopened connection that the caller must dispose. It is
            // null when creation fails.
            get { return CreateDatabaseConnection(false); }
        }

        public bool TableExists(string sTableName)
        {
            string sSchema = string.Empty;
            // A dotted name is split. The part before the first dot is placed in front of
            // INFORMATION_SCHEMA, and only the last part is compared with TABLE_NAME, so middle
            // parts are dropped. A name starting with a dot is not split.
            if (sTableName.IndexOf('.') > 0)
            {
                string[] sArray = sTableName.Split('.');
                sSchema = sArray[0] + ".";
                sTableName = sArray[sArray.Length - 1];
            }

            // The table name is quoted through DefaultDb.SqlEncode. The qualifier is inserted as
            // written.
            string sql = string.Format("IF (EXISTS (SELECT 1 FROM {0}INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = {1})) SELECT 1 AS res ELSE SELECT 0 AS res", sSchema, m_dbGlobal.SqlEncode(sTableName));

            // The statement returns 1 or 0, so any other result, including a failed query, counts
            // as absent.
            bool bTableExists = (m_dbGlobal.SqlFirstNum(sql) == 1);
            return bTableExists;
        }

        /// <summary>
        /// Reads the primary key columns of DORNENO_USER in key order. It counts the USER_KEY row
        /// and every later row of the same constraint; two or more means USER_KEY is part of a
        /// composite key. Example: PK(USER_KEY, ITEM_KEY) counts 2 and returns true. PK(USER_KEY)
        /// alone returns false, but the out parameter still carries its constraint name. Errors
        /// return false.
        /// </summary>
        public bool DornenoUserPrimaryKeyIsUpdated(out string sDornenoUserPrimaryIndex)
        {
            bool bPrimaryKeyIsUpdated = false;
            sDornenoUserPrimaryIndex = string.Empty;
            try
            {
                DataSet ds = new DataSet();
                //First check if primary key is (already) set to user_key + item_key
                string sql = "SELECT COLUMN_NAME, CONSTRAINT_NAME " +
                             "FROM INFORMATION_SCHEMA.KEY_COLUMN_USAGE " +
                             "WHERE CONSTRAINT_CATALOG = DB_NAME() AND TABLE_NAME = 'DORNENO_USER' AND CONSTRAINT_NAME LIKE 'PK%' " +
                             "ORDER BY CONSTRAINT_NAME, ORDINAL_POSITION";
                // The rows are ordered by constraint and ordinal position. Columns listed before
                // USER_KEY in the same constraint are not counted, because the constraint name is
                // not yet known when they are read.
                m_dbGlobal.SqlQuery(sql, ds, "DornenoUser");
                if ((ds.Tables != null) && (ds.Tables.Count > 0))
                {
                    int iColumns = 0;
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        if (string.Compare(DornenoGlobal.ConvertNullAndTrim(dr["COLUMN_NAME"]), "USER_KEY", true) == 0)
                        {
                            sDornenoUserPrimaryIndex = DornenoGlobal.ConvertNullAndTrim(dr["CONSTRAINT_NAME"]);
                            iColumns++;
                        }
                        else if ((sDornenoUserPrimaryIndex.Length > 0) && (string.Compare(DornenoGlobal.ConvertNullAndTrim(dr["CONSTRAINT_NAME"]), sDornenoUserPrimaryIndex, true) == 0))
                        {
                            iColumns++;
                        }
                    }
                    bPrimaryKeyIsUpdated = (iColumns >= 2);
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }
            return bPrimaryKeyIsUpdated;
        }

        /// <summary>
        /// Returns the SQL statements to add add the user_key to the dorneno_user primary key
        /// </summary>
        /// <param name="sDornenoUserPrimaryIndex"></param>
        /// <returns></returns>
        public string DornenoUserPrimaryKeyUpdateSqlText(string sDornenoUserPrimaryIndex)
        {
            // Returns the statements as text without running them, each ending in ";\r\n".
            // ITEM_KEY is made NOT NULL first because SQL Server allows only non-nullable columns
            // in a primary key. The old constraint is dropped only when a name is given.
            StringBuilder sbSql = new StringBuilder();
            bool fHasPrimaryIndex = ((sDornenoUserPrimaryIndex != null) && (sDornenoUserPrimaryIndex.Length > 0));

            try
            {
                //Append ALTER TABLE DORNENO_USER ALTER COLUM ITEM_KEY CHAR(32) NOT NULL;
                sbSql.Append("ALTER TABLE DORNENO_USER ALTER COLUMN ITEM_KEY CHAR(32) NOT NULL;\r\n");
                if (fHasPrimaryIndex)
                {
                    //Append DROP CONSTRAINT sDornenoUserPrimaryIndex 
                    sbSql.Append("ALTER TABLE DORNENO_USER DROP CONSTRAINT " + sDornenoUserPrimaryIndex + ";\r\n");
                }
                //Append ALTER TABLE DORNENO_USER ADD CONSTRATINT PK_DORNENO_USER PRIMARY KEY NONCLUSTERED (USER_KEY, ITEM_KEY);
                sbSql.Append("ALTER TABLE DORNENO_USER ADD CONSTRAINT PK_DORNENO_USER PRIMARY KEY NONCLUSTERED (USER_KEY,ITEM_KEY);\r\n");
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
                // On failure the exception message becomes part of the returned text, so callers
                // cannot tell it apart from SQL by type alone.
                sbSql.Append(e.Message);
            }
            return sbSql.ToString();
        }

        /// <summary>
        /// Builds a CONTAINSTABLE query. Terms separated by '|' are joined with the formula word.
        /// Example: "cat|dog" with "OR" becomes "cat OR dog".
        /// </summary>
        public string GetFulltextQuery(string sSearch, string sFields, string sFormula, string sItemTypes, string sBookListQuery)
        {
            string sSql = string.Empty;
            bool fContainsWildcard = false;

            //Bug 318: th_index supports + and - ; 'OR' is interpreted as such
            sSearch = string.Join(" " + sFormula + " ", sSearch.Split('|'));

            // Search 'wildcard' strings before conversion to SQL standard 
            foreach (string s in "*|%".Split('|'))
            {
                // Looks for '*' or '%' before '%' is rewritten, so either form marks the search as
                // containing a wildcard.
                if (sSearch.IndexOf(s) >= 0)
                {
                    fContainsWildcard = true;
                    break;
                }
            }

            // Convert '%' to '*' (SQL wildcard)
            sSearch = sSearch.Replace("%", "*");

            // Wraps the whole search in double quotes, making it one phrase or prefix term for
            // CONTAINSTABLE. Example: "doc%" becomes "\"doc*\"".
            if ((string.Compare("EXACT", sFormula) == 0) | fContainsWildcard)
            {
                sSearch = "\"" + sSearch + "\"";
            }

            // The top-n-by-rank limit passed to CONTAINSTABLE is 2000 when indexing by user
            // profile and 5000 otherwise.
            string sTopCount = m_App.Config.IndexByUserProfile ? "2000" : "5000";
            // The search text is passed as a quoted literal through SqlEncode. sFields and
            // sItemTypes are inserted as raw SQL.
            sSql = "SELECT " + sFields + ", KEY_TBL.RANK AS SCORE FROM ITEM WITH(NOLOCK) INNER JOIN CONTAINSTABLE(ITEM, *, "
                                     + m_dbGlobal.SqlEncode(sSearch) + "," + sTopCount + ") AS KEY_TBL ON ITEM.";
            // The join key is ITEM_FULLTEXTID when that item field exists, otherwise ITEM_KEY. It
            // is matched against KEY_TBL.[KEY], the key column CONTAINSTABLE returns.
            if (m_App.Item.IsItemField("ITEM_FULLTEXTID"))
            {
                sSql += "ITEM_FULLTEXTID";
            }
            else
            {
                sSql += "ITEM_KEY";
            }
            sSql += " = KEY_TBL.[KEY] WHERE ITEM_DELETED IS NULL";
            // The archive and creation-date conditions supplied by the Item object are appended as
            // they are returned.
            sSql += m_App.Item.ItemArchivedCond(string.Empty);
            sSql += m_App.Item.ItemCreatedCondition(string.Empty);
            if (sItemTypes.Length > 0)
                sSql += " AND " + sItemTypes;

            // Limits the hits to items whose profile key, or parent key when that is null, appears
            // in the given book list subquery.
            if (m_App.Config.IndexByUserProfile)
            {
                sSql += " AND COALESCE(ITEMPROFILE_KEY2, IT_PARENT_KEY) IN ";
                sSql += "(" + sBookListQuery + ")";
            }
            // Equal ranks are ordered by ITEM_KEY, so the result order is repeatable.
            sSql += " ORDER BY KEY_TBL.RANK DESC, ITEM_KEY";
            return sSql;
        }

        #region Methodes former base

        /// <summary>
        /// Returns the field name unchanged for SQL Server.
        /// </summary>
        public string RTrimWhenNeeded(string sFieldName)
        {
            return sFieldName;
        }

        /// <summary>
        /// Tries to get and corrects the version-info for the SQL Server driver
        /// </summary>
        public string ServerVersion
        {
            get
            {
                // If no open connection has filled the cache yet, a connection is opened only to
                // read the version. If that fails the value stays null, and the next read tries
                // again.
                if (m_sServerVersion == null)
                {
                    using (SqlConnection conn = CreateDatabaseConnection(true))
                    {
                        if (conn != null)
                            m_sServerVersion = conn.ServerVersion;
                    }
                }
                return m_sServerVersion;
            }
        }

        /// <summary>
        /// Builds an input parameter with a name formatted by DefaultDb. A command that is not a
        /// SqlCommand yields a null parameter, whose first use throws, so the method returns false.
        /// Data types that are not listed keep the provider default inferred from the value.
        /// </summary>
        public bool AddParameter(IDbCommand cmd, Db.CommandParameter cmdParam)
        {
            try
            {
                SqlParameter parameter = cmd.CreateParameter() as SqlParameter;
                parameter.ParameterName = m_dbGlobal.FormatParam(cmdParam.ParameterName);
                parameter.Direction = ParameterDirection.Input;
                switch (cmdParam.DataType)
                {
                    // ANSI strings use fixed-length Char, DB_TEXT uses Unicode NVarChar and
                    // numbers use Decimal.
                    case Db.DbDataType.DB_ANSI_STRING:
                        parameter.SqlDbType = SqlDbType.Char;
                        break;
                    case Db.DbDataType.DB_TEXT:
                        parameter.SqlDbType = SqlDbType.NVarChar;
                        break;
                    case Db.DbDataType.DB_NUMBER:
                        parameter.SqlDbType = SqlDbType.Decimal;
                        break;
                    case Db.DbDataType.DB_DATETIME:
                        parameter.SqlDbType = SqlDbType.DateTime;
                        break;
                }
                parameter.Value = cmdParam.Value;
                if (!cmd.Parameters.Contains(parameter))
                {
                    cmd.Parameters.Add(parameter);
                }
                return true;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }
            return false;
        }

        /// <summary>
        /// Runs a prepared command into the DataSet and disposes the command afterwards, so the
        /// caller must not reuse it. Unlike the text overload, it keeps the command's own timeout.
        /// </summary>
        public void SqlQuery(IDbCommand cmd, DataSet dsResult, string sTableName, int iStartRecord, int iMaxRecords)
        {
            using (SqlCommand sqlCmd = cmd as SqlCommand)
            {
                using (SqlDataAdapter da = new SqlDataAdapter(sqlCmd))
                {
                    if (da.MissingSchemaAction != m_dbGlobal.MissingSchemaAction)
                    {
                        da.MissingSchemaAction = m_dbGlobal.MissingSchemaAction;
                    }

                    da.Fill(dsResult, iStartRecord, iMaxRecords, sTableName);
                }
            }
        }

        /// <summary>
        /// SQL Server parameter names start with '@'.
        /// </summary>
        public string ParameterChar
        {
            get { return "@"; }
        }

        /// <summary>
        /// Clears the pool for that connection's connection string. Connections of other types are
        /// ignored.
        /// </summary>
        public void ClearPool(IDbConnection conn)
        {
            SqlConnection sqlConn = conn as SqlConnection;
            if (sqlConn != null)
            {
                SqlConnection.ClearPool(sqlConn);
            }
        }

        /// <summary>
        /// Provides access to the server messages stored in the connection
        /// Messages "should" be kept in dbGlobal (or base)
        /// </summary>
        public NameValueCollection ServerMessages
        {
            // Null when no message has arrived since the latest connection was created here.
            get { return m_oServerMessages; }
        }

        /// <summary>
        /// Prepares to get the server messages from the connection
        /// 
        /// Should be called after the connection is opened
        /// </summary>
        /// <param name="conn">The connection which wil produce the messages</param>
        /// <remarks>If the messages have to be stored in dbGlobal then the old messages
        /// will be stored in dbGlobal when a new Open is issued by #Open
        /// </remarks>
        private void InitializeServerMessages(SqlConnection conn)
        {
            // The collection belongs to this instance, so messages from all of its connections
            // land in it. Creating a new connection empties it first.
            try
            {
                if (m_oServerMessages != null)
                {
                    // Cleared before being dropped, so a caller still holding the old reference
                    // sees it emptied.
                    m_oServerMessages.Clear();
                    m_oServerMessages = null;
                }

                if (conn != null)
                {
                    conn.InfoMessage += new SqlInfoMessageEventHandler(conn_InfoMessage);
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }
        }

        /// <summary>
        /// Collect all server messages (limits etc...) into a collection that can be read externally
        /// </summary>
        /// <param name="sender">ignored</param>
        /// <param name="e">Event arguments, possibly containing sererity and description</param>
        private void conn_InfoMessage(object sender, SqlInfoMessageEventArgs e)
        {
            // Each error in the event is added under its number as text. NameValueCollection keeps
            // repeated numbers under one key, with all their messages.
            if (e.Errors.Count > 0)
            {
                if (m_oServerMessages == null)
                {
                    m_oServerMessages = new NameValueCollection(e.Errors.Count);
                }
                for (int i = 0; i < e.Errors.Count; i++)
                {
                    m_oServerMessages.Add(e.Errors[i].Number.ToString(), e.Errors[i].Message);
                }
            }
        }

        /// <summary>
        /// Reverses the quote doubling of SqlEncode but does not strip surrounding quotes. Example:
        /// O''Neil becomes O'Neil.
        /// </summary>
        public string DecodeStringValue(string sEncodedValue)
        {
            return sEncodedValue.Replace("''", "'");
        }

        #endregion

        #region Methodes used by Dorneno
        /// <summary>
        /// Does nothing for SQL Server.
        /// </summary>
        public void SetSqlCommandContext(IDbCommand cmd, SqlCommandParam sqlCmd)
        {
            //nothing can be set
        }
        /// <summary>
        /// Does nothing for SQL Server.
        /// </summary>
        public void SetSqlCommandContext(IDataAdapter da, SqlCommandParam sqlCmd)
        {
            //nothing can be set
        }

        public bool DisableSqlParameterParsing
        {
            get
            {
                // Parsing counts as disabled until InitDb has supplied an App.
                return ((m_App == null) || (m_App.Config.DisableSqlParameterParsing));
            }
        }

        public bool EnableUnicodeSupport
        {
            get
            {
                // Unicode support stays off until InitDb has supplied an App.
                return ((m_App != null) && (m_App.Config.EnableUnicodeSupport));
            }
        }

        public int MaxParameterCount
        {
            get
            {
                int iMaxParameters = 0;
                if (m_App != null)
                {
                    // Without an App the count stays 0.
                    iMaxParameters = m_App.Config.MaxParameterCount;
                }
                return iMaxParameters;
            }
        }
        #endregion

        public IDataAdapter GetDataAdapter(IDbCommand cmd)
        {
            // A command that is not a SqlCommand yields an adapter without a select command.
            return new SqlDataAdapter(cmd as SqlCommand);
        }

        /// <summary>
        /// Apply statement cache setting to SQL Server connection
        /// </summary>
        /// <param name="cmdRet">Ignored, should be SqlCommand</param>
        /// <param name="bAddStatementToCache">nomen</param>
        public void SetStatementCache(IDbCommand cmdRet, bool bAddStatementToCache)
        {
            // SQL Server seems to always add statement to cache
        }

        /// <summary>
        /// Static, so the merge message is traced once per process, shared by all instances.
        /// </summary>
        private static bool m_bConnectionStringLogged = false;
    }
}
