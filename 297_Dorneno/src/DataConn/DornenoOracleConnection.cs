using System;
using System.Text;
using System.Data;
using System.Collections.Specialized;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using System.Diagnostics;
using System.Data.OracleClient;

using System.Runtime.InteropServices;

using System.Configuration;

namespace Dorneno.DataConn
{
	/// <summary>
	/// Summary description for DornenoOracleConnection.
	/// </summary>
	public class DornenoOracleConnection : IDornenoDatabaseConnection
	{
		private string				m_sConnectionString;
		private App					m_App;
		private string				m_sServerVersion;
		private DefaultDb			m_dbGlobal;
		private NameValueCollection m_oServerMessages = null;
		private static bool			m_bNlsSortParameterSet = false;
		private int					m_iSupportsUnistr = -1;

		public DornenoOracleConnection()
		{
		
		}

		/// <summary>
		/// Init DornenoOracleConnection object
		/// </summary>
		/// <param name="app">Pointer to app-object</param>
		/// <param name="dbGlobal">Pointer to DefaultDb object</param>
		/// <param name="sConnectionstring">Connectstring to use</param>
		public void InitDb(App app, DefaultDb dbGlobal, string sConnectionstring)
		{
			m_App				= app;
			m_dbGlobal			= dbGlobal;
			m_sConnectionString = sConnectionstring;
			
			//Make sure we include additional AppSettings["CONNECTIONSETTINGS"] in connectionstring used
			try
			{
				if (app.Config.AppSettings != null)
				{
					string sAdditionalConnSettings = app.Config.AppSettings["CONNECTIONSETTINGS"];
					if (sAdditionalConnSettings != null && sAdditionalConnSettings.Length > 0)
					{
						// The separator is added to whichever side lacks it; when the base string
						// lacks a trailing semicolon the additional settings are appended as they
						// are.
						if (!m_sConnectionString.EndsWith(";"))
							m_sConnectionString = m_sConnectionString + ";";
						else if (!sAdditionalConnSettings.EndsWith(";"))
							sAdditionalConnSettings += ";";
						m_sConnectionString = m_sConnectionString + sAdditionalConnSettings;
					}
				}
			}
			catch
			{ //Cannot occur
			}
		}

		/// <summary>
		/// Break up the string read from the admin.ini file and translate this into database-unspecific strings
		/// Many databases have the same connect-format in admin.ini, but not all
		/// </summary>
		/// <param name="sConnectstringFromAdminIni">Database Connectstring read from admin.ini</param>
		/// <param name="sDbType">Database type, SQLSERVER, ORACLE</param>
		/// <param name="sServer">Databaseserver/host to connect to</param>
		/// <param name="sDatabase">Alias name to use in client for database to connect to</param>
		/// <param name="sUser">User to connect with</param>
		/// <param name="sPassword">Password of user to connect with</param>
		/// <param name="sPort">Port to use when connecting to server</param>
		public void TranslateAdminConnect(string sConnectstringFromAdminIni, out string sDbType, out string sServer, out string sDatabase, out string sUser, out string sPassword, out string sPort)
		{
			if (!sConnectstringFromAdminIni.EndsWith(";"))
				sConnectstringFromAdminIni = sConnectstringFromAdminIni + ";";

			sConnectstringFromAdminIni.ToUpper();

			sDbType		= "";
			sServer		= "";
			sDatabase	= "";
			sUser		= "";
			sPassword	= "";
			sPort		= "";

			sDbType = "ORACLE";
			DefaultDb.TranslateOracleConnectionString(sConnectstringFromAdminIni, ref sDatabase, ref sUser, ref sPassword);
		}

        /// <summary>
        /// Create connection string for database connect
        /// </summary>
        /// <param name="sDbServerName">Name/IP of server</param>
        /// <param name="sDbName">Database to connect to</param>
        /// <param name="sDbUser">Username to connect with</param>
        /// <param name="sDbPassWord">Password for username</param>
        private void CreateConnectionString(string sDbServerName, string sDbName, string sDbUser, string sDbPassWord, string sPort)
		{
			m_dbGlobal.DatabaseName		= sDbName;
			m_dbGlobal.DatabaseServer	= sDbServerName;
			m_dbGlobal.DatabaseUser		= sDbUser;

			m_sConnectionString = "DATA SOURCE=" + sDbName + ";" + "USER ID=" + sDbUser + ";" + "PASSWORD=" + sDbPassWord + ";";
		}

		public void SqlQuery(string sSql, DataSet dsResult, string sTableName, int iStartRecord, int iMaxRecords)
		{
			using (OracleConnection oConn = this.CreateDatabaseConnection(false))
			{
				using (OracleCommand cmd = (OracleCommand)DornenoParseSql.ParseParams(this, oConn, ref sSql))
				{
					using (OracleDataAdapter da = new OracleDataAdapter(cmd))
					{
						if (da.MissingSchemaAction != m_dbGlobal.MissingSchemaAction)
							da.MissingSchemaAction = m_dbGlobal.MissingSchemaAction;
						da.Fill(dsResult, iStartRecord, iMaxRecords, sTableName);
					}
				}
			}
		}

		/// <summary>
		/// Create database connection based on database members
		/// </summary>
		/// <returns></returns>
		private OracleConnection CreateDatabaseConnection()
		{
			return this.CreateDatabaseConnection(true);
		}
		
		private OracleConnection CreateDatabaseConnection(bool bOpen)
		{
			try
			{
				OracleConnection oConn = new OracleConnection(m_sConnectionString);
				
				if (!m_bNlsSortParameterSet)
				{
					try
					{
						// The flag is static and set before the attempt, so the machine-level
						// NLS_SORT check runs at most once per process, even when setting the
						// variable fails.
						m_bNlsSortParameterSet = true;
						if (System.Configuration.ConfigurationSettings.AppSettings["SKIPNLSSORTENV"] == null)
						{
							string strNlsSort = Environment.GetEnvironmentVariable("NLS_SORT", EnvironmentVariableTarget.Machine);
							if (string.IsNullOrEmpty(strNlsSort) || string.Compare(strNlsSort, "DUTCH") != 0)
								Environment.SetEnvironmentVariable("NLS_SORT", "DUTCH", EnvironmentVariableTarget.Machine);
						}
					}
					catch
					{
						Trace.WriteLine("Failed to set NLS_SORT environment variable. Specify in environment variable or init.ora explicitly");
					}
				}

				// When bOpen is false the connection is still opened once to read the server
				// version and then closed again, so the caller gets a closed connection.
				if (bOpen || m_sServerVersion == null)
				{
					oConn.Open();
					if (oConn.State == ConnectionState.Open)
						m_sServerVersion = oConn.ServerVersion;
					if (!bOpen)
						oConn.Close();
				}

				// Any messages collected from an earlier connection are discarded here, so
				// ServerMessages only reflects the most recently created connection.
				this.InitializeServerMessages(oConn);
				return oConn;
			}
			catch (Exception	oEx)
			{
				Trace.Write(oEx);
			}

			// Any failure while creating or opening is traced and turned into a null result, so
			// callers that wrap this in using or call methods on it must cope with null.
			return null;
		}

		public string SqlEncode(string sData, bool bAddDelimiters)
		{
			// Quotes are doubled before any unistr encoding, so the doubled quotes end up inside
			// the unistr literal as well.
			sData = (sData ?? string.Empty).Replace("'", "''");
			if ( bAddDelimiters )
			{
				bool blnDataEncoded = false;
				// Only values up to 250 characters are tried as unistr; longer values are always
				// emitted as a plain quoted literal.
				if (sData.Length <= 250)
				{
					if (this.SupportsUnistr)
						blnDataEncoded = OracleEncodeAsUnistr(ref sData);	
				}
				if (!blnDataEncoded)
					sData = "'" + sData + "'";
			}
			return sData;
		}

		internal static bool OracleEncodeAsUnistr(ref string sData)
		{
			bool blnDataEncoded = false;
			Encoding oEncoding = System.Text.Encoding.GetEncoding(1252);	// Asume this is the standard encoding
			System.Text.StringBuilder sbData = new StringBuilder(sData);
			// Backslashes are doubled first because unistr treats a backslash as the start of an
			// escape; this runs before the loop so the inserted escapes are not doubled
			// themselves.
			sbData.Replace("\\", "\\\\");

			// The loop runs from the end so that replacing one character with a six-character
			// escape does not shift the positions still to be visited.
			for (int i = sbData.Length - 1; i >= 0; i--)
			{
				char chData = sbData[i];
				int iDataValue = (int)chData;
				if (iDataValue > 127)
				{
					// A character is escaped only when its code-page 1252 round trip falls to 127
					// or below, that is when it would otherwise be stored as a plain ASCII
					// substitute; characters that survive the round trip stay literal.
					if (oEncoding.GetString(oEncoding.GetBytes(chData.ToString()))[0] <= 127)
					{
						blnDataEncoded = true;
						sbData.Remove(i, 1);
						// Each character becomes a backslash plus four lowercase hex digits of its
						// UTF-16 value, for example a char with value 0x0141 becomes \0141.
						sbData.Insert(i, string.Format("\\{0:x4}", iDataValue));
					}
				}
			}

			// The result is wrapped in unistr only when at least one character was escaped;
			// otherwise sData keeps its plain form and the caller adds the quotes.
			if (blnDataEncoded)
				sData = "unistr('" + sbData.ToString() + "')";
			return blnDataEncoded;
		}

		/// <summary>
		/// Check if database version supports unistr method
		/// </summary>
		private bool SupportsUnistr
		{
			get
			{
				// The result is computed once and cached: -1 means not checked yet, 0 unsupported,
				// 1 supported.
				if (this.m_iSupportsUnistr < 0)
				{
					this.m_iSupportsUnistr = 0;
					string[] sVersions = this.ServerVersion.Split('.');
					//Only ORACLE 9.1 and higher supported
					if(sVersions.Length >= 2 && Dorneno.EvdaBex.DornenoGlobal.ConvertStrToNum(sVersions[0] + "." + sVersions[1], ".")>=9.1 )
					{
						this.m_iSupportsUnistr = 1;
					}
				}
				
				bool bSupportsUnistr = (this.m_iSupportsUnistr > 0);
				return bSupportsUnistr;
			}
		}

		public string EncodeLikeCondition(string sCondition)
		{
			return sCondition;
		}

		public string SqlConcat
		{
			get
			{
				return " || ";
			}
		}

		public string SqlSubstr(string sInputText, int iStartIndex, int iLength, string sColumnAlias)
		{
			string sSql = "SUBSTR(" + sInputText + "," + iStartIndex.ToString() + "," + iLength.ToString() + ")";
			if (sColumnAlias != null && sColumnAlias.Length > 0)
				sSql = sSql + " AS " + sColumnAlias;
			return sSql;
		}

		public string DateToSql(DateTime date, bool bUseTime)
		{
			string sDateTime = "";
			if (bUseTime)
			{
				sDateTime = date.ToString("dd-MM-yyyy HH:mm:ss");
			}
			else
			{
				sDateTime = date.ToString("dd-MM-yyyy");
			}

			sDateTime = "To_Date('" + sDateTime + "', " + "'DD-MM-YYYY";
			if (bUseTime)
				sDateTime += " HH24:MI:SS";
			sDateTime += "')";
			return sDateTime;
		}

		/// <summary>
		/// Update a Clob or a BLob field
		/// </summary>
		/// <param name="sTable">Name of columns table</param>
		/// <param name="sKeyField">Name of key column in table</param>
		/// <param name="sKeyValue">Value of key field in specific row</param>
		/// <param name="sBlobData">Data to store in blob</param>
		/// <param name="sBlobColumnName">Name of Blob column</param>
		/// <param name="sCond">Additional condition to be applied to the resulting dataset after select issued</param>
		/// <param name="encoding">Encoding format to use on sBlobData before storing</param>
		/// <param name="sSelectStatement">Optional selectstatement to use</param>
		/// <param name="sInsertStatement">Optional insertstatement</param>
		public void UpdateBlobColumn(string sTable, string sKeyField, string sKeyValue, string sBlobData, string sBlobColumnName, string sCond, Encoding encoding, string sSelectStatement, string sInsertStatement)
		{
			try
			{
				// Create DataSet and DataAdapter

				// Select records from database from a specific table
				// Note you have to set the connection of the command

				OracleType oDataType = m_dbGlobal.GetOracleDataTypeFromColumn(sTable, sBlobColumnName);

				if (m_App.Config.UseOracleDataClient)
				{
					// Use Oracle data access client libraries
					DornenoOracleLob oLobExt = new DornenoOracleLob(m_dbGlobal, m_App, false);

					// Character columns and empty data go through the string overload; only
					// non-empty data for other column types is converted to bytes with the given
					// encoding.
					if (oDataType == OracleType.Clob || oDataType == OracleType.VarChar || oDataType == OracleType.LongVarChar || sBlobData == null || sBlobData.Length == 0)
					{
						// A false result from the Oracle client path falls through to the ADO.NET
						// path below instead of giving up.
						if (oLobExt.UpdateOracleLob(sTable, sKeyField, sKeyValue, sBlobData, sBlobColumnName, sSelectStatement, sInsertStatement, oDataType))
							return;
					}
					else
					{
						byte[] baData = encoding.GetBytes( sBlobData );
						if (oLobExt.UpdateOracleLob(sTable, sKeyField, sKeyValue, baData, sBlobColumnName, sSelectStatement, sInsertStatement))
							return;
					}
				}

				// Use .NET Base class ADO data access

				using (OracleConnection oconn = this.CreateDatabaseConnection(false))
				{
					DataSet ds = new DataSet();
					using (OracleDataAdapter da = new OracleDataAdapter( ))
					{
						// Aanmaken van het Command object
						using (OracleCommandBuilder cmdBldr = new OracleCommandBuilder(da))
						{
							da.SelectCommand = new OracleCommand(sSelectStatement, oconn);

							// Note that you can pass existing connection object to DataAdapter's Fill method instead		
							da.Fill(ds);
							// A row is inserted only when the select found nothing and no extra
							// condition was given; afterwards the select is run again so the new
							// row can be updated.
							if (ds.Tables[0].Rows.Count == 0 && sCond.Length == 0)
							{
								if (sInsertStatement == null)
									return;

								// Insert row in table
								m_dbGlobal.SqlExec(sInsertStatement);
								da.Fill(ds);
							}

							if (ds.Tables[0].Rows.Count > 0)
							{
								// Set blob to the value in the row
								if ( oDataType == OracleType.LongRaw || oDataType == OracleType.Blob )
								{
									// Empty data is written as a database NULL instead of an empty
									// value.
									if (sBlobData.Length > 0)
									{
										byte[] baData = encoding.GetBytes( sBlobData );
										ds.Tables[0].Rows[0][sBlobColumnName] = baData;
									}
									else
									{
										ds.Tables[0].Rows[0][sBlobColumnName] = System.DBNull.Value;
									}
								}
								else
								{
									if (sBlobData.Length > 0)
										ds.Tables[0].Rows[0][sBlobColumnName] = sBlobData;
									else
										ds.Tables[0].Rows[0][sBlobColumnName] = System.DBNull.Value;
								}

								// Update changed resultset in database
								da.Update(ds);
							}
						}
					}
				}
			}
			catch (Exception oEx)
			{
				Trace.Write(oEx);
				throw;
			}
		}

        /// <summary>
        /// Update a Blob field
        /// </summary>
        /// <param name="sTable">Name of columns table</param>
        /// <param name="sKeyField">Name of key column in table</param>
        /// <param name="sKeyValue">Value of key field in specific row</param>
        /// <param name="btBlobData">Data to store in blob</param>
        /// <param name="sBlobColumnName">Name of Blob column</param>
        /// <param name="sCond">Additional condition to be applied to the resulting dataset after select issued</param>
        /// <param name="sSelectStatement">Optional selectstatement to use</param>
        /// <param name="sInsertStatement">Optional insertstatement</param>
        public void UpdateBlobColumn(string sTable, string sKeyField, string sKeyValue, byte[] btBlobData, string sBlobColumnName, string sCond, string sSelectStatement, string sInsertStatement)
        {
            try
            {
                if (m_App.Config.UseOracleDataClient)
                {
                    // Use Oracle data access client libraries
                    DornenoOracleLob oLobExt = new DornenoOracleLob(m_dbGlobal, m_App, false);
                    if (oLobExt.UpdateOracleLob(sTable, sKeyField, sKeyValue, btBlobData, sBlobColumnName, sSelectStatement, sInsertStatement))
                        return;
                }

                // Use .NET Base class ADO data access

                using (OracleConnection oconn = this.CreateDatabaseConnection(false))
                {
                    DataSet ds = new DataSet();
                    using (OracleDataAdapter da = new OracleDataAdapter())
                    {
                        // Aanmaken van het Command object
                        using (OracleCommandBuilder cmdBldr = new OracleCommandBuilder(da))
                        {
                            da.SelectCommand = new OracleCommand(sSelectStatement, oconn);

                            // Note that you can pass existing connection object to DataAdapter's Fill method instead		
                            da.Fill(ds);
                            // Same insert-then-refill rule as the string overload: only without an
                            // extra condition, and only when an insert statement was supplied.
                            if (ds.Tables[0].Rows.Count == 0 && sCond.Length == 0)
                            {
                                if (sInsertStatement == null)
                                    return;

                                // Insert row in table
                                m_dbGlobal.SqlExec(sInsertStatement);
                                da.Fill(ds);
                            }

                            // Get the DataType of the specified columnname
                            Type oType = ds.Tables[0].Columns[sBlobColumnName].DataType;

                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                // Set blob to the value in the row

                                ds.Tables[0].Rows[0][sBlobColumnName] = btBlobData;

                                // Update changed resultset in database
                                da.Update(ds);
                            }
                        }
                    }
                }
            }
            catch (Exception oEx)
            {
                Trace.Write(oEx);
                throw;
            }
        }

        public void UpdateDataSet(DataSet dsUpdate, string sTable)
		{
			// Get oracle adapter
			using (OracleConnection oConn = this.CreateDatabaseConnection(false))
			using (OracleDataAdapter	oAdapter = new OracleDataAdapter("SELECT * FROM " + sTable, oConn))
			using (OracleCommandBuilder cmdBldr = new OracleCommandBuilder(oAdapter))
			{
				// Update changes
				oAdapter.Update(dsUpdate, sTable);
			}
		}

		public string AddIndexHint(string sSql, string sIndexHint, string sTableAlias)
		{
		int iPosition = 0;
			if (sTableAlias.Length == 0)
			{
				// Without an alias, the part of the index name before the last underscore is used
				// as alias, for example hint ITEM_IDX1 gives alias ITEM.
				iPosition = sIndexHint.LastIndexOf("_");
				if (iPosition > 0 )
				{
					sTableAlias = sIndexHint.Substring(0, iPosition);
				}
			}
			sIndexHint = sTableAlias + " " + sIndexHint;
			
			// The hint is placed after the first word of the statement, normally SELECT; a
			// statement without a space is returned unchanged.
			iPosition = sSql.IndexOf(" ");
			if (iPosition > 0 )
			{
				string sSelectText = sSql.Substring(0, iPosition);
				string sRestSql = sSql.Substring(iPosition);
				int iPosition1 = sRestSql.IndexOf(" */ ");
				// When the statement already starts with a hint block, the INDEX hint is added
				// inside that block instead of opening a second one.
				if (sRestSql.StartsWith(" /*+ ") && iPosition1 > 0)
				{
					sSql = sSelectText + sRestSql.Substring(0, iPosition1) + " INDEX(" + sIndexHint + ")" + sRestSql.Substring(iPosition1);
				}
				else
				{
					sSql = sSelectText + " /*+ INDEX(" + sIndexHint + ") */ " + sRestSql;
				}			
			}
			return sSql;
		}

		public void AddIndexHint(ref StringBuilder sbSql, string sIndexHint, string sTableAlias)
		{
			int iPosition = 0;
			if (sTableAlias.Length == 0)
			{
				iPosition = sIndexHint.LastIndexOf("_");
				if (iPosition > 0 )
				{
					sTableAlias = sIndexHint.Substring(0, iPosition);
				}
			}
			sIndexHint = sTableAlias + " " + sIndexHint;
			
			// Unlike the string overload, this always inserts a new hint block and does not merge
			// with an existing one.
			iPosition = Dorneno.EvdaBex.DornenoGlobal.StringBuilderIndexOf(sbSql, " ", 0, false);
			if (iPosition > 0 )
			{
				sbSql.Insert(iPosition, " /*+ INDEX(" + sIndexHint + ") */ ");
			}
		}

		/// <summary>
		/// Wrap field in Upper() when needed; accepting multiple fieldnames comma-delimited "FIELD1, FIELD2, ..."
		/// </summary>
		/// <param name="sFieldName">Fieldname to wrap</param>
		/// <returns></returns>
		public string UpperWhenNeeded(string sFieldName)
		{
			if (sFieldName != null && sFieldName.Length > 0)
			{
				string[] names = sFieldName.ToUpper().Split(',');

				sFieldName = string.Empty;
				foreach( string colname in names )
				{
					if (sFieldName.Length > 0)
						sFieldName += ", ";
					
					// Columns already wrapped in UPPER and non-string columns are left as they
					// are.
					if (colname.IndexOf("UPPER(") < 0 && App.ItemFieldType(colname.Trim()) == App.FieldType.ftString)
					{
						// Do not make primary key columns Upper...
						// But do make EVENTTYPE_KEY Upper
						if ((!colname.EndsWith("_KEY") && !colname.EndsWith("TIMESTAMP")) || (String.Compare(colname.Trim(), "EVENTTYPE_KEY", true) == 0))
						{
							sFieldName = sFieldName + "UPPER(" + colname.Trim() + ")";
							continue;
						}
					}
					sFieldName += colname.Trim();
				}
			}
			return sFieldName;
		}

		public string AllUpper(string sFieldName)
		{
			string sResult = string.Empty;
			sResult = "UPPER(" + sFieldName + ")";
			return sResult;
		}

		/// <summary>
		/// Get database wildcard character
		/// </summary>
		public string SqlWildcard
		{
			get
			{
				return "%";
			}
		}

		/// <summary>
		/// Returns a field or a text value or a number but transformed with ISNULL()
		/// </summary>
		/// <param name="sColumn">Kolom in de SQL statement waarvan een null gedetecteerd moet worden</param>
		/// <param name="oReplaceValue">De waarde waar een null waarde mee mag worden vervangen</param>
		/// <param name="bStringColumn">True=Als de te doorzoeken kolom 'string' heeft als datatype</param>
		/// <returns></returns>
		public string IsNull(string sColumn, Object oReplaceValue, bool bStringColumn)
		{
			string sReplaceValue = string.Empty;

			sReplaceValue = string.Empty;

			// Quotes are added around the replacement only for string columns; the value itself is
			// not encoded, so it must not contain quotes.
			if (bStringColumn)
				sReplaceValue = "'";

			return (" NVL(" + sColumn.ToUpper() + ", " + sReplaceValue + oReplaceValue.ToString() + sReplaceValue + ") ");
		}

		/// <summary>
		/// Return whether subselects are supported
		/// </summary>
		public bool SupportsSubSelects
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Returns SQL text specific for this database to compare a bit value
		/// </summary>
		/// <param name="sFieldName">Fieldname to compare</param>
		/// <param name="iBit">Bit to compare</param>
		public string SqlBit(string sFieldName, int iBit, bool bInvert)
		{
			string sReturnValue = string.Empty;

			if (bInvert)
			{
				// The inverted form maps a BITAND result of 0 to '1' and any other result to '0'.
				sReturnValue = "DECODE(BITAND(" + sFieldName + "," + iBit.ToString() + "), 0, '1', '0')";
			}
			else
			{
				sReturnValue = "BITAND(" + sFieldName + "," + iBit.ToString() + ")";
			}
			return sReturnValue;
		}

		/// <summary>
		/// (Try to) update a database view
		/// </summary>
		/// <param name="sUpdTable">The table that is accessed directly with UPDATE statement</param>
		/// <param name="sViewTables">The tables or views that are used in the SELECT statement</param>
		/// <param name="sSetPart">The SET part of the UPDATE statement (":" + table.field = 'new value'</param>
		/// <param name="sWherePart">The additional WHERE part of the UPDATE statement (without the "WHERE" keyword)</param>
		/// <param name="sUpdFlds">The fields of the sUpdTable to be select later to get the RowId. Example: "CMDB_KEY, CREC_KEY"</param>
		/// <param name="sSelFlds">This is a comma-delimited list of fields. Then each of those i will be replaced with ":" + TABLE.FIELD</param>
		/// <param name="sAdoTbl">Table used for ADO (optional)</param>
		/// <param name="sAdoKey">Column used for ADO (optional)</param>
		/// <param name="sOraHint">Optimizer hint to be added (optional)</param>
		public void UpdateSqlView(string sUpdTable, string sViewTables, string sSetPart, string sWherePart, string sUpdFlds, string sSelFlds, string sAdoTbl, string sAdoKey, string sOraHint, bool bExecOneByOne)
		{

		}

		/// <summary>
		/// Get whether fulltext search is available
		/// </summary>
		public bool FullTextEnabled
		{
			get
			{
				// Full text counts as enabled when the ITEM_IDXFULLTEXT index exists on ITEM for
				// the current schema user.
				int iCount = m_dbGlobal.SqlFirstNum("SELECT COUNT(*) FROM USER_IND_COLUMNS WHERE TABLE_NAME='ITEM' AND INDEX_NAME = 'ITEM_IDXFULLTEXT'");
				return (iCount > 0);
			}
		}

		/// <summary>
		/// Access connection object in DataConn
		/// </summary>
		public IDbConnection Connection
		{
			get
			{
				// Each read creates a new, closed connection that the caller owns and must
				// dispose; it can be null when creation failed.
				return this.CreateDatabaseConnection(false);
			}
		}

		public bool TableExists(string sTableName)
		{
			string sSql = string.Empty;

			// Quotes in the table name are doubled so it can be embedded as a literal.
			sSql = "SELECT TNAME FROM TAB WHERE TNAME = '" + (sTableName ?? string.Empty).Replace("'", "''") + "'";

			return (this.m_dbGlobal.SqlFirstRow(sSql) != null);
		}

        /// <summary>
        /// Check if primary key on Decosuser table should be updated. Return index name found or empty if not found.
        /// </summary>
        /// <param name="sDornenoUserPrimaryIndex">Passed by reference, object will return the name of the primary key index found.</param>
        /// <returns>True if primary key should be updated.</returns>
        public bool DornenoUserPrimaryKeyIsUpdated(out string sDornenoUserPrimaryIndex)
        {
            bool bIsUpdated = false;
            sDornenoUserPrimaryIndex = string.Empty;

            try
            {
                DataSet dsResult = new DataSet();
                string sBaseSql = ""; sBaseSql = "SELECT INDEX_NAME, COLUMN_NAME FROM USER_IND_COLUMNS WHERE TABLE_NAME='DORNENO_USER' AND INDEX_NAME LIKE 'SYS%' ORDER BY COLUMN_POSITION";
                m_dbGlobal.SqlQuery(sBaseSql, dsResult, "DornenoUser");

                if (dsResult.Tables != null && dsResult.Tables.Count > 0)
                {
                    int iFound = 0;
                    foreach (DataRow dr in dsResult.Tables[0].Rows)
                    {
                        // An index counts when it covers USER_KEY and at least one more column;
                        // iFound reaches 2 only for a composite system index containing USER_KEY.
                        if (string.Compare(DornenoGlobal.ConvertNullAndTrim(dr["COLUMN_NAME"]), "USER_KEY", true) == 0)
                        {
                            sDornenoUserPrimaryIndex = DornenoGlobal.ConvertNullAndTrim(dr["INDEX_NAME"]);
                            iFound++;
                        }
                        else if (sDornenoUserPrimaryIndex.Length > 0 && string.Compare(DornenoGlobal.ConvertNullAndTrim(dr["INDEX_NAME"]), sDornenoUserPrimaryIndex, true) == 0)
                        {
                            iFound++;
                        }
                    }

                    bIsUpdated = iFound >= 2;
                }
            }
            catch (Exception oEx)
            {
                Trace.Write(oEx);
            }

            return bIsUpdated;
        }

        /// <summary>
        /// SQLText to update the DornenoUser table's primary key index. Pass in (optional) the DornenoUserPrimaryKeyUpdateIndex result of the DornenoUserPrimaryKeyIsUpdated() method.
        /// </summary>
        /// <param name="sDornenoUserPrimaryIndex">The name of the primary key index on the DornenoUser table, out of the DornenoUserPrimaryKeyIsUpdated() method.</param>
        /// <returns></returns>
        public string DornenoUserPrimaryKeyUpdateSqlText(string sDornenoUserPrimaryIndex)
        {
            StringBuilder sbText = new StringBuilder();
            bool bKeyExists = (sDornenoUserPrimaryIndex != null && sDornenoUserPrimaryIndex.Length > 0);
            try
            {
                sbText.Append("ALTER TABLE DORNENO_USER MODIFY ITEM_KEY CHAR(32) NOT NULL;" + "\r\n");
                if (bKeyExists)
                {
                    // The old constraint must be dropped before the new composite primary key can
                    // be added.
                    sbText.Append("ALTER TABLE DORNENO_USER DROP CONSTRAINT " + sDornenoUserPrimaryIndex + ";" + "\r\n");
                }
                sbText.Append("ALTER TABLE DORNENO_USER ADD CONSTRAINT SYS_CDECOS_USER PRIMARY KEY (USER_KEY,ITEM_KEY);" + "\r\n");
                sbText.Append("COMMIT;" + "\r\n");
            }
            catch (Exception oEx)
            {
                Trace.Write(oEx);
                sbText.Append(oEx.Message);
            }

            return sbText.ToString();
        }

        /// <summary>
        /// Returns a subquery for use in queries with a WHERE-condition that uses the Oracle Text Contains clause.
        /// </summary>
        /// <param name="sSearch"></param>
        /// <param name="sFields"></param>
        /// <param name="sFormula"></param>
        /// <param name="sItemTypes"></param>
        /// <param name="sBookListQuery"></param>
        /// <returns></returns>
        public string GetFulltextQuery(string sSearch, string sFields, string sFormula, string sItemTypes, string sBookListQuery)
        {
            string sFirstRows = "5000";

            // Alternatives separated by '|' are joined with the given operator, for example "a|b"
            // with AND gives "a AND b".
            sSearch = String.Join(" " + sFormula + " ", sSearch.Split('|'));

            // With user-profile indexing the optimizer hint asks for fewer first rows, 2000
            // instead of 5000.
            if ( m_App.Config.IndexByUserProfile )
                sFirstRows = "2000";

            // '*' wildcards are turned into the '%' wildcard before the search text is encoded as
            // a literal.
            sSearch = sSearch.Replace("*", "%");            
            sSearch = m_dbGlobal.SqlEncode(sSearch);

            string sSql = "SELECT /*+ FIRST_ROWS(" + sFirstRows + ") */ " + sFields + ", CONTAINS(ITEM_TIMESTAMP, " + sSearch + ") AS SCORE FROM ITEM WHERE CONTAINS(ITEM_TIMESTAMP, " + sSearch + ") > 0 AND ITEM_DELETED IS NULL";

            sSql = sSql + m_App.Item.ItemArchivedCond("");
            sSql = sSql + m_App.Item.ItemCreatedCondition("");
            if (sItemTypes.Length > 0)
                sSql += " AND " + sItemTypes;

            if (m_App.Config.IndexByUserProfile)
            {
                sSql += " AND COALESCE(ITEMPROFILE_KEY2, IT_PARENT_KEY) IN ";
                sSql = sSql + "(" + sBookListQuery + ")";
            }
            sSql = sSql + " ORDER BY CONTAINS(ITEM_TIMESTAMP, " + sSearch + ") DESC , ITEM_KEY";

            return sSql;
        }

		/// <summary>
		/// Wrap field in Ltrim(Rtrim()) when needed; accepting multiple fieldnames comma-delimited "FIELD1, FIELD2, ..."
		/// </summary>
        /// <param name="sFieldName">Fieldname to wrap</param>
		/// <returns></returns>
		public string RTrimWhenNeeded(string sFieldName)
		{
			if (sFieldName != null && sFieldName.Length > 0)
			{
				string[] names = sFieldName.ToUpper().Split(',');

				sFieldName = string.Empty;
				foreach( string colname in names )
				{
					if (sFieldName.Length > 0)
						sFieldName += ", ";

					// Columns already containing RTRIM( are kept as they are to avoid wrapping
					// them twice.
					if (colname.IndexOf("RTRIM(") < 0)
					{
						sFieldName = sFieldName + "RTRIM(" + colname.Trim() + ")";
					}
					else
						sFieldName += colname.Trim();
				}
			}
			return sFieldName;
		}

		/// <summary>
		/// Get database server version
		/// </summary>
		public string ServerVersion
		{
			get
			{
				// Creating a connection fills in the version as a side effect; the connection is
				// only needed for that and is disposed right away.
				if (m_sServerVersion == null)
				{
					//No serverversion known yet
					using (OracleConnection oconn = this.CreateDatabaseConnection(false))
					{
					//At this point the serverversion has been set in the CreateDatabaseConnection() method
					}
				}
				return m_sServerVersion;
			}
		}

		/// <summary>
		/// Add parameter to IDbCommand object
		/// </summary>
		/// <param name="cmd">IDbCommand object</param>
		/// <param name="cmdParam">CommandParameter with name, datatype and value</param>
		/// <returns>True when succeeded</returns>
		public bool AddParameter(IDbCommand cmd, CommandParameter cmdParam)
		{
			try
			{
				OracleParameter op = cmd.CreateParameter() as OracleParameter;

				op.ParameterName = m_dbGlobal.FormatParam(cmdParam.ParameterName);
				op.Direction = ParameterDirection.Input;

				switch( cmdParam.DataType )
				{
					// For an unknown type the Oracle type is looked up from the table column with
					// the same name as the parameter.
					case DbDataType.ftUnknown:
						string sParamName = cmdParam.ParameterName.ToUpper();
						string sTableName = cmdParam.TableName.ToUpper();

						op.OracleType = m_dbGlobal.GetOracleDataTypeFromColumn(sTableName, sParamName);
						break;

					case DbDataType.ftString:
						op.OracleType = OracleType.VarChar;
						break;

					case DbDataType.ftNumber:
						op.OracleType = OracleType.Number;
						break;

					case DbDataType.ftDate:
						op.OracleType = OracleType.DateTime;
						break;
				}
			
				op.Value = cmdParam.Value;

				// A parameter with the same identity is not added twice.
				if (!cmd.Parameters.Contains(op))
					cmd.Parameters.Add(op);

				return true;
			}
			catch( Exception oEx )
			{
				Trace.Write(oEx);
			}

			return false;
		}

		/// <summary>
		/// Perform a query based on a parameterised statement passed in a DbCommand object
		/// </summary>
		/// <param name="cmd">IDbCommand object</param>
		/// <param name="sTableName">Returned tablename</param>
		/// <param name="dsResult">Returned dataset</param>
		public void SqlQuery(IDbCommand cmd, DataSet dsResult, string sTableName, int iStartRecord, int iMaxRecords)
		{
			// The command passed in is disposed here once the query is done, so it cannot be
			// reused by the caller.
			using (OracleCommand oCmd = cmd as OracleCommand)
			{
				using (OracleDataAdapter da = new OracleDataAdapter(oCmd))
				{
					if (da.MissingSchemaAction != m_dbGlobal.MissingSchemaAction)
						da.MissingSchemaAction = m_dbGlobal.MissingSchemaAction;
					da.Fill(dsResult, iStartRecord, iMaxRecords, sTableName);
				}
			}
		}

		/// <summary>
		/// The parameter prefix string
		/// </summary>
		public string ParameterChar
		{
			get
			{
				return ":";
			}
		}

		/// <summary>
		/// Clear connection in client pool to force reload of connection to server
		/// </summary>
		/// <param name="conn"></param>
		public void ClearPool(IDbConnection conn)
		{
			OracleConnection ora = conn as OracleConnection;
			if( ora != null )
			{
				OracleConnection.ClearPool(ora);
			}
		}

		/// <summary>
		/// Server messages which were set during database opening
		/// </summary>
		public NameValueCollection ServerMessages
		{
			get
			{
				return m_oServerMessages;
			}
		}

		/// <summary>
		/// Hook on for the Oracle InfoMessage event
		/// </summary>
		/// <param name="conn"></param>
		private void InitializeServerMessages(OracleConnection conn)
		{
			try
			{
				if( m_oServerMessages != null )
				{
					m_oServerMessages.Clear();
					m_oServerMessages = null;
				}
			
				if( conn != null )
				{
					conn.InfoMessage += new OracleInfoMessageEventHandler(conn_InfoMessage);
				}
			}
			catch(Exception oEx )
			{
				Trace.Write(oEx);
			}
		}

		/// <summary>
		/// Grab server parameter messages
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void conn_InfoMessage(object sender, OracleInfoMessageEventArgs e)
		{
			// The collection is created lazily on the first message, so ServerMessages stays null
			// when the server sent none.
			if( m_oServerMessages == null )
				m_oServerMessages = new NameValueCollection(1);
			
			m_oServerMessages.Add(e.Code.ToString(), e.Message);
		}

		/// <summary>
		/// Convert encoded string value to regular value
		/// </summary>
		/// <param name="sEncodedValue">With apostrophes doubled in case of SQLServer</param>
		/// <returns>Unencoded string</returns>
		public string DecodeStringValue(string sEncodedValue)
		{
			return sEncodedValue.Replace("''", "'");
		}

		public void SetSqlCommandContext(System.Data.IDbCommand cmd, SqlCommandParam sqlCmd)
		{
		}

		public void SetSqlCommandContext(System.Data.IDataAdapter da, SqlCommandParam sqlCmd)
		{
		}

		/// <summary>
		/// Disable passing parameters as in INSERT statements
		/// </summary>
		public bool DisableSqlParameterParsing
		{
			get
			{
				return (m_App == null || m_App.Config.DisableSqlParameterParsing);
			}
		}

		/// <summary>
		/// Test whether the Oracle DataAccess client is installed and can be used
		/// </summary>
		public static bool OracleDataAccessClientInstalled
		{
			get
			{
				try
				{
					return true;
				}
				catch(Exception oEx)
				{
					System.Diagnostics.Trace.Write( oEx );
				}
				return false;
			}
		}

        /// <summary>
		/// Specifies maximum SQL parameters
		/// </summary>
		public int MaxParameterCount
        {
            get
            {
                int iMaxParameterCount = 0;
                if (m_App != null)
                {
                    iMaxParameterCount = m_App.Config.MaxParameterCount;
                }
                return iMaxParameterCount;
            }
		}

        /// <summary>
        /// Get the dataadapter from this connectionclass matching the passed-in iDbCommand
        /// </summary>
        /// <param name="cmd">The iDbCommand object that will be included in the OracleDataAdapter</param>
        /// <returns></returns>
        public IDataAdapter GetDataAdapter(IDbCommand cmd)
        {
            OracleDataAdapter oDataAdapter = new OracleDataAdapter(cmd as OracleCommand);
            return oDataAdapter;
        }

        public void SetStatementCache(System.Data.IDbCommand cmdRet, bool bAddStatementToCache)
        {
        }
	}
}
