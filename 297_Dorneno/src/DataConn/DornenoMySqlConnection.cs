/*
 * Implements the MySQL dialect of a database connection layer. InitDb parses an ODBC-style
 * connection string, records server, database and user on the shared DefaultDb, and rebuilds the
 * connection string that CreateDatabaseConnection uses to create a new MySqlConnection for each
 * use. The text-based SqlQuery, both blob updates and UpdateDataSet create and dispose their own
 * connection. Other members build MySQL-specific SQL text such as escaped literals, index hints
 * and fulltext MATCH ... AGAINST queries. The server version, the fulltext index columns and the
 * utf8 flag are cached in fields on first use. Many calls route back through m_dbGlobal, so InitDb
 * must run before any of them.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using MySql.Data.MySqlClient;
using System.Diagnostics;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;

using Dorneno.EvdaBex;
using System.Collections.Specialized;

namespace Dorneno.DataConn
{
	/**
	  * Connection for MySQL databases
	 **/
	public class DornenoMySqlConnection : IDornenoDatabaseConnection
	{
		 #region special variables and functions
		 
		/// <summary>
		/// Built by CreateConnectionString and read by every CreateDatabaseConnection call; it
		/// stays null until InitDb has run.
		/// </summary>
		private string m_sConnectionString = null;
		private App m_App = null;
		/// <summary>
		/// Cached server version. CreateDatabaseConnection refreshes it whenever it sees an open
		/// connection, and ServerVersion fills it lazily.
		/// </summary>
		private string m_sServerVersion = null;
		private DefaultDb m_dbGlobal = null;
		/// <summary>
		/// Fulltext column lists for table ITEM. Null means not loaded yet and empty means loaded
		/// but none found. Otherwise it holds one CRLF-separated line per index, with the index's
		/// columns joined by "|", e.g. "TITLE|BODY\r\nNOTES".
		/// </summary>
		private string m_sMySqlFulltextIndex = null;
		/// <summary>
		/// Three-state cache for Utf8Server: -1 not checked yet, 0 not utf8 or the lookup failed, 1
		/// utf8.
		/// </summary>
		private int m_iUtf8Server = -1;
		/// <summary>
		/// Collects info messages raised on the most recent connection created here. It is reset
		/// each time a new connection is created.
		/// </summary>
		private NameValueCollection m_oServerMessages = null;
		 
		public DornenoMySqlConnection()
		{
			}
		
		/// <summary>
		/// Must run before any member that uses m_dbGlobal or the connection string. The parsed
		/// password is kept only inside m_sConnectionString and is not written to dbGlobal.
		/// </summary>
		public void InitDb(App app, DefaultDb dbGlobal, string sConnectionstring)
		{
			m_App = app;
			m_dbGlobal = dbGlobal;
			string sServer = "";
			string sDatabase = "";
			string sUser = "";
			string sPassword = "";
			// Stays empty unless the input has a PORT key, and an empty port makes
			// CreateConnectionString leave PORT out.
			string sPort = "";
			TranslateMySqlOdbcConnectionString(sConnectionstring,
				ref sServer, ref sDatabase, ref sUser, ref sPassword, ref sPort);
			CreateConnectionString(sServer, sDatabase, sUser, sPassword, sPort);
		}
		 
		/// <summary>
		/// Finds each key case-insensitively by searching the upper-cased copy, but cuts the value
		/// from the original string so values keep their case. Each value runs from just after
		/// "KEY=" up to the next ";", so every key must be followed by ";". Example:
		/// "Server=db1;Database=Docs;User=app;Password=Pw;" gives db1, Docs, app and Pw. PORT is
		/// optional, and sPort is left unchanged when it is absent.
		/// </summary>
		private void TranslateMySqlOdbcConnectionString(string sConnect,
			ref string sServer, ref string sDatabase, ref string sUser, ref string sPassword, ref string sPort)
		{
			string HLCONNECT = sConnect.ToUpper();
			int iPartBegin = sConnect.ToUpper().IndexOf("SERVER=");
			int iPartEnd = HLCONNECT.IndexOf(";", iPartBegin);
			// 7 is the length of "SERVER=", so the value starts right after the equals sign. The 9
			// used below is the length of "DATABASE=" and of "PASSWORD=", and 5 is the length of
			// "PORT=".
			iPartBegin = iPartBegin + 7;
			sServer = sConnect.Substring(iPartBegin, iPartEnd - iPartBegin);
			iPartBegin = HLCONNECT.IndexOf("DATABASE=");
			iPartEnd = HLCONNECT.IndexOf(";", iPartBegin);
			iPartBegin = iPartBegin + 9;
			sDatabase = sConnect.Substring(iPartBegin, iPartEnd - iPartBegin);
			// Accepts both spellings of the user key. "USER=" cannot match inside "USER ID=",
			// because there a space follows USER, so the fallback search is needed.
			iPartBegin = HLCONNECT.IndexOf("USER=");
			if (iPartBegin < 0)
			{
				iPartBegin = HLCONNECT.IndexOf("USER ID=");
			}
			iPartEnd = HLCONNECT.IndexOf(";", iPartBegin);
			// For either spelling the value starts after the first "=" following the key, so no
			// fixed length is needed here.
			iPartBegin = HLCONNECT.IndexOf("=", iPartBegin) + 1;
			sUser = sConnect.Substring(iPartBegin, iPartEnd - iPartBegin);
			iPartBegin = HLCONNECT.IndexOf("PASSWORD=");
			iPartEnd = HLCONNECT.IndexOf(";", iPartBegin);
			iPartBegin = iPartBegin + 9;
			sPassword= sConnect.Substring(iPartBegin, iPartEnd - iPartBegin);
			iPartBegin = HLCONNECT.IndexOf("PORT=");
			if (iPartBegin >= 0)
			{
				iPartEnd = HLCONNECT.IndexOf(";", iPartBegin);
				iPartBegin = iPartBegin + 5;
				sPort= sConnect.Substring(iPartBegin, iPartEnd - iPartBegin);
			}
		}
		 
		/// <summary>
		/// Splits an admin connect string into its parts without touching the stored connection.
		/// The database type is always reported as "MYSQL".
		/// </summary>
		public void TranslateAdminConnect(string sConnectstringFromAdminIni,
			out string sDbType, out string sServer, out string sDatabase, out string sUser, out string sPassword, out string sPort)
		{
			// The parser cuts every value at the next ";", so this appended terminator lets a
			// final key such as "Password=Pw" be read without one.
			if(sConnectstringFromAdminIni.EndsWith(";")==false)
				sConnectstringFromAdminIni = sConnectstringFromAdminIni + ";";
			string HLCONNECT = sConnectstringFromAdminIni.ToUpper();
			sDbType = "";
			sServer = "";
			sDatabase = "";
			sUser = "";
			sPassword = "";
			sPort = "";
			sDbType = "MYSQL";
			TranslateMySqlOdbcConnectionString(sConnectstringFromAdminIni,
				ref sServer, ref sDatabase, ref sUser, ref sPassword, ref sPort);
		}		
		 
		 /// <summary>
		 /// Records server, database and user on the shared DefaultDb and builds the provider
		 /// string. Example: db1, Docs, app, Pw with port 3307 gives "SERVER=db1;DATABASE=Docs;USER
		 /// ID=app;PASSWORD=Pw;PORT=3307;".
		 /// </summary>
		 private void CreateConnectionString(
			 string sDbServerName, string sDbName, string sDbUser, string sDbPassWord, string sPort)
		 {
			 m_dbGlobal.DatabaseName = sDbName;
			 m_dbGlobal.DatabaseServer = sDbServerName;
			 m_dbGlobal.DatabaseUser = sDbUser;
			if (sPort != null && sPort.Length > 0)
			 {
				 m_sConnectionString = "SERVER=" + sDbServerName + ";DATABASE=" + sDbName + ";USER ID=" + sDbUser + ";PASSWORD=" + sDbPassWord + ";PORT=" + sPort + ";";
			 }
			 else
			 {
				 m_sConnectionString = "SERVER=" + sDbServerName + ";DATABASE=" + sDbName + ";USER ID=" + sDbUser + ";PASSWORD=" + sDbPassWord + ";";
			 }
		 }

		#endregion
		 
		/// <summary>
		/// The connection is created unopened. The ADO.NET data adapter opens a closed connection
		/// for Fill and closes it again afterwards. ParseParams may rewrite sSql through ref and
		/// returns a command bound to conn.
		/// </summary>
		public void SqlQuery(string sSql, DataSet dsResult, string sTableName, int iStartRecord, int iMaxRecords)
		{
			using (MySqlConnection conn = CreateDatabaseConnection(false))
			{
				using (MySqlCommand cmd = (MySqlCommand)DornenoParseSql.ParseParams(this, conn, ref sSql))
				{
					using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
					{
						// Set MissingSchemaAction option, default not set in .NET Framework, changed in version 1.0.0.15
						if (da.MissingSchemaAction != m_dbGlobal.MissingSchemaAction)
						{
							da.MissingSchemaAction = m_dbGlobal.MissingSchemaAction;
						}
						// Skips iStartRecord rows and loads at most iMaxRecords rows into table
						// sTableName. ADO.NET treats a maxRecords of 0 as no limit.
						da.Fill(dsResult, iStartRecord, iMaxRecords, sTableName);
					}
				}
			}
		}
		
		/// <summary>
		/// Convenience overload that returns an already opened connection.
		/// </summary>
		private MySqlConnection CreateDatabaseConnection() 
		{
			return CreateDatabaseConnection(true);
		}
		
		/// <summary>
		/// Every call resets ServerMessages and hooks the info-message handler onto the new
		/// connection. The server version is refreshed only when bOpen is true, because only then
		/// is the state Open. Any exception is traced and null is returned instead of being thrown.
		/// </summary>
		private MySqlConnection CreateDatabaseConnection(bool bOpen) 
		{
			try
			{
				// Open database connection
				MySqlConnection conn = new MySqlConnection(m_sConnectionString);
				if (bOpen)
				{
					conn.Open();
				}
				if (conn.State == ConnectionState.Open)
				{
					m_sServerVersion = conn.ServerVersion;
				}
				InitializeServerMessages(conn);
				return conn;
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return null;
		}
		
		/// <summary>
		/// Escapes for a single-quoted MySQL literal. Backslashes are doubled first so the
		/// backslashes added later for curly quotes are not doubled again. Example: O'Brien\x
		/// becomes O''Brien\\x, and with delimiters 'O''Brien\\x'. DecodeStringValue reverses these
		/// replacements. The first use may query the server through Utf8Server.
		/// </summary>
		public string SqlEncode(string sData, bool bAddDelimiters)
		{
			// See documentation of SqlEncode
			// NOTE: MySQL, substitution char + delimiters (performance!)
			// http://stackoverflow.com/questions/18795749/mysql-escape-string-requirements
			sData = sData.Replace("\\", "\\\\");
			sData = sData.Replace("'", "''");
			// Fix MySQL UTF8 problem with € char (not really UTF8, 1 byte)
			if (Utf8Server == false)
				sData = sData.Replace('€', (char)0x80);
			sData = sData.Replace("’", "\\’");
			sData = sData.Replace("‘", "\\‘");
			if (bAddDelimiters)
			{
				sData = "'" + sData + "'";
			}
			return sData;
		}
		
		/// <summary>
		/// Pass-through: % and _ in the condition are not escaped, so they still act as LIKE
		/// wildcards.
		/// </summary>
		public string EncodeLikeCondition(string sCondition)
		{
			return sCondition;
		}
		
		/// <summary>
		/// Sets the field to empty before loading so GetMySqlFullTextIndex runs only once from
		/// here. If the load fails or finds nothing, the field stays empty and no reload happens
		/// through this path.
		/// </summary>
		private string MySqlFullTextIndexes()
		{
			if (m_sMySqlFulltextIndex == null)
			{
				m_sMySqlFulltextIndex = string.Empty;
				GetMySqlFullTextIndex();
			}
			return m_sMySqlFulltextIndex;
		}
		 
		/// <summary>
		/// Reads SHOW KEYS FROM ITEM, whose rows list each key's columns with SEQ_IN_INDEX counting
		/// from 1. A row with sequence 1 starts a new block and flushes the previous one. Example
		/// rows (FT_A,1,TITLE), (FT_A,2,BODY), (FT_B,1,NOTES) give "TITLE|BODY\r\nNOTES". Returns 1
		/// when any fulltext columns are known and 0 otherwise, including after an exception.
		/// </summary>
		public int GetMySqlFullTextIndex()
		{
			DataSet dsMysqlKeys = new DataSet();
			string sMyKeyName = string.Empty;
			string sMyIndexFields = string.Empty;
			int iRet = 0;

			try
			{
				// Queries only when nothing is cached, so a second call just reports on the cached
				// value.
				if (m_sMySqlFulltextIndex == null || m_sMySqlFulltextIndex.Length == 0)
				{
					m_dbGlobal.SqlQuery("SHOW KEYS FROM ITEM", dsMysqlKeys, "ITEM");
					// The INDEX_TYPE column check makes a key listing without that column yield no
					// fulltext indexes instead of failing on the row lookups.
					if (dsMysqlKeys.Tables != null && dsMysqlKeys.Tables.Count > 0 && dsMysqlKeys.Tables[0].Columns.IndexOf("INDEX_TYPE") >= 0)
					{
						foreach (DataRow dr in dsMysqlKeys.Tables[0].Rows)
						{
							if (String.Compare(DornenoGlobal.ConvertNullAndTrim(dr["INDEX_TYPE"]), "FULLTEXT", true) == 0)
							{
								if (String.Compare(DornenoGlobal.ConvertNullAndTrim(dr["SEQ_IN_INDEX"]), "1") == 0)
								{
									if (sMyKeyName.Length > 0)
									{
										m_sMySqlFulltextIndex += ((m_sMySqlFulltextIndex.Length > 0) ? "\r\n" : "") + sMyIndexFields;
									}
									// Start new KEY_NAME block
									sMyKeyName = DornenoGlobal.ConvertNullAndTrim(dr["KEY_NAME"]).ToUpper();
									sMyIndexFields = string.Empty;
								}
								// Always add column to Fulltext Index list of columns
								sMyIndexFields += ((sMyIndexFields.Length > 0) ? "|" : "") + DornenoGlobal.ConvertNullAndTrim(dr["COLUMN_NAME"]).ToUpper();
							}
						}
						// The last block is never followed by another sequence-1 row, so it must
						// be flushed after the loop.
						if (sMyKeyName.Length > 0 && sMyIndexFields.Length > 0)
						{
							m_sMySqlFulltextIndex += ((m_sMySqlFulltextIndex.Length > 0) ? "\r\n" : "") + sMyIndexFields;
						}
					}
				}
				if (m_sMySqlFulltextIndex.Length > 0)
				{
					iRet = 1;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return iRet;
		}
		 
		public string SqlConcat
		{
			get { return "+"; }
		}
		
		/// <summary>
		/// Example: SqlSubstr("IT_TITLE", 1, 10, "T") gives "SUBSTRING(IT_TITLE,1,10) AS T". MySQL
		/// positions are 1-based, and the input is inserted as given, so callers pass a column
		/// expression.
		/// </summary>
		public string SqlSubstr(string sInputText, int iStartIndex, int iLength, string sColumnAlias)
		{
			string sRet = "";
			sRet = "SUBSTRING(" + sInputText + "," + iStartIndex.ToString() + "," + iLength.ToString() + ")";
			if (sColumnAlias != null && sColumnAlias.Length > 0)
			{
				sRet = sRet + " AS " + sColumnAlias;
			}
			return sRet;
		}
		
		/// <summary>
		/// Delegates to TimestampString, so callers that want only a date get the same text as
		/// those that want a time.
		/// </summary>
		public string DateToSql(DateTime date, bool bUseTime)
		{
			// bUseTime is ignored
			return DornenoGlobal.TimestampString(date);
		}
		
		/// <summary>
		/// Loads the target row with sSelectStatement. If it returns no row and there is no sCond,
		/// it runs sInsertStatement and loads again. It then writes the text into row 0 and sends a
		/// parameterized UPDATE keyed on sKeyField and sKeyValue. A non-string column receives the
		/// text encoded as bytes, and a string column receives the text itself. If that update
		/// reports a concurrency failure on a string column, the same UPDATE is retried with the
		/// value inlined as a literal.
		/// </summary>
		public void UpdateBlobColumn(string sTable, string sKeyField, string sKeyValue, string sBlobData, string sBlobColumnName, string sCond, Encoding encoding, string sSelectStatement, string sInsertStatement)
		{
			// Check for array blob column
			bool bDoIndividualUpdate = false;
			string sIndividualUpdate = string.Empty;
			try
			{
				using (MySqlConnection conn = CreateDatabaseConnection(false))
				{
					DataSet ds = new DataSet("BLOB");
					using (MySqlDataAdapter da = new MySqlDataAdapter())
					{
						using (MySqlCommandBuilder myCommandBuilder = new MySqlCommandBuilder(da))
						{
							da.SelectCommand = new MySqlCommand(sSelectStatement, conn);
							da.Fill(ds);
							// With an sCond, an empty result does not lead to an insert, because
							// the condition concerns an existing row.
							if (ds.Tables[0].Rows.Count == 0 && sCond.Length == 0)
							{
								if (sInsertStatement == null)
								{
									return; // no insert required or available
								} 
								// needs insert in order to continue + reselect
								m_dbGlobal.SqlExec(sInsertStatement);
								// Filling into the same DataSet adds the newly inserted row to the
								// table loaded before.
								da.Fill(ds);
							}
							// The column type is read while the DataTable column is still looked
							// up by the name as passed in.
							Type dtColType = ds.Tables[0].Columns[sBlobColumnName].DataType;
							sBlobColumnName = DornenoGlobal.GetSafeSqlSymbolList(sBlobColumnName);
							sIndividualUpdate = "UPDATE " + DornenoGlobal.GetSafeSqlSymbolList(sTable) + " SET " + sBlobColumnName + "=?"+ sBlobColumnName + " WHERE " + DornenoGlobal.GetSafeSqlSymbolList(sKeyField) + "=" + m_dbGlobal.SqlEncode(sKeyValue);
							if (sCond.Length > 0)
							{
								// Add extra optimistic concurrency condition
								sIndividualUpdate += " AND (" + sCond +")";
							}
							da.UpdateCommand = new MySqlCommand(sIndividualUpdate, conn);
							// The parameter takes its value from the row column named by
							// SourceColumn, so the value set on row 0 below is what the UPDATE
							// sends.
							da.UpdateCommand.Parameters.Add(new MySqlParameter("?" + sBlobColumnName, null) { SourceColumn = sBlobColumnName });
							// sBlobColumnName is a string, so this tests whether the column type
							// is something other than System.String, such as a byte array for a
							// BLOB column.
							if (dtColType.Equals(sBlobColumnName.GetType()) == false)
							{
								// Using BLOB column
								if (sBlobData.Length > 0)
								{
									// The caller's encoding decides the stored bytes, and empty
									// text stores NULL instead of zero bytes.
									byte [] byaData = encoding.GetBytes(sBlobData);
									ds.Tables[0].Rows[0][sBlobColumnName] = byaData;
								}
								else
								{
									ds.Tables[0].Rows[0][sBlobColumnName] = DBNull.Value;
								}
							}
							else
							{
								// Individual insert/update using in place concatenation, using String
								bDoIndividualUpdate = true;
								// Reference comparison with the shared Encoding.Unicode instance,
								// so only callers passing that exact object get the replacement.
								if (encoding == Encoding.Unicode && Utf8Server == false)
									sBlobData = sBlobData.Replace('€', (char)0x80);
								ds.Tables[0].Rows[0][sBlobColumnName] = sBlobData;
							}
							// Only changed rows are sent, so the UpdateCommand runs once for row
							// 0. If it affects zero rows, ADO.NET raises the
							// DBConcurrencyException handled below.
							da.Update(ds);
						} 
					} 
				}
			}
			catch (DBConcurrencyException ex)
			{
				// Fallback for string columns: "=?DOC" in the UPDATE is replaced by the encoded
				// literal, e.g. "SET DOC=?DOC WHERE ..." becomes "SET DOC='text' WHERE ...". The
				// statement is then executed directly, and the exception is traced only when that
				// also touches no rows.
				if (bDoIndividualUpdate)
				{
					// Optimized update
					int iRows = m_dbGlobal.SqlExec(
						sIndividualUpdate.Replace("="+"?"+DornenoGlobal.GetSafeSqlSymbolList(sBlobColumnName), "="+m_dbGlobal.SqlEncode(sBlobData)));
					if (iRows == 0)
					{
						Trace.Write(ex);
					}
				}
				else
				{
					Trace.Write(ex);
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
		}
		
		/// <summary>
		/// Byte-array variant that stores btBlobData unchanged. Unlike the text overload, table and
		/// column names are used as given, and every error is traced rather than thrown.
		/// </summary>
		public void UpdateBlobColumn(string sTable, string sKeyField, string sKeyValue, 
				byte[] btBlobData, string sBlobColumnName, string sCond, string sSelectStatement, string sInsertStatement)
		{
			try
			{
				using (MySqlConnection conn = CreateDatabaseConnection(false))
				{
					DataSet ds = new DataSet("BLOB");
					using (MySqlDataAdapter da = new MySqlDataAdapter())
					{
						using (MySqlCommandBuilder myCommandBuilder = new MySqlCommandBuilder(da))
						{
							da.SelectCommand = new MySqlCommand(sSelectStatement, conn);
							da.Fill(ds);
							if (ds.Tables[0].Rows.Count == 0 && sCond.Length == 0)
							{
								if (sInsertStatement == null)
								{
									return; // no insert required or available
								} 
								// needs insert in order to continue + reselect
								m_dbGlobal.SqlExec(sInsertStatement);
								da.Fill(ds);
							}
							Type dtColType = ds.Tables[0].Columns[sBlobColumnName].DataType;

							// The WHERE clause is the text after the first " WHERE " in the
							// select. Example: "SELECT DOC FROM ITEM WHERE ITEM_KEY='A1'" gives
							// "UPDATE ITEM SET DOC=?blobvalue WHERE ITEM_KEY='A1'". The select
							// must therefore contain " WHERE " in upper case with spaces around
							// it.
							string sUpdate = "UPDATE " + sTable + " SET " + sBlobColumnName + "=?blobvalue WHERE " 
									+ sSelectStatement.Substring(sSelectStatement.IndexOf(" WHERE ") + " WHERE ".Length);
							if (sCond.Length > 0)
							{
								// Add extra optimistic concurrency condition
								sUpdate += " AND (" + sCond +")";
							}
							da.UpdateCommand = new MySqlCommand(sUpdate, conn);
							da.UpdateCommand.Parameters.Add(new MySqlParameter("?blobvalue", null) { SourceColumn = sBlobColumnName });
							// Using BLOB column
							ds.Tables[0].Rows[0][sBlobColumnName] = btBlobData;
							// The inner catch also swallows a concurrency failure, so a row that
							// no longer matches is only traced.
							try
							{
								da.Update(ds);
							}
							catch (Exception e)
							{
								Trace.WriteLine(e);
							}
						} 
					} 
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
		}

		/// <summary>
		/// Builds one INSERT with a ?name parameter per column of table sTable and lets the adapter
		/// run it for each added row. No update or delete commands are set, so only rows in the
		/// Added state can be sent.
		/// </summary>
		public void UpdateDataSet(DataSet dsUpdate, string sTable)
		{
			using (MySqlConnection conn = CreateDatabaseConnection(false))
			{
				string sSqlFields = string.Empty;
				string sSqlValues = string.Empty;
				using (MySqlDataAdapter da = new MySqlDataAdapter())
				{
					using (MySqlCommand myInsertCommand = new MySqlCommand())
					{
						// NOTE: Removed MySqlCommandBuilder for alpha 2, did not support
						// text, date, int, char4 and long
						myInsertCommand.Connection = conn;
						foreach (DataColumn dtCol in dsUpdate.Tables[sTable].Columns)
						{
							// A type without a matching case keeps VarChar.
							MySqlDbType sqldbType = MySqlDbType.VarChar;
							switch(dtCol.DataType.ToString())
							{
								case "System.String":
									sqldbType = MySqlDbType.VarChar;
									break;
								case "System.Date":
									sqldbType = MySqlDbType.DateTime;
									break;
								case "System.Int32":
									sqldbType = MySqlDbType.Int32;
									break;
								case "System.Int16":
									sqldbType = MySqlDbType.Int16;
									break;
								case "System.Int64":
									sqldbType = MySqlDbType.Int64;
									break;
							}
							// SourceColumn is the column name, so each row's value is bound to the
							// matching placeholder. DataColumn.MaxLength is -1 unless a limit was
							// set.
							myInsertCommand.Parameters.Add("?" + dtCol.ColumnName, sqldbType,
								dtCol.MaxLength, dtCol.ColumnName);
							if (sSqlFields.Length > 0)
							{
								sSqlFields = sSqlFields + ", ";
								sSqlValues = sSqlValues + ", ";
							}
							sSqlFields = sSqlFields + dtCol.ColumnName;
							sSqlValues = sSqlValues + "?" + dtCol.ColumnName;
						}
						// Example: columns ITEM_KEY and NAME give "INSERT INTO T(ITEM_KEY, NAME)
						// VALUES (?ITEM_KEY, ?NAME)".
						myInsertCommand.CommandText = 
								"INSERT INTO " + sTable + "(" + sSqlFields + ") VALUES (" + sSqlValues + ")";
						da.InsertCommand = myInsertCommand;
						da.Update(dsUpdate, sTable);
					}
				}
			}
		}
		 
		/// <summary>
		/// Rewrites a SELECT so that tables in its FROM list carry USE INDEX(...) hints. The SQL is
		/// split at the first " FROM" and the following " WHERE", the FROM part is split on commas,
		/// and each table term without a hint is checked against the comma-separated hint list.
		/// Statements without a FROM or a WHERE come back unchanged. The result is rebuilt as
		/// fields, FROM and WHERE, with the terms joined by ", ".
		/// </summary>
		public string AddIndexHint(string sSql, string sIndexHint, string sTableAlias)
		{
			// NOTE: MySQL 4.1 only (for MySQL 4.0 replace USE with IGNORE)
			if (sSql.ToUpper().StartsWith("SELECT"))
			{
				int iPos = sSql.ToUpper().IndexOf(" FROM");
				string sFields = "";
				string sFrom = "";
				string sWhere = "";
				if (iPos > 0)
				{
					sFields = sSql.Substring(0, iPos);
					// The offsets skip " FROM " (6 characters) and, below, " WHERE " (7
					// characters).
					sFrom = sSql.Substring(iPos + 6);
					iPos = sSql.ToUpper().IndexOf(" WHERE", iPos);
					if (iPos > 0)
					{
						sWhere = sSql.Substring(iPos + 7);
						sFrom = sFrom.Substring(0, sFrom.ToUpper().IndexOf(" WHERE"));
					}
					else
					{
						return sSql; // No where clause, no action needed
					}
					string[] sTables = sFrom.Split(',');
					string[] sIndexHints = sIndexHint.Split(',');
					for (int i = 0; i < sTables.Length; i++)
					{
						if (sTables[i].ToUpper().IndexOf("USE INDEX(") < 0)
						{
							sFrom = sTables[i].Trim();
							// Without an alias, only the first word of the term is compared, so
							// "ITEM I" is matched as "ITEM".
							if (sTableAlias.Length == 0)
							{
								iPos = sFrom.IndexOf(" ", 1);
								if(iPos>0)
								{
									sFrom = sFrom.Substring(0, iPos).Trim();
								}
							}
							// Any table named ITEM whose WHERE contains "ITEM_KEY IN (" always
							// gets PRIMARY, whatever the hint list says.
							if (String.Compare(sFrom, "ITEM", true) == 0
								&& sWhere.ToUpper().IndexOf("ITEM_KEY IN (") >= 0)
							{
								// Special case for ITEM: Not sure if this is ofter the optimizer to pick the right index
								//  there appeared a WHERE CLAUSE with ITEM.ITEM_KEY IN (1,2,3): different index needs to be applied
								// Workaround/Exception: Apply PRIMARY index hint (this choice seems also to be picked in this particular situation with MySQL database).
								//  On IN or OR conditions from other ORs MySQL uses index merge, see documentation:
								// "Index Merge Access Methods" section in http://dev.mysql.com/doc/refman/5.1/en/index-merge-optimization.html
								//    "In addition to cases where a merge is used to approximate the row retrieval condition, 
								//     index merge is also employed when a row retrieval condition is a disjunction of a number of range conditions.
								//     One of the relevant handler interface functions (ha_index_merge::may_pick_union())
								//     allows the optimizer to select an access plan that would use index merge union."
								//
								// NOTE: Version 3.17.898 and above documents that the index table hints must be specified in the ConfigurationSetting FULLTEXT_TABLES_INDEX.
								// If an index table hint needs to be issued in this method (through code), then this situation should be documented in the Admin documentation, but this case is not foreseen.
								sTables[i] = sTables[i] + " USE INDEX(PRIMARY)";
							} else
							{
								for (int j = 0; j < sIndexHints.Length; j++)
								{
									string sIndexHintTable = "";
									// No alias: the hint's first table-length-plus-one characters
									// must equal the table name plus "_". Example: table ITEM and
									// hint ITEM_IX_SEARCH give the prefix "ITEM_", which matches.
									if (sTableAlias.Length == 0)
									{
										if (sIndexHints[j].Length > sFrom.Length)
										{
											sIndexHintTable = sIndexHints[j].Substring(0, sFrom.Length + 1);
										}
									}
									else
									{
										// table must have alias, alias must also be specified in the IndexHint
										// e.g. A_I_COR for alias A
										int iPos2 = sIndexHints[j].IndexOf("_");
										if (iPos2 > 0)
										{
											// With an alias, the text before the hint's first "_"
											// plus the alias must equal the whole term. Example:
											// term "ITEM A", alias A and hint ITEM_IX give "ITEM
											// A_", which matches "ITEM A" + "_".
											sIndexHintTable = sIndexHints[j].Substring(0, iPos2) + " " + sTableAlias + "_";
										}
									}
									if (sIndexHintTable.Equals(sFrom + "_")
										|| (sIndexHintTable.Length == 0 && String.Compare(sIndexHint, "PRIMARY", true)==0))
									{
										// MySQL index will be USEd, placed before a join
										string sTerm = sTables[i];
										string sTrailing;
										string term2 = string.Empty;
										// The hint must follow the table name and come before any
										// join. So the term is cut at the earliest JOIN keyword,
										// e.g. "ITEM LEFT OUTER JOIN X ON ..." gives "ITEM" and "
										// LEFT OUTER JOIN X ON ...".
										if (sTerm.IndexOf(" JOIN ") > 0)
										{
											// JOIN condition in statement, is preceded with index definition
											// e.g. "FROM (SELECT DISTINCT ITEM_KEY FROM ITEM WHERE IT_SEARCH0 LIKE '60%' AND ITEM_START_VALID <= '2021-01-01 23:59:59' AND IFNULL(ITEM_END_VALID,'9999-12-31 23:59:59') >= '2021-01-01 00:00:00' ORDER BY ITEM_KEY) TEMPVIEW LEFT OUTER JOIN DORNENO_USER DECOSUSER ON DECOSUSER.ITEM_KEY=TEMPVIEW.ITEM_KEY"
											//   This is preceded by INDEX HINT ((ITEM USE INDEX(INDEX_SEARCH)))
											int iMinPos = sTerm.IndexOf(" JOIN ");
											foreach (string sTerminator in new string[]{" LEFT ", " RIGHT ", " OUTER ", " INNER ", " NATURAL "})
											{
												int iPosOther = sTerm.IndexOf(sTerminator);
												if (iPosOther > 0)
												{
													iMinPos = Math.Min(iMinPos, iPosOther);
												}
											}
											if (iMinPos > 0)
											{
												term2 = sTerm.Substring(iMinPos);
												sTerm = sTerm.Substring(0, iMinPos);
											}
										}
										// Apply USE INDEX hint before LEFT OUTER JOIN statement
										sTrailing = " USE INDEX(";
										// The index name is the hint text up to its first space.
										// Example: ITEM_IX_SEARCH yields " USE
										// INDEX(ITEM_IX_SEARCH".
										iPos = sIndexHints[j].IndexOf(" ", 1);
										if (iPos >= 0)
										{
											sTrailing += sIndexHints[j].Substring(0, iPos);
										}
										else
										{
											sTrailing += sIndexHints[j];
										}
										sTerm = sTerm + sTrailing;
										// Add trailing ")" if not exists
										if (sTerm.EndsWith(")") == false)
										{
											sTerm += ")";
										}
										sTables[i] = sTerm + term2;
										// The first matching hint wins, and later hints are not
										// applied to the same table.
										break; // Quit loop sIndexHints
									}
								}
							}
						} 
					}
					// Rebuild SQL after processing tables
					sFrom = "";
					for (int i = 0; i < sTables.Length; i++)
					{
						if(sFrom.Length == 0)
							sFrom = sFrom + sTables[i];
						else
							sFrom = sFrom + ", " + sTables[i];
					}
					// The WHERE text is kept exactly as cut out, and the original spacing of the
					// FROM terms is replaced by ", ".
					sSql = sFields + " FROM " + sFrom;
					if (sWhere.Length > 0)
						sSql = sSql + " WHERE " + sWhere;
				}
			}
			return sSql;
		} // AddIndexHint(string sSql, ...)
		 
		/// <summary>
		/// Replaces the builder's contents in place, so every holder of the same StringBuilder sees
		/// the hinted SQL.
		/// </summary>
		public void AddIndexHint(ref StringBuilder sbSql, string sIndexHint, string sTableAlias)
		{
			string sSql = AddIndexHint(sbSql.ToString(), sIndexHint, sTableAlias);
			sbSql.Remove(0, sbSql.Length);
			sbSql.Append(sSql);
		}
		 
		public string UpperWhenNeeded(string sFieldName)
		{
			// NOTE: Only required for MS Access
			return sFieldName;
		}
		 
		/// <summary>
		/// Example: AllUpper("IT_TITLE") gives "UPPER(IT_TITLE)".
		/// </summary>
		public string AllUpper(string sFieldName)
		{
			return "UPPER("+sFieldName+")";
		}
		 
		public string SqlWildcard
		{
			get 
			{
				return "%";
			}
		}
		 
		/// <summary>
		/// The column is upper-cased and the replacement is quoted only for string columns.
		/// Examples: IsNull("name","n/a",true) gives " IF(ISNULL(NAME), 'n/a', NAME) ", and
		/// IsNull("amount",0,false) gives " IF(ISNULL(AMOUNT), 0, AMOUNT) ".
		/// </summary>
		public string IsNull(string sColumn, object oReplaceValue, bool bStringColumn)
		{
			string sRpl = string.Empty;
			if (bStringColumn)
				sRpl = "'";
			return " IF(ISNULL("+sColumn.ToUpper()+"), " + sRpl+oReplaceValue.ToString()+sRpl + ", "+sColumn.ToUpper()+") ";
		}
		
		/// <summary>
		/// Indicates if sub selects are supported (MySQL 4.1 and higher)
		/// </summary>
		public bool SupportsSubSelects
		{
			get
			{
				try
				{
					// Reading ServerVersion may open a connection. A failed conversion or lookup
					// counts as not supported.
					if (DornenoGlobal.ConvertStrToNum(ServerVersion) >= 4.1)
					{
						return true;
					}
				}
				catch
				{
				}
				return false;
			}
		}
		 
		/// <summary>
		/// Example: SqlBit("FLAGS", 4, true) gives "NOT (FLAGS &amp; 4)", and with bInvert false it
		/// gives "(FLAGS &amp; 4)".
		/// </summary>
		public string SqlBit(string sFieldName, int iBit, bool bInvert)
		{
			string sRet = string.Empty;
			if(bInvert)
				sRet = "NOT ("+sFieldName+" & "+iBit.ToString()+")";
			else
				sRet = "("+sFieldName+" & "+iBit.ToString()+")";
			return sRet;
		}
		 
		/// <summary>
		/// Applies a SET to rows of a joined view by trying three forms in turn. The first is the
		/// multi-table "UPDATE tables SET ... WHERE". If that fails, it tries "UPDATE table SET ...
		/// FROM tables WHERE". If that also fails, it selects sSelFlds and updates sAdoTbl once per
		/// row. With bExecOneByOne true nothing is executed.
		/// </summary>
		public void UpdateSqlView(
			string sUpdTable, string sViewTables, string sSetPart, string sWherePart, 
			string sUpdFlds, string sSelFlds, string sAdoTbl, string sAdoKey, string sOraHint, bool bExecOneByOne)
		{
			string sSql;
			DataSet ds = new DataSet();
			if (bExecOneByOne == false)
			{
				sSql = "UPDATE " + sViewTables + " " + sSetPart + " " + sWherePart;
				try
				{
					m_dbGlobal.SqlExec(sSql);
				}
				catch // try MSSQL way
				{
					try
					{
						sSql = "UPDATE " + sUpdTable + " " + sSetPart + " FROM " + sViewTables + " " + sWherePart;
						m_dbGlobal.SqlExec(sSql);
					}
					catch // step 1, wrong server version
					{
						sSql = "SELECT ";
						string sCond = sSql + " COUNT(*) FROM " + sViewTables + " " + sWherePart;
						// The "0" prefix turns an empty or null count into "0", e.g. "" gives 0
						// and "12" gives "012", which is 12.
						if (Convert.ToInt32("0" + m_dbGlobal.SqlFirstString(sCond)) > 0)
						{
							int iCount = 1;
							sSql = sSql + sSelFlds + " FROM " + sViewTables + " " + sWherePart;
							m_dbGlobal.SqlQuery(sSql, ds, "ITEM");
							sSql = "";
							if (ds.Tables.Count > 0)
							{
								if (ds.Tables[0].Rows.Count > 0)
								{
									string[] sFields = sUpdFlds.Split(',');
									foreach (DataRow dr in ds.Tables[0].Rows)
									{
										sSql = "";
										foreach (DataColumn col in ds.Tables[0].Columns)
										{
											if (sSql.Length > 0)
												sSql = sSql + ", ";
											// Every selected column becomes a SET target under its
											// own name, so sSelFlds must use the target column
											// names and must include sAdoKey, which is read below.
											sSql = sSql + col.ColumnName.ToUpper().Trim() + "=" + m_dbGlobal.SqlEncode(dr[col]);
										}
										if (sSql.Length > 0)
										{
											sSql = "UPDATE " + sAdoTbl + " SET " + sSql +
												" WHERE " + sAdoKey + "=" + m_dbGlobal.SqlEncode(DornenoGlobal.ConvertNullAndTrim(dr[sAdoKey]));
											m_dbGlobal.SqlExec(sSql);
										}
										iCount++;
									}
								}
							}
						}
					}
				}
			}
		}
		 
		/// <summary>
		/// Re-queries SHOW KEYS on every read without caching. The comparison with "FULLTEXT" is
		/// case-sensitive here, while GetMySqlFullTextIndex ignores case.
		/// </summary>
		public bool FullTextEnabled
		{
			get 
			{
				bool bFulltext = false;
				DataSet ds = new DataSet("KEYS");
				m_dbGlobal.SqlQuery("SHOW KEYS FROM ITEM", ds, "ITEM");
				int iCount = 0;
				if (ds.Tables != null && ds.Tables.Count > 0 && ds.Tables[0].Columns.IndexOf("INDEX_TYPE") >= 0)
				{
					for (int iRow = 0; iRow < ds.Tables[0].Rows.Count; iRow++)
					{
						if (String.Compare(DornenoGlobal.ConvertNullAndTrim(ds.Tables[0].Rows[iRow]["INDEX_TYPE"]), "FULLTEXT") == 0)
						{
							// FULLTEXT index on ITEM table is enabled
							iCount = 1;
							break;
						}
					}
				}
				bFulltext = (iCount == 1);
				return bFulltext;
			}
		}
		 
		/// <summary>
		/// Each read returns a new, unopened connection, or null on failure. The caller owns and
		/// disposes it.
		/// </summary>
		public IDbConnection Connection
		{
			get 
			{
				return CreateDatabaseConnection(false);
			}
		}
		
		public bool TableExists(string sTableName)
		{
			string sSql = string.Empty;
			// Null becomes an empty name, and backslashes and quotes are escaped as in SqlEncode.
			// Because this is a LIKE pattern, % and _ in the name still act as wildcards. Example:
			// "ITEM" gives SHOW TABLE STATUS LIKE 'ITEM'.
			sSql = "SHOW TABLE STATUS LIKE '" + (sTableName ?? string.Empty).Replace("\\", "\\\\").Replace("'", "''") + "'";
			return m_dbGlobal.SqlFirstRow(sSql) != null;
		}
		 
		/// <summary>
		/// SHOW KEYS lists one row per key column, so two or more PRIMARY rows mean a primary key
		/// over at least two columns, like the one DornenoUserPrimaryKeyUpdateSqlText adds. The out
		/// value "PRIMARY KEY" is the form that update text can DROP.
		/// </summary>
		public bool DornenoUserPrimaryKeyIsUpdated(out string sDornenoUserPrimaryIndex)
		{
			bool bRet = false;
			sDornenoUserPrimaryIndex = string.Empty;
			try
			{
				DataSet dsKeys = new DataSet();
				sDornenoUserPrimaryIndex = "PRIMARY KEY";
				string sSql = "SHOW KEYS FROM DORNENO_USER";
				m_dbGlobal.SqlQuery(sSql, dsKeys, "DornenoUser");
				if (dsKeys.Tables != null && dsKeys.Tables.Count > 0)
				{
					int iPrimaryKeys = 0;
					foreach (DataRow dr in dsKeys.Tables[0].Rows)
					{
						//    DORNENO_USER.UX_INDEX_USER_ITEM is the OLD primary index and contains information in case the user par_attribute was with domain is not the same (O8B LDAP_DOMAIN\USER and LDAP_USER user par attribute)
						if (String.Compare(DornenoGlobal.ConvertNullAndTrim(dr["KEY_NAME"]), "PRIMARY", true) == 0)
						{
							iPrimaryKeys++;
						}
					}
					bRet = (iPrimaryKeys >= 2); // primary key on ITEM_IID or ITEM_KEY must already be available
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return bRet;
		}
		 
		/// <summary>
		/// Returns a script of ";\r\n"-terminated statements instead of running them. ITEM_KEY is
		/// made NOT NULL first because MySQL primary key columns cannot be nullable. The existing
		/// key is dropped only when a name is given, e.g. "PRIMARY KEY" gives "DROP PRIMARY KEY".
		/// An exception message is appended to the returned text.
		/// </summary>
		public string DornenoUserPrimaryKeyUpdateSqlText(string sDornenoUserPrimaryIndex)
		{
			StringBuilder sbSqlUpdate = new StringBuilder();
			bool bDropAvailable = (sDornenoUserPrimaryIndex != null && sDornenoUserPrimaryIndex.Length > 0);
			try
			{
				sbSqlUpdate.Append("ALTER TABLE DORNENO_USER MODIFY ITEM_KEY CHAR(32) NOT NULL;\r\n");
				if(bDropAvailable)
				{
					sbSqlUpdate.Append("ALTER TABLE DORNENO_USER DROP " + sDornenoUserPrimaryIndex + ";\r\n");
				}
				sbSqlUpdate.Append("ALTER TABLE DORNENO_USER ADD PRIMARY KEY (USER_KEY,ITEM_KEY);\r\n");
			}
			catch (Exception e)
			{
				Trace.Write(e);
				sbSqlUpdate.Append(e.Message);
			}
			return sbSqlUpdate.ToString();
		}
		
		/// <summary>
		/// Builds one SELECT per fulltext index line, joined with UNION. Each branch carries the
		/// item-type, profile, deleted, archived and created conditions. The ORDER BY and LIMIT at
		/// the end apply to the combined result, sorted on the RELEVANCE alias that every branch
		/// defines. Search terms arrive separated by "|".
		/// </summary>
		public string GetFulltextQuery(string sSearch, string sFields, string sFormula, string sItemTypes, string sBookListQuery)
		{
			string sQuery = string.Empty;
			string sFullTextIndexes = DornenoGlobal.ConvertNullAndTrim(MySqlFullTextIndexes());
			string sMatch = string.Empty;
			string sChildKeys = string.Empty;
			
			string[] sKeys = sFullTextIndexes.Replace("\r\n","\n").Split('\n');
			if (sKeys.Length > 0)
			{
				if (m_App.Config.IndexByUserProfile)
				{
					DataSet dsChildKeys = new DataSet();
					m_dbGlobal.SqlQuery(sBookListQuery, dsChildKeys, "ITEMPROFILE_USER");
					if (dsChildKeys.Tables != null && dsChildKeys.Tables.Count > 0)
					{
						foreach (DataRow dr in dsChildKeys.Tables[0].Rows)
						{
							if (sChildKeys.Length > 0)
							{
								sChildKeys += ", ";
							}
							// Child keys come from the first column of each row of sBookListQuery,
							// encoded and comma-joined, e.g. 'K1', 'K2'.
							sChildKeys += m_dbGlobal.SqlEncode(DornenoGlobal.ConvertNullAndTrim(dr[0]));
						}
					}
				}
				foreach(string sKey in sKeys)
				{
					sMatch = "MATCH(";

					// Example: the index line "TITLE|BODY" becomes "MATCH(TITLE, BODY)".
					string[] sFieldsInIndexes = sKey.Split('|');
					if(sFieldsInIndexes.Length > 0)
					{
						foreach(string sField in sFieldsInIndexes)
						{
							if(sField.Length > 0)
							{
								if(!sMatch.EndsWith("MATCH("))
								{
									sMatch += ", ";
								}
								
								sMatch += sField;
							}
						}
					}

					sMatch = sMatch + ")";
					
					if(sQuery.Length > 0)
					{
						sQuery += " UNION ";
					}

					string sAgainst;
					switch(sFormula)
					{
						case "EXACT":
							// Phrase search: "red|car" becomes the boolean-mode literal '"red
							// car"'. Double quotes inside the terms are removed first so the
							// phrase stays one quoted unit.
							sAgainst = m_dbGlobal.SqlEncode("\"" + string.Join(" ", sSearch.Split('|')).Replace("\"", string.Empty) + "\"");
							sQuery = sQuery + "SELECT " + sFields + ", " + sMatch + " AGAINST (" + sAgainst + " IN BOOLEAN MODE) AS RELEVANCE FROM ITEM WHERE " + sMatch + " AGAINST (" + sAgainst + " IN BOOLEAN MODE)";
							break;
						case "OR":
							// Natural-language mode: "red|car" becomes 'red car', and MySQL's
							// match score is used as RELEVANCE.
							sAgainst = m_dbGlobal.SqlEncode(string.Join(" ", sSearch.Split('|')));
							sQuery = sQuery + "SELECT " + sFields + ", " + sMatch + " AGAINST (" + sAgainst + ") AS RELEVANCE FROM ITEM WHERE " + sMatch + " AGAINST (" + sAgainst + ")";
							break;
						default:
							// Make sure there is a '+' at the beginning
							if(!sSearch.StartsWith("+"))
							{
								// Every term becomes required, e.g. "red|car" gives "+red +car".
								// Input already starting with "+" is used as it is, and every row
								// gets RELEVANCE 1.
								sSearch = "+" + string.Join(" +", sSearch.Split('|'));
							}
							sQuery = sQuery + "SELECT " + sFields + ", 1 AS RELEVANCE FROM ITEM WHERE " + sMatch + " AGAINST (" + m_dbGlobal.SqlEncode(sSearch) + " IN BOOLEAN MODE)";
							break;
					}
					
					if(sItemTypes.Length > 0)
					{
						sQuery += " AND " + sItemTypes;
					}
					if (m_App.Config.IndexByUserProfile && sChildKeys.Length > 0)
					{
						// Keeps items whose ITEMPROFILE_KEY2, or IT_PARENT_KEY when that is null,
						// appears in the child key list.
						sQuery += " AND COALESCE(ITEMPROFILE_KEY2, IT_PARENT_KEY) IN (" + sChildKeys + ")";
					}
					sQuery += " AND ITEM_DELETED IS NULL";
					sQuery += m_App.Item.ItemArchivedCond(string.Empty);
					sQuery += m_App.Item.ItemCreatedCondition(string.Empty);
				}
			}
			// Limit result to x rows. Most important: relevance sorted
			if (m_App.Config.IndexByUserProfile && sChildKeys.Length > 0)
			{
				// In MySQL, "LIMIT 0,2000" means offset 0 and at most 2000 rows. The
				// profile-restricted search uses the smaller limit.
				sQuery += " ORDER BY RELEVANCE DESC, ITEM_KEY LIMIT 0,2000";
			}
			else
			{
				sQuery += " ORDER BY RELEVANCE DESC, ITEM_KEY LIMIT 0,5000";
			}
            return sQuery;
		}
		 
		public string RTrimWhenNeeded(string sFieldName)
		{
			return sFieldName;
		}
		
		public string ServerVersion
		{
			get 
			{
				// CreateDatabaseConnection(true) already stores the version on success, so this
				// assignment only repeats it. A failed connection leaves the value null, and the
				// next read tries again.
				if (m_sServerVersion == null)
				{
					using (MySqlConnection conn = CreateDatabaseConnection(true))
					{
						if (conn != null)
							m_sServerVersion = conn.ServerVersion;
					}
				}
				return m_sServerVersion;
			}
		}
		 
		/// <summary>
		/// Returns false instead of throwing on failure. For example, a command that is not a
		/// MySqlCommand makes par null, and the resulting exception is caught. Data types other
		/// than the three handled cases leave the provider to infer the type from Value.
		/// </summary>
		public bool AddParameter(IDbCommand cmd, CommandParameter cmdParam)
		{
			try
			{
				// Add command parameter
				MySqlParameter par = cmd.CreateParameter() as MySqlParameter;
				par.ParameterName = m_dbGlobal.FormatParam(cmdParam.ParameterName);
				par.Direction = ParameterDirection.Input;
				switch (cmdParam.DataType)
				{
				case DbDataType.Char:
				case DbDataType.VarChar:
					par.MySqlDbType = MySqlDbType.VarChar;
					break;
				case DbDataType.Decimal:
					par.MySqlDbType = MySqlDbType.Decimal;
					break;
				case DbDataType.DateTime:
					par.MySqlDbType = MySqlDbType.DateTime;
					break;
				}
				par.Value = cmdParam.Value;
				if (cmd.Parameters.Contains(par) == false)
				{
					cmd.Parameters.Add(par);
				}
				return true;
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return false;
		}
		
		public void SqlQuery(IDbCommand cmd, DataSet dsResult, string sTableName, int iStartRecord, int iMaxRecords)
		{
			// The using disposes the caller's command when Fill ends, so it should not be reused.
			// The connection used is the one already set on the command.
			using (MySqlCommand mySqlcmd = cmd as MySqlCommand)
			{
				using (MySqlDataAdapter da = new MySqlDataAdapter(mySqlcmd))
				{
					// Set MissingSchemaAction option, default not set in .NET Framework, changed in version 1.0.0.15
					if (da.MissingSchemaAction != m_dbGlobal.MissingSchemaAction)
					{
						da.MissingSchemaAction = m_dbGlobal.MissingSchemaAction;
					}
					da.Fill(dsResult, iStartRecord, iMaxRecords, sTableName);
				}
			}
		}
		
		/// <summary>
		/// Matches the ?name placeholders built in UpdateBlobColumn and UpdateDataSet.
		/// </summary>
		public string ParameterChar
		{
			get 
			{
				return "?";
			}
		}
		 
		/// <summary>
		/// No pooled state is cleared, so calling this has no effect.
		/// </summary>
		public void ClearPool(IDbConnection conn)
		{
		}
		
		public NameValueCollection ServerMessages
		{
			get 
			{
				// Null until the current connection raises a message, and cleared again when the
				// next connection is created.
				return m_oServerMessages;
			}
		}
		 
		private void InitializeServerMessages(MySqlConnection conn)
		{
			try
			{
				// Messages from earlier connections are dropped here, so ServerMessages reflects
				// only the newest connection.
				if (m_oServerMessages != null)
				{
					m_oServerMessages.Clear();
					m_oServerMessages = null;
				}
				if (conn != null)
				{
					conn.InfoMessage += new MySqlInfoMessageEventHandler(conn_InfoMessage);
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
		}
		 
		/// <summary>
		/// The collection is created on demand, sized to the first batch of messages. Keys are
		/// error codes as text, and NameValueCollection keeps every message added under the same
		/// code.
		/// </summary>
		private void conn_InfoMessage(object sender, MySqlInfoMessageEventArgs e)
		{
			if (e.errors.Length > 0)
			{
				if (m_oServerMessages == null)
				{
					m_oServerMessages = new NameValueCollection(e.errors.Length);
				}
				for (int i = 0; i < e.errors.Length; i++)
				{
					m_oServerMessages.Add(e.errors[i].Code.ToString(), e.errors[i].Message);
				}
			}
		}
		
		private bool Utf8Server
		{
			get 
			{
				if (m_iUtf8Server < 0)
				{
					// Set to 0 before the query, so a failed lookup or a re-entrant read during it
					// counts as not utf8, and the server is asked only once.
					m_iUtf8Server = 0;
					try
					{
						DataRow dr = m_dbGlobal.SqlFirstRow("SHOW VARIABLES WHERE VARIABLE_NAME LIKE 'CHARACTER_SET_SERVER'");
						if (dr != null)
						{
							string sVal = dr["Value"] as string;
							if (sVal != null)
							{
								// Only the exact name "utf8", ignoring case, sets the flag. A
								// value such as "utf8mb4" leaves it at 0.
								if (String.Compare(sVal, "utf8", true) == 0)
								{
									m_iUtf8Server = 1;
								}
							}
						}
					}
					catch (Exception e)
					{
						Trace.Write(e);
					}
				}
				return m_iUtf8Server == 1;
			}
		}
		 
		/// <summary>
		/// Reverses SqlEncode when no delimiters were added. The curly-quote escapes are undone
		/// before the backslash pairs. Example: O''Brien\\x gives O'Brien\x. The € substitution is
		/// not reversed.
		/// </summary>
		public string DecodeStringValue(string sEncodedValue)
		{
			StringBuilder sb = new StringBuilder(sEncodedValue);
			sb.Replace("''", "'");
			sb.Replace("\\’", "’");
			sb.Replace("\\‘", "‘");
			sb.Replace("\\\\", "\\");
			return sb.ToString();
		}
		
		public void SetSqlCommandContext(IDbCommand cmd, DornenoApp.SqlCommandParam sqlCmd)
		{
			// No implementation by default, can be extended to support applicationname in query commands, to evaluate as param in server
		}
		
		public void SetSqlCommandContext(IDataAdapter da, DornenoApp.SqlCommandParam sqlCmd)
		{
			// No implementation by default, can be extended to support applicationname in query commands, to evaluate as param in server
			// changed in 1.0.0.38
		}
		 
		/// <summary>
		/// Get flag indicating if SqlParameter parsing should be skipped (Added in 1.0.0.38).
		/// </summary>
		public bool DisableSqlParameterParsing
		{
			get
			{
				// Should be enabled for this data layer, do not check QueryCache
				return (m_App == null || m_App.Config.DisableSqlParameterParsing);
			}
		}
		
		/// <summary>
		/// Get limit on number of parameters (0 is off/no limit)
		/// </summary>
		public int MaxParameterCount
		{
			get
			{
				// 0 means no limit, and it is also the value when no App is set.
				int iMax = 0;
				if(m_App != null)
				{
					iMax = m_App.Config.MaxParameterCount;
				}
				return iMax;
			}
		}
		
		public IDataAdapter GetDataAdapter(IDbCommand cmd)
		{
			// A command that is not a MySqlCommand gives an adapter with a null select command.
			return new MySqlDataAdapter(cmd as MySqlCommand);
		}
		 
		public void SetStatementCache(IDbCommand cmdRet, bool bAddStatementToCache)
		{
			// No functionality in MySQL
			return;
		}
		
	} // End Class DornenoMySqlConnection
}
