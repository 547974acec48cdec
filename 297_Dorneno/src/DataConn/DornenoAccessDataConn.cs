using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Text;
using Dorneno.DornenoApp;
using Db = Dorneno.DornenoApp.Db;

namespace Dorneno.DataConn
{
	/// <summary>
	/// Database connection to an Access database using OleDb.
	/// </summary>
	class DornenoAccessDataConn : IDornenoDatabaseConnection
	{
		private App m_App;								// the app
		private DefaultDb m_dbGlobal;					// the data access
		private string m_sConnectionstring;				// the database connectionstring

		#region IDornenoDatabaseConnection Members

		/// <summary>
		/// Initializer for the data access
		/// </summary>
		/// <param name="app">the app (required to link) into Dorneno Doc</param>
		/// <param name="dbGlobal">the database</param>
		/// <param name="sConnectionstring">the connectionstring</param>
		public void InitDb(App app, DefaultDb dbGlobal, string sConnectionstring)
		{
			m_App = app;
			m_dbGlobal = dbGlobal;
			m_sConnectionstring = sConnectionstring;
		}
		/// <summary>
		/// Will add an index hint to the table in the select statement
		/// </summary>
		/// <param name="sSql">the sql</param>
		/// <param name="sIndexHint">the index hint</param>
		/// <param name="sTableAlias">the table alias</param>
		/// <returns>the new sql statement</returns>
		public string AddIndexHint(string sSql, string sIndexHint, string sTableAlias)
		{
			return sSql;
		}
		/// <summary>
		/// Will add an index hint to the table in the select statement (not supported by OleDb)
		/// </summary>
		/// <param name="sbSql">the sql</param>
		/// <param name="sIndexHint">the index hint</param>
		/// <param name="sTableAlias">the table alias</param>
		public void AddIndexHint(ref StringBuilder sbSql, string sIndexHint, string sTableAlias)
		{
		}
		/// <summary>
		/// extract a field string in upper case (when needed)
		/// </summary>
		/// <param name="sFieldName">the fieldname</param>
		public string AllUpper(string sFieldName)
		{
			return sFieldName;
		}
		/// <summary>
		/// DataConn.Connection returns a NEW connection
		/// </summary>
		public IDbConnection Connection
		{
			// Callers of Connection take null for no database (the failure is traced).
			get { try { return CreateDatabaseConnection(false); } catch { return null; } }
		}
		/// <summary>
		/// Accept a String when a date is required in the SQL statement
		/// </summary>
		public string DateToSql(DateTime date, bool bUseTime)
		{
			// The date is written as an unambiguous year-month-day literal; the time part is
			// included when bUseTime is set.
			if (bUseTime)
				return string.Format(System.Globalization.CultureInfo.InvariantCulture, "#{0:yyyy-MM-dd HH:mm:ss}#", date);
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "#{0:yyyy-MM-dd}#", date);
		}
		/// <summary>
		/// returns an sql statement (if available)
		/// </summary>
		public bool DornenoUserPrimaryKeyIsUpdated(out string sDornenoUserPrimaryIndex)
		{
			sDornenoUserPrimaryIndex = string.Empty;
			return false;
		}
		/// <summary>
		/// returns an sql statement to update the primary index (if available)
		/// </summary>
		public string DornenoUserPrimaryKeyUpdateSqlText(string sDornenoUserPrimaryIndex)
		{
			return string.Empty;
		}
		/// <summary>
		/// Whether full text is enabled
		/// </summary>
		public bool FullTextEnabled
		{
			get { return false; }
		}
		/// <summary>
		/// Is null?
		/// </summary>
		public string IsNull(string sColumn, object oReplaceValue, bool bStringColumn)
		{
			string sDelimiter = string.Empty;
			if (bStringColumn)
				sDelimiter = "\"";

			// Builds an Nz fallback; string columns get double quotes around the replacement, for
			// example Nz(NAME, "x"), numbers stay bare as Nz(QTY, 0).
			return string.Format(" Nz({0}, {1}{2}{1})", sColumn, sDelimiter, oReplaceValue.ToString());
		}
		/// <summary>
		/// get an sql statement with the bit
		/// </summary>
		public string SqlBit(string sFieldName, int iBit, bool bInvert)
		{
			throw new NotImplementedException();
		}
		/// <summary>
		/// Returns the concatenation character of the sql
		/// </summary>
		public string SqlConcat
		{
			get { return "&"; }
		}
		/// <summary>
		/// encodes the data for sql
		/// </summary>
		public string SqlEncode(string sData, bool bAddDelimiters)
		{
			// Single quotes are doubled, so O'Neil becomes O''Neil; with delimiters the result is
			// 'O''Neil'.
			if (sData != null)
				sData = sData.Replace("'", "''");
			if (bAddDelimiters)
				sData = "'" + sData + "'";
			return sData;
		}
		/// <summary>
		/// executes an Sql Statement returns the number of effected rows
		/// </summary>
		public int SqlExec(IDbCommand cmd)
		{
			// A fresh open connection is created and disposed around the call, but it is not
			// assigned to the command, so the command must already carry its own connection.
			using (CreateDatabaseConnection(true))
			{
				return cmd.ExecuteNonQuery();
			}
		}
		/// <summary>
		/// not supported by OleDb
		/// </summary>
		public DateTime SqlFirstDate(IDbCommand cmd)
		{
			throw new NotImplementedException();
		}
		/// <summary>
		/// not supported by OleDb
		/// </summary>
		public int SqlFirstNum(IDbCommand cmd)
		{
			throw new NotImplementedException();
		}
		/// <summary>
		/// not supported by OleDb
		/// </summary>
		public DataRow SqlFirstRow(IDbCommand cmd)
		{
			throw new NotImplementedException();
		}
		/// <summary>
		/// returns the first string of a query
		/// </summary>
		public string SqlFirstString(IDbCommand cmd)
		{
			// As with SqlExec, the command runs on its own connection; a null result becomes an
			// empty string and a value has its trailing spaces removed.
			using (CreateDatabaseConnection(true))
			{
				object oRes = cmd.ExecuteScalar();
				if (oRes != null)
					return oRes.ToString().TrimEnd();
				return string.Empty;
			}
		}
		/// <summary>
		/// Executes an SQL Statement and will fill the dataset with all results (using paging, startrecord and maxrecords)
		/// </summary>
		public void SqlQuery(string sSql, DataSet dsResult, string sTableName, int iStartRecord, int iMaxRecords)
		{
			// The connection is not opened here; the adapter opens and closes it itself during
			// Fill.
			using (OleDbConnection dbConn = CreateDatabaseConnection(false))
			{
				using (OleDbDataAdapter da = new OleDbDataAdapter(sSql, dbConn))
				{
					// The adapter follows the shared schema behaviour so tables filled here get
					// the same columns as with other providers.
					if (da.MissingSchemaAction != m_dbGlobal.MissingSchemaAction)
						da.MissingSchemaAction = m_dbGlobal.MissingSchemaAction;

					// iStartRecord and iMaxRecords skip and limit rows on the client; all rows are
					// still read from the database.
					da.Fill(dsResult, iStartRecord, iMaxRecords, sTableName);
				}
			}
		}
		/// <summary>
		/// Substring in Db
		/// </summary>
		public string SqlSubstr(string sInputText, int iStartIndex, int iLength, string sColumnAlias)
		{
			throw new NotImplementedException();
		}
		/// <summary>
		/// The wildcard character of SQL
		/// </summary>
		public string SqlWildcard
		{
			get { return "*"; }
		}
		/// <summary>
		/// Whether the sql supports subselects
		/// </summary>
		public bool SupportsSubSelects
		{
			get { return false; }
		}
		/// <summary>
		/// true when the specified table exists
		/// </summary>
		public bool TableExists(String sTableName)
		{
			using (OleDbConnection dbConn = CreateDatabaseConnection(true))
			{
				// The name is quoted with doubled single quotes for the DataTable filter; a match
				// of any row means the table exists.
				return dbConn.GetSchema("tables").Select(string.Format("TABLE_NAME = '{0}'", sTableName == null ? null : sTableName.Replace("'", "''"))).Length == 0 ? false : true;
			}
		}
		/// <summary>
		/// Parse the connectstring from Admin.ini
		/// </summary>
		public void TranslateAdminConnect(string sConnectstringFromAdminIni, out string sDbType,
		                                  out string sServer, out string sDatabase, out string sUser,
		                                  out string sPassword, out string sPort)
		{
			throw new NotImplementedException();
		}
		/// <summary>
		/// Will update a Blob column using an Sql select statement and iterating the record sets in that select statement and will update the blob column.
		/// When no records are found for the select statement a new record will be created using the provided InsertStatement
		/// </summary>
		public void UpdateBlobColumn(string sTable, string sKeyField, string sKeyValue, byte[] btBlobData, string sBlobColumnName, string sCond, string sSelectStatement, string sInsertStatement)
		{
			throw new NotImplementedException();
		}
		/// <summary>
		/// Will update a Blob column using an Sql select statement and iterating the recordsets in that select statement and will update the blob column.
		/// When no records are found for the select statement a new record will be created using the provided InsertStatement.
		/// </summary>
		public void UpdateBlobColumn(string sTable, string sKeyField, string sKeyValue, string sBlobData, string sBlobColumnName, string sCond, Encoding encoding, string sSelectStatement, string sInsertStatement)
		{
			throw new NotImplementedException();
		}
		/// <summary>
		/// Updats a Dataset to a Db.Table
		/// </summary>
		/// <param name="dsUpdate">the DataSet to update</param>
		/// <param name="sTable">the table to update</param>
		public void UpdateDataSet(DataSet dsUpdate, string sTable)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Updates a Dorneno Doc 'COMBINEDRECORD
		/// </summary>
		/// <param name="sUpdTable">main table to update</param>
		/// <param name="sViewTables">joined tables</param>
		/// <param name="sSetPart">the update part</param>
		/// <param name="sWherePart">the where clause</param>
		/// <param name="sUpdFlds">the updated fields</param>
		/// <param name="sSelFlds">the selected fields</param>
		/// <param name="sAdoTbl">ADO Table</param>
		/// <param name="sAdoKey">ADO Key of the table</param>
		/// <param name="sOraHint">Oracle only. NOT SUPPORTED.</param>
		/// <param name="bExecOneByOne">whether the statements are executed on by one. Not supported by OleDb dataproviders.</param>
		public void UpdateSqlView(string sUpdTable, string sViewTables, string sSetPart, string sWherePart, string sUpdFlds, string sSelFlds, string sAdoTbl, string sAdoKey, string sOraHint, bool bExecOneByOne)
		{
			throw new NotImplementedException();
		}
		/// <summary>
		/// the exctended upper only when needed
		/// </summary>
		public string UpperWhenNeeded(string sFieldName)
		{
			return sFieldName;
		}
		/// <summary>
		/// returns an sql query for full text search
		/// </summary>
		/// <param name="sSearch">what to find</param>
		/// <param name="sFields">where to find</param>
		/// <param name="sFormula">custom formula</param>
		/// <param name="sItemTypes">search on what book item</param>
		/// <param name="sBookKeyQuery">the base query used to get the bookkeys</param>
		public string GetFulltextQuery(string sSearch, string sFields, string sFormula, string sItemTypes, string sBookKeyQuery)
		{
			throw new NotImplementedException();
		}
		/// <summary>
		/// the extended rtrim only when needed
		/// </summary>
		public string RTrimWhenNeeded(string sFieldName)
		{
			return sFieldName;
		}
		/// <summary>
		/// The version of the server
		/// </summary>
		public string ServerVersion
		{
			get 
			{ 
				return "10.0";
			}
		}
		public bool AddParameter(IDbCommand cmd, Db.CommandParameter cmdParam)
		{
			throw new NotImplementedException();
		}
		public void SqlQuery(IDbCommand cmd, DataSet dsResult, string sTableName, int iStartRecord, int iMaxRecords)
		{
			// The using block disposes the caller's command when the query finishes, so the
			// command cannot be reused afterwards.
			using (OleDbCommand cmdOleDb = cmd as OleDbCommand)
			{
				using (OleDbDataAdapter da = new OleDbDataAdapter(cmdOleDb))
				{
					if (da.MissingSchemaAction != m_dbGlobal.MissingSchemaAction)
						da.MissingSchemaAction = m_dbGlobal.MissingSchemaAction;

					da.Fill(dsResult, iStartRecord, iMaxRecords, sTableName);
				}
			}
		}
		/// <summary>
		/// The character to be prefixed to parameter names (not supported by OleDb)
		/// </summary>
		public string ParameterChar
		{
			get { throw new NotImplementedException(); }
		}
		/// <summary>
		/// Creates a new connection
		/// </summary>
		/// <param name="bOpen">true when must be opened now</param>
		private OleDbConnection CreateDatabaseConnection(bool bOpen)
		{
			try
			{
				// First create a database connection
				OleDbConnection dbConn = new OleDbConnection(m_sConnectionstring);
				if (bOpen)
					dbConn.Open();
				// Each new connection resets the collected server messages, so ServerMessages only
				// reflects connections created since the last call.
				InitializeServerMessages(dbConn);
				return dbConn;
			}
			catch (Exception e)
			{
				Trace.Write(e);
				throw;
			}
			// Failures are traced and rethrown, so callers receive the original exception when
			// the connection cannot be created or opened.
			return null;
		}
		/// <summary>
		/// encodes the LIKE operator
		/// </summary>
		public string EncodeLikeCondition(string sCondition)
		{
			return sCondition;
		}

		/// <summary>
		/// Opens and closes the connection in order to flush and clear the connectionpool (not implemented on Oledb)
		/// </summary>
		public void ClearPool(IDbConnection conn)
		{
		}
		/// <summary>
		/// Provides access to all server messages
		/// </summary>
		public NameValueCollection ServerMessages
		{
			get { return m_oServerMessages; }
		}

		private NameValueCollection m_oServerMessages;

		/// <summary>
		/// Clears the server messages and attaches to the InfoMessage event
		/// </summary>
		private void InitializeServerMessages(OleDbConnection conn)
		{
			try
			{
				// Messages are dropped and the collection is set back to null; it is recreated
				// only when a message with errors arrives.
				if (m_oServerMessages != null)
				{
					m_oServerMessages.Clear();
					m_oServerMessages = null;
				}
				if (conn != null)
					conn.InfoMessage += new OleDbInfoMessageEventHandler(conn_InfoMessage);
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
		}

		private void conn_InfoMessage(object sender, OleDbInfoMessageEventArgs e)
		{
			// Messages are keyed by native error number; several messages with the same number are
			// kept together under that key.
			if (e.Errors.Count > 0)
			{
				if (m_oServerMessages == null)
					m_oServerMessages = new NameValueCollection(e.Errors.Count);

				for (int idx = 0; idx < e.Errors.Count; idx++)
					m_oServerMessages.Add(e.Errors[idx].NativeError.ToString(), e.Errors[idx].Message);
			}
		}
		/// <summary>
		/// Decodes a string value that was encoded with SqlEncode()
		/// </summary>
		/// <param name="sEncodedValue">the string</param>
		/// <returns>the decoded string</returns>
		public string DecodeStringValue(string sEncodedValue)
		{
			// Reverses the quote doubling of SqlEncode; delimiters added by SqlEncode are not
			// removed here.
			return sEncodedValue.Replace("''", "'");
		}
		/// <summary>
		/// Adds context for the server. The context is available in the browser and it is logged on the server.
		/// </summary>
		public void SetSqlCommandContext(IDbCommand cmd, Dorneno.DornenoApp.SqlCommandParam sqlCmd)
		{
		}
		/// <summary>
		/// Adds context for the server. The context is available in the browser and it is logged on the server.
		/// </summary>
		public void SetSqlCommandContext(IDataAdapter da, Dorneno.DornenoApp.SqlCommandParam sqlCmd)
		{
		}
		/// <summary>
		/// Returns true if sql params can be disabled as command parameters.
		/// Only Odbc & Oledb dataproviders support disabling prameters parsing.
		/// </summary>
		public bool DisableSqlParameterParsing
		{
			get { return true; }
		}
		/// <summary>
		/// The maximum # of parameters for a command
		/// </summary>
		public int MaxParameterCount
		{
			get
			{
				// Zero is returned when no app has been set through InitDb.
				int nMax = 0;

				if (m_App != null)
					nMax = m_App.Config.MaxParameterCount;

				return nMax;
			}
		}
		/// <summary>
		/// Returns a data adapter related to the driver
		/// </summary>
		public IDataAdapter GetDataAdapter(IDbCommand cmd)
		{
			return new OleDbDataAdapter((OleDbCommand)cmd);
		}

		/// <summary>
		/// Override DLL invoke statement caching (if supported by the dataprovider)
		/// </summary>
		/// <param name="cmdRet">the statement to add in cache</param>
		/// <param name="bAddStatementToCache">use the statement in command cache or not</param>
		public void SetStatementCache(IDbCommand cmdRet, bool bAddStatementToCache)
		{
		}
		#endregion
	}
}
