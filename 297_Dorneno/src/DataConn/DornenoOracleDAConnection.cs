using System;
using Db = Dorneno.DornenoApp.Db;
using System.Collections.Specialized;
using System.Data;
using Dorneno.DornenoApp.Db;
using System.Diagnostics;
using System.Text;
using Oracle.ManagedDataAccess.Client;


namespace Dorneno.DataConn
{
    /// <summary>
    /// Managed Data Access Connectie implementatie voor oracle databases.
    /// </summary>
    public class DornenoOracleDAConnection : Dorneno.DornenoApp.IDornenoDatabaseConnection
    {
		/// <summary>
		/// Constructor methode
		/// </summary>
		public DornenoOracleDAConnection()
		{
        }

        #region IDornenoDatabaseConnection
        /// <summary>
        /// Initialiseert de databaseconnectie op basis van de uitgelezen connectionstring.
        /// </summary>
        /// <param name="app">Het App object.</param>
        /// <param name="dbGlobal">Het huidige database object.</param>
        /// <param name="sConnectionstring">Connectionstring afkomstig uit DORNENO.INI versleuteld met CryptoCA32encode</param>
        public void InitDb(Dorneno.DornenoApp.App app, DefaultDb dbGlobal, string sConnectionstring)
        {
            m_App = app;
            m_dbGlobal = dbGlobal;
            m_sConnectionString = sConnectionstring;

            // Voeg Statement Cache Size aan connectionstring toe indien (ingesteld in registry)
            AddStatementCacheSize();
            // Disable Metadata Pooling is altijd verplicht, anders kunnen er problemen optreden bij gebruik van Managed Data Access
            DisableMetadataPooling();

            // Voeg aanvullende connectionstring entries toe die in DORNENO.INI (Apps sectie) gespecificeerd kunnen worden:
            // [APPS]
            // CONNECTIONSETTINGS=Validate Connection = false;Pooling = false;
            
            // De opgegeven connection string settings moeten volgens onderstaande regels afgesloten worden met een ';' teken.
            // Oracle:            http://www.oracle.com/technetwork/topics/dotnet/utilsoft-086879.html
            // OdbcConnectionString:  http://msdn.microsoft.com/en-us/library/ms710121.aspx
            // MySql:             http://dev.mysql.com/doc/refman/5.6/en/connector-net-connection-options.html

            try
            {
                // Any failure while reading the INI settings is swallowed, leaving the connection
                // string as built so far.
                if (app != null && app.Config.AppSettings != null)
                {
                    string sConnectionSettings = app.Config.AppSettings["CONNECTIONSETTINGS"];
                    if (sConnectionSettings != null && sConnectionSettings.Length > 0)
                    {
                        // Exactly one separator is placed between the existing string and the
                        // extra settings: if the base lacks a trailing ';' it gets one; if it
                        // already has one, the settings get one at their end instead. Example:
                        // "A=1" + "B=2" gives "A=1;B=2", and "A=1;" + "B=2" gives "A=1;B=2;".
                        if (!m_sConnectionString.EndsWith(";"))
                        {
                            m_sConnectionString += ";";
                        }
                        else if (!sConnectionSettings.EndsWith(";"))
                        {
                            sConnectionSettings += ";";
                        }
                        // The extra settings are appended after Statement Cache Size and Metadata
                        // Pooling have been added, so on a duplicate key the entry from the INI
                        // comes later in the string.
                        m_sConnectionString += sConnectionSettings;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Vertaal connectstring uit admin.ini
        /// </summary>
        /// <param name="sConnectstringFromAdminIni"></param>
        /// <param name="sDbType"></param>
        /// <param name="sServer"></param>
        /// <param name="sDatabase"></param>
        /// <param name="sUser"></param>
        /// <param name="sPassword"></param>
        /// <param name="sPort"></param>
        public void TranslateAdminConnect(string sConnectstringFromAdminIni, out string sDbType,
                                                  out string sServer, out string sDatabase, out string sUser, out string sPassword, out string sPort)
        {
            // DB=SDEV;UID=DBA;PWD=QWERTY;
            if (!sConnectstringFromAdminIni.EndsWith(";"))
            {
                // The appended ';' lets the last key=value pair be parsed like the others; the
                // parser is given this padded string.
                sConnectstringFromAdminIni += ";";
            }
            // The result of ToUpper is discarded, so the string passes to the parser with its
            // original casing.
            sConnectstringFromAdminIni.ToUpper();

            sDbType = "";
            sServer = "";
            sDatabase = "";
            sUser = "";
            sPassword = "";
            sPort = "";

            // The out values are first cleared so every out parameter is assigned; only the
            // database, user and password are then filled by the parser, while server and port
            // stay empty.
            sDbType = "ORACLE";
            DefaultDb.TranslateOracleConnectionString(sConnectstringFromAdminIni, ref sDatabase, ref sUser, ref sPassword);
        }

        /// <summary>
        /// Create connection string
        /// </summary>
        /// <param name="sDbServerName"></param>
        /// <param name="sDbName"></param>
        /// <param name="sDbUser"></param>
        /// <param name="sDbPassWord"></param>
        /// <param name="sPort"></param>
        private void CreateConnectionString(string sDbServerName, string sDbName,
                                            string sDbUser, string sDbPassWord, string sPort)
        {
            m_dbGlobal.DatabaseName = sDbName;
            m_dbGlobal.DatabaseServer = sDbServerName;
            m_dbGlobal.DatabaseUser = sDbUser;

            // Values are concatenated without quoting, so a value containing ';' or '=' would
            // split into extra keys.
            m_sConnectionString = "DATA SOURCE=" + sDbName + ";" +
                                  "USER ID=" + sDbUser + ";" +
                                  "PASSWORD=" + sDbPassWord + ";";

            // Voeg Statement Cache Size aan connectionstring toe indien (ingesteld in registry)
            AddStatementCacheSize();
            // Disable Metadata Pooling is altijd verplicht, anders kunnen er problemen optreden bij gebruik van Managed Data Access
            DisableMetadataPooling();
        }

        /// <summary>
        /// SQL query
        /// </summary>
        /// <param name="sSql"></param>
        /// <param name="dsResult"></param>
        /// <param name="sTableName"></param>
        /// <param name="iStartRecord"></param>
        /// <param name="iMaxRecords"></param>
        public void SqlQuery(string sSql, DataSet dsResult, string sTableName, int iStartRecord, int iMaxRecords)
        {
            using (OracleConnection conn = CreateDatabaseConnection(false))
            {
                using (OracleCommand cmd = (OracleCommand)DornenoParseSql.ParseParams(this, conn, ref sSql))
                {
                    using (OracleDataAdapter da = new OracleDataAdapter(cmd))
                    {
                        // Only set MissingSchemaAction when it differs from new MissingSchemaAction value to avoid
                        // calling the Update method when it's not necessary (method is extremely slow).
                        if (da.MissingSchemaAction != m_dbGlobal.MissingSchemaAction)
                        {
                        da.MissingSchemaAction = m_dbGlobal.MissingSchemaAction;
                        }

                        da.Fill(dsResult, iStartRecord, iMaxRecords, sTableName);
                    }
                }
            }
        }

        /// <summary>
        /// Create database connection
        /// </summary>
        /// <returns></returns>
        private OracleConnection CreateDatabaseConnection()
        {
            return CreateDatabaseConnection(true);
        }

        /// <summary>
        /// Create database connection
        /// </summary>
        /// <param name="bOpen"></param>
        /// <returns></returns>
        private OracleConnection CreateDatabaseConnection(bool bOpen)
        {
            try
            {
                OracleConnection conn = new OracleConnection(m_sConnectionString);
                // With the OnlyOqlDriverSource flag, the NLS_SORT step and the version probe are
                // both skipped, so the connection is returned unopened and m_sServerVersion may
                // stay null.
                if (Dorneno.DornenoApp.App.InitializationFlags != Dorneno.DornenoApp.App.InitFlags.OnlyOqlDriverSource)
                {
                    // Oracle UCS-2 functies vertonen gedrag dat afhankelijk is van de NLS_SORT waarvoor UCS-2 geimplementeert is.
                    // We gaan ervan uit dat client en server worden gedeeld en deze NLS_SORT statement zijn geerfd van het OS
                    // Voorbeeld van clientgedrag: http://stackoverflow.com/questions/521813/oracle-regexp-collation-case-insensitive-not-ignoring-accents
                    // Indien NLS_SORT nu niet gezet is, wordt die geinitialiseerd met DUTCH, dit moet wel eenmaal plaatsvinden.
                    // De systeemvariabelen worden wel reeds gewijzigd als het programma nog niet ge-exit is, dit moet dan via 
                    // SET NLS_SORT=DUTCH of via het OS of door het init.ora van de database te wijzigen
                    if (!m_bNlsSortParameterSet)
                    {
                        try
                        {
                            // The flag is static and set before the attempt, so the machine
                            // variable is tried at most once per process, even when setting it
                            // throws.
                            m_bNlsSortParameterSet = true;    // Slechts een keer proberen voor performancereden
                            if (System.Configuration.ConfigurationSettings.AppSettings["SKIPNLSSORTENV"] == null)
                            {
                                // Hiervoor zijn JUIST admin rechten nodig om systeem omgeving te wijzigen. In testmachines wordt DORNENO 
                                // veelvuldig met normale user credentials gedraaid en dus kunnen er instanties zijn waarbij dit faalt.
                                // Laat de mogelijkheid open om dit incorrecte gedrag via een appsetting te onderdrukken, omdat de applicatie
                                // in gebruikersmodus eens dit temp foutgedrag kan laten vertonen op servers in de nabije toekomst.
                                string sNlsSort = System.Environment.GetEnvironmentVariable("NLS_SORT", EnvironmentVariableTarget.Machine);
                                // The comparison is case-sensitive, so a value of "dutch" is also
                                // overwritten with "DUTCH".
                                if (string.IsNullOrEmpty(sNlsSort) || string.Compare(sNlsSort, "DUTCH") != 0)
                                {
                                    // This writes the machine-wide environment, which needs
                                    // administrator rights; on failure only a trace line is
                                    // written and the connection is still created.
                                    System.Environment.SetEnvironmentVariable("NLS_SORT", "DUTCH", EnvironmentVariableTarget.Machine);
                                }
                            }
                        }
                        catch
                        {
                            Trace.WriteLine("Failed to set NLS_SORT environment variable. Specify in environment variable or init.ora explicitly");
                        }
                    }
                    
                    // The server version is static and shared by all instances, so after the first
                    // successful open a closed connection is handed out without a round trip.
                    if (bOpen || m_sServerVersion == null)
                    {
                        // define static serverversion for preventing unnecessary database roundtrips
                        conn.Open();
                        // ServerVersion is read only while the connection is open; reading it on a
                        // closed connection is not done here.
                        if (conn.State == ConnectionState.Open)
                        {
                            m_sServerVersion = conn.ServerVersion;
                        }

                        // Sluit verbinding indien deze niet was geopend
                        if (!bOpen)
                        {
                            // Reset connection state to closed state
                            conn.Close();
                        }
                    }
                }

                // Each new connection clears the collected server messages, so ServerMessages only
                // holds info messages raised since the most recent connection was created.
                InitializeServerMessages(conn);
                return conn;
            }
            catch (System.Exception e)
            {
                // Any failure, including a failed open, is traced and passed on to the caller.
                Trace.Write(e);
                throw;
            }
            return null;
        }
        /// <summary>
        /// Encode the specified data value for use in SQL statement
        /// </summary>
        /// <param name="sData"></param>
        /// <param name="bAddDelimiters"></param>
        /// <returns></returns>
        public string SqlEncode(string sData, bool bAddDelimiters)
        {
            if (bAddDelimiters)
            {
                bool bEncodedAsUCS2 = false;
                // The 250 character limit keeps the expanded UCS-2 form within the 4000 byte
                // VARCHAR2 limit mentioned below; longer strings fall back to plain quoting.
                if (sData.Length <= 250 && SupportsUnistr)
                {
                    // No point in encoding very long strings in UCS-2 functions, because the Oracle database cannot store more than 4000 bytes in a VARCHAR2
                    bEncodedAsUCS2 = DornenoOracleConnection.OracleEncodeAsUnistr(ref sData);
                }

                // When the unistr encoder declines (returns false), or the server is older than
                // 9.1, plain single-quote escaping is used. Example: O'Brien becomes 'O''Brien'.
                if (bEncodedAsUCS2 == false)
                {
                    // Simple singly quoted string (may contain double quotes), embedded single quotes are doubled
                    sData = "'" + sData.Replace("'", "''") + "'";
                }
            }
            // Without delimiters the value is returned untouched, so no quote doubling happens in
            // that case.
            return sData;
        }

        private bool SupportsUnistr
        {
            get
            {
                // -1 means not yet determined; the result is cached per instance as 0 or 1, and a
                // null server version is cached as 0 for this instance.
                if (m_iSupportsUnistr < 0)
                {
                    m_iSupportsUnistr = 0;
                    string sVersion = this.ServerVersion;
                    if (sVersion != null)
                    {
                        string[] sMajorMinor = sVersion.Split('.');
                        if (sMajorMinor.Length >= 2)
                        {
                            double dMajorMinorVersion = Dorneno.EvdaBex.DornenoGlobal.ConvertStrToNum(String.Format("{0}.{1}", sMajorMinor[0], sMajorMinor[1]),".");
                            if (dMajorMinorVersion >= 9.1)
                            {
                                // Version 9.01 and higher, so version 10 and higher
                                m_iSupportsUnistr = 1;
                            }
                        }
                    }
                }
                return m_iSupportsUnistr > 0;
            }
        }

        public string EncodeLikeCondition(string sCondition)
        {
            // UCS2 strings may not be encoded, because that leads to matching of all records (6046 in item, instead of 1x)
            return sCondition;
        }

        /// <summary>
        /// Oracle concat function
        /// </summary>
        public string SqlConcat
        {
            get { return " || "; }
        }

        /// <summary>
        /// Oracle substr function
        /// </summary>
        /// <param name="sInputText"></param>
        /// <param name="iStartIndex"></param>
        /// <param name="iLength"></param>
        /// <param name="sColumnAlias"></param>
        /// <returns></returns>
        public string SqlSubstr(string sInputText, int iStartIndex, int iLength, string sColumnAlias)
        {
            // Oracle SUBSTR is 1-based, so iStartIndex must be 1 for the first character; 0 is
            // treated by Oracle like 1.
            string sSubStr = "SUBSTR(" + sInputText + "," + iStartIndex.ToString() + "," + iLength.ToString() + ")";
            if (sColumnAlias != null && sColumnAlias.Length > 0)
            {
                sSubStr = sSubStr + " AS " + sColumnAlias;
            }
            return sSubStr;
        }

        /// <summary>
        /// Convert .Net DateTime to SQL
        /// </summary>
        /// <param name="date">Date and Time to convert</param>
        /// <param name="bUseTime">Include time in converted string</param>
        /// <returns></returns>
        public string DateToSql(DateTime date, bool bUseTime)
        {
            string sDate = "";
            if (bUseTime == true)
            {
                // The .NET format and the Oracle mask below must stay in step. Example: 5 March
                // 2024 14:07:09 becomes To_Date('05-03-2024 14:07:09', 'DD-MM-YYYY HH24:MI:SS').
                sDate = date.ToString("dd-MM-yyyy HH:mm:ss");
            }
            else
            {
                sDate = date.ToString("dd-MM-yyyy");
            }
            sDate = "To_Date('" + sDate + "', 'DD-MM-YYYY";
            if (bUseTime == true)
            {
                sDate = sDate + " HH24:MI:SS";
            }
            sDate = sDate + "')";
            return sDate;
        }

        /// <summary>
        /// UpdateBlobColumn
        /// </summary>
        /// <param name="sTable"></param>
        /// <param name="sKeyField"></param>
        /// <param name="sKeyValue"></param>
        /// <param name="sBlobData"></param>
        /// <param name="sBlobColumnName"></param>
        /// <param name="sCond"></param>
        /// <param name="encoding"></param>
        /// <param name="sSelectStatement"></param>
        /// <param name="sInsertStatement"></param>
        public void UpdateBlobColumn(string sTable, string sKeyField, string sKeyValue,
                                string sBlobData, string sBlobColumnName, string sCond, Encoding encoding, string sSelectStatement, string sInsertStatement)
        {
            try
            {

                // Use Oracle Managed Data client drivers
                OracleDbType otBlobType = m_dbGlobal.GetOracleDADataTypeFromColumn(sTable, sBlobColumnName);

                if (m_App.Config.UseOracleDataClient)
                {
                    DornenoOracleDALob oracleDataClientLob = new DornenoOracleDALob(m_dbGlobal, m_App, m_iStatementCacheSize > 0);

                    bool bUpdatedWithClient = true;

                    // CLOB, VARCHAR2 and LONG columns and empty values are updated as string value
                    if (otBlobType == OracleDbType.Clob ||
                        otBlobType == OracleDbType.Varchar2 ||
                        otBlobType == OracleDbType.Long ||
                        (sBlobData == null || sBlobData.Length == 0))
                    {
                        // The string overload returns false for LONG columns, which sends them to
                        // the DataAdapter path below.
                        bUpdatedWithClient = UpdateOracleLob(sTable, sKeyField, sKeyValue, sBlobData, sBlobColumnName, sSelectStatement, sInsertStatement, otBlobType);
                    }
                    else
                    {
                        // Convert string to binary format using the specified encoding
                        byte[] btBlobData = encoding.GetBytes(sBlobData);
                        bUpdatedWithClient = oracleDataClientLob.UpdateOracleLob(sTable, sKeyField, sKeyValue, btBlobData, sBlobColumnName, sSelectStatement, sInsertStatement);
                    }

                    // Only a successful client write ends the method here; on failure the same
                    // data is written again through the DataAdapter path.
                    if (bUpdatedWithClient)
                    {
                        return;
                    }
                }


                // Use regular database drivers, to select, insert or update lob field
                using (OracleConnection conn = CreateDatabaseConnection(false))
                {
                    DataSet ds = new DataSet();

                    using (OracleDataAdapter da = new OracleDataAdapter())
                    {
                        using (OracleCommandBuilder cb = new OracleCommandBuilder(da))
                        {
                            da.SelectCommand = new OracleCommand(sSelectStatement, conn);
                            da.Fill(ds);

                            // A missing row is created only when no condition was given; with a
                            // condition the absence of rows is accepted and nothing is written.
                            if (ds.Tables[0].Rows.Count == 0 && sCond.Length == 0)
                            {
                                if (sInsertStatement == null)
                                {
                                    return;
                                }
                                // Create new record anyway (if sCond = "" condition does not apply)
                                m_dbGlobal.SqlExec(sInsertStatement);
                                // The second Fill adds the newly inserted row to the same table,
                                // so Rows[0] below refers to it.
                                da.Fill(ds);
                            }

                            // Er wordt nu alleen een update uitgevoerd als er records geselecteerd worden met sSelectStatement; als er bijv.
                            // bij een verplaatsing van het document een item doorgeschoven is, vindt er geen insert plaats en ook niet de update.

                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                // Binary columns receive the encoded bytes and text columns the
                                // string itself; an empty value becomes DBNull in both branches.
                                if (otBlobType == OracleDbType.LongRaw ||
                                    otBlobType == OracleDbType.Blob)
                                {
                                    if (sBlobData.Length > 0)
                                    {
                                        byte[] btBlobData = encoding.GetBytes(sBlobData);
                                        ds.Tables[0].Rows[0][sBlobColumnName] = btBlobData;
                                    }
                                    else
                                    {
                                        ds.Tables[0].Rows[0][sBlobColumnName] = System.DBNull.Value;
                                    }
                                }
                                else
                                {
                                    if (sBlobData.Length > 0)
                                    {
                                        ds.Tables[0].Rows[0][sBlobColumnName] = sBlobData;
                                    }
                                    else
                                    {
                                        ds.Tables[0].Rows[0][sBlobColumnName] = System.DBNull.Value;
                                    }
                                }

                                // The OracleCommandBuilder attached to the adapter generates the
                                // UPDATE from the select, so the select must return the key
                                // columns for Update to succeed.
                                da.Update(ds);
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                Trace.Write(e);
                throw;
            }
        }

        /// <summary>
        /// UpdateBlobColumn
        /// </summary>
        /// <param name="sTable"></param>
        /// <param name="sKeyField"></param>
        /// <param name="sKeyValue"></param>
        /// <param name="btBlobData"></param>
        /// <param name="sBlobColumnName"></param>
        /// <param name="sCond"></param>
        /// <param name="sSelectStatement"></param>
        /// <param name="sInsertStatement"></param>
        public void UpdateBlobColumn(string sTable, string sKeyField, string sKeyValue,
            byte[] btBlobData, string sBlobColumnName, string sCond, string sSelectStatement, string sInsertStatement)
        {
            try
            {

                // Use Oracle Managed Data client drivers
                if (m_App.Config.UseOracleDataClient)
                {
                    DornenoOracleDALob oracleDataClientLob = new DornenoOracleDALob(m_dbGlobal, m_App, m_iStatementCacheSize > 0);

                    // Unlike the string overload, the column type is not checked here; any failure
                    // of the client write falls back to the DataAdapter path.
                    if (oracleDataClientLob.UpdateOracleLob(sTable, sKeyField, sKeyValue, btBlobData, sBlobColumnName, sSelectStatement, sInsertStatement))
                    {
                        return;
                    }
                }


                // Use regular database drivers, to select, insert or update lob field
                using (OracleConnection conn = CreateDatabaseConnection(false))
                {
                    DataSet ds = new DataSet();

                    using (OracleDataAdapter da = new OracleDataAdapter())
                    {
                        using (OracleCommandBuilder cb = new OracleCommandBuilder(da))
                        {
                            da.SelectCommand = new OracleCommand(sSelectStatement, conn);
                            da.Fill(ds);

                            if (ds.Tables[0].Rows.Count == 0 && sCond.Length == 0)
                            {
                                if (sInsertStatement == null)
                                {
                                    return;
                                }
                                // Create new record anyway (if sCond = "" condition does not apply)
                                m_dbGlobal.SqlExec(sInsertStatement);
                                da.Fill(ds);
                            }

                            // Er wordt nu alleen een update uitgevoerd als er records geselecteerd worden met sSelectStatement; als er bijv.
                            // bij een verplaatsing van het document een item doorgeschoven is, vindt er geen insert plaats en ook niet de update.

                            Type tpBlobColumn = ds.Tables[0].Columns[sBlobColumnName].DataType;

                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                // Only the first selected row is changed, even when the select
                                // returns several.
                                ds.Tables[0].Rows[0][sBlobColumnName] = btBlobData;

                                da.Update(ds);
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                Trace.Write(e);
                throw;
            }
        }

        /// <summary>
        /// UpdateDataSet
        /// </summary>
        /// <param name="dsUpdate"></param>
        /// <param name="sTable"></param>
        public void UpdateDataSet(System.Data.DataSet dsUpdate, string sTable)
        {
            using (OracleConnection oConn = this.CreateDatabaseConnection(false))
            using (OracleDataAdapter da = new OracleDataAdapter("SELECT * FROM " + sTable, oConn))
            using (OracleCommandBuilder cmdBldr = new OracleCommandBuilder(da))
            {
                da.Update(dsUpdate, sTable);
            }
        }

        /// <summary>
        /// AddIndexHint
        /// </summary>
        /// <param name="sSql"></param>
        /// <param name="sIndexHint"></param>
        /// <param name="sTableAlias"></param>
        /// <returns></returns>
        public string AddIndexHint(string sSql, string sIndexHint, string sTableAlias)
        {
            int idx = 0;
            if (sTableAlias.Length == 0)
            {
                // With no alias given, the alias is taken from the hint name up to its last
                // underscore. Example: "ITEM_IDX1" gives alias "ITEM" and hint "ITEM ITEM_IDX1".
                idx = sIndexHint.LastIndexOf("_");
                if (idx > 0)
                {
                    sTableAlias = sIndexHint.Substring(0, idx);
                }
            }
            sIndexHint = sTableAlias + " " + sIndexHint;

            // The hint is inserted after the first word, which is expected to be the SELECT
            // keyword.
            idx = sSql.IndexOf(" ");
            if (idx > 0)
            {
                string sTmp1 = sSql.Substring(0, idx);
                string sTmp2 = sSql.Substring(idx);
                int idx2 = sTmp2.IndexOf(" */ ");
                if (sTmp2.StartsWith(" /*+ ") && idx2 > 0)
                {
                    sSql = sTmp1 + sTmp2.Substring(0, idx2) + " INDEX(" + sIndexHint + ")" + sTmp2.Substring(idx2);
                }
                else
                {
                    sSql = sTmp1 + " /*+ INDEX(" + sIndexHint + ") */ " + sTmp2;
                }
            }

            return sSql;
        }

        /// <summary>
        /// AddIndexHint
        /// </summary>
        /// <param name="sbSql"></param>
        /// <param name="sIndexHint"></param>
        /// <param name="sTableAlias"></param>
        public void AddIndexHint(ref StringBuilder sbSql, string sIndexHint, string sTableAlias)
        {
            int idx = 0;
            if (sTableAlias.Length == 0)
            {
                idx = sIndexHint.LastIndexOf("_");
                if (idx > 0)
                {
                    sTableAlias = sIndexHint.Substring(0, idx);
                }
            }
            sIndexHint = sTableAlias + " " + sIndexHint;

            idx = Dorneno.EvdaBex.DornenoGlobal.StringBuilderIndexOf(sbSql, " ", 0, false);
            if (idx > 0)
            {
                // Unlike the string overload, an existing hint block is not merged here, so a
                // statement that already has one gets a second comment.
                sbSql.Insert(idx, " /*+ INDEX(" + sIndexHint + ") */ ");
            }
        }

        /// <summary>
        /// Schrijf de velden in hoofdletters wanneer dat nodig is
        /// </summary>
        /// <param name="sFieldName">De te schrijven comma-gesepareerde veldlijst</param>
        /// <returns>De gewijzigde veldlijst</returns>
        public string UpperWhenNeeded(string sFieldName)
        {
            if (sFieldName != null && sFieldName.Length > 0)
            {
                // The whole list is uppercased before splitting, so every field name in the result
                // is upper case, wrapped or not.
                string[] sa = sFieldName.ToUpper().Split(',');
                sFieldName = string.Empty;
                foreach (string s in sa)
                {
                    if (sFieldName.Length > 0)
                    {
                        sFieldName = sFieldName + ", ";
                    }

                    // Fields already wrapped in UPPER( and non-character fields are left as they
                    // are, apart from trimming.
                    if (s.IndexOf("UPPER(") < 0 && Dorneno.DornenoApp.App.ItemFieldType(s) == Dorneno.DornenoApp.App.FieldType.char_type)
                    {
                        // Character fields ending in _KEY or TIMESTAMP are not uppercased, except
                        // EVENTTYPE_KEY, which is.
                        if (!(s.EndsWith("_KEY") || s.EndsWith("TIMESTAMP")) || String.Compare(s, "EVENTTYPE_KEY", true) == 0)
                        {
                            sFieldName = sFieldName + "UPPER(" + s.Trim() + ")";
                            continue;
                        }
                    }
                    sFieldName = sFieldName + s.Trim();
                }
            }
            return sFieldName;
        }

        /// <summary>
        /// Zorgt voor het upper maken van een veld.
        /// </summary>
        /// <param name="sFieldName">De te wijzigen veldnaam</param>
        /// <returns>De volledige SQL fragmentatie met de wijziging</returns>
        public string AllUpper(string sFieldName)
        {
            string sResult = string.Empty;

            sResult = "UPPER(" + sFieldName + ")";

            return sResult;
        }



        /// <summary>
        /// SQL wildcard character
        /// </summary>
        public string SqlWildcard
        {
            get
            {
                return "%";
            }
        }

        /// <summary>
        /// NVL expression for the specified column
        /// </summary>
        /// <param name="sColumn"></param>
        /// <param name="oReplaceValue"></param>
        /// <param name="bStringColumn"></param>
        public string IsNull(string sColumn, object oReplaceValue, bool bStringColumn)
        {
            string sResult = string.Empty;
            string sStr = string.Empty;

            if (bStringColumn)
            {
                sStr = "'";
            }

            // Only the delimiters are added; a quote inside the replacement value is not doubled.
            sResult = " NVL(" + sColumn.ToUpper() + ", " + sStr + oReplaceValue.ToString() + sStr + ") ";

            return sResult;
        }

        public bool SupportsSubSelects
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Serverside operator for binary (bit) select expressions
        /// </summary>
        /// <param name="sFieldName"></param>
        /// <param name="iBit"></param>
        /// <param name="bInvert"></param>
        /// <returns></returns>
        public string SqlBit(string sFieldName, int iBit, bool bInvert)
        {
            string sBit = string.Empty;
            if (bInvert)
            {
                // A BITAND result of 0 (bit not set) maps to '1'; any set bit maps to '0'.
                sBit = "DECODE(BITAND(" + sFieldName + "," + iBit.ToString() + "), 0, " + "'1', '0')";
            }
            else
            {
                sBit = "BITAND(" + sFieldName + "," + iBit.ToString() + ")";
            }
            return sBit;
        }

        /// <summary>
        /// Updatet de opgegeven tabel aan de hand van SQL metadata
        /// </summary>
        /// <param name="sUpdTable"></param>
        /// <param name="sViewTables"></param>
        /// <param name="sSetPart"></param>
        /// <param name="sWherePart"></param>
        /// <param name="sUpdFlds"></param>
        /// <param name="sSelFlds"></param>
        /// <param name="sAdoTbl"></param>
        /// <param name="sAdoKey"></param>
        /// <param name="sOraHint"></param>
        /// <param name="bExecOneByOne"></param>
        public void UpdateSqlView(string sUpdTable, string sViewTables, string sSetPart, string sWherePart,
                                  string sUpdFlds, string sSelFlds, string sAdoTbl, string sAdoKey, string sOraHint,
                                  bool bExecOneByOne)
        {
            // Do nothing
        }

        /// <summary>
        /// Geeft aan of de FullText Index is uitgevoerd op het ITEM Veld
        /// </summary>
        public bool FullTextEnabled
        {
            get
            {
                // True only when the index named ITEM_IDXFULLTEXT exists on ITEM in the current
                // schema.
                return (m_dbGlobal.SqlFirstNum(
                    "SELECT COUNT(*) FROM USER_IND_COLUMNS WHERE TABLE_NAME='ITEM' AND INDEX_NAME = 'ITEM_IDXFULLTEXT'") > 0
                            ? 1
                            : 0) == 1
                    ? true
                    : false;
            }
        }

        /// <summary>
        /// Geeft de connectie terug
        /// </summary>
        /// <returns></returns>
        public IDbConnection Connection
        {
            get
            {
                // Each read creates a new closed connection; the caller owns it and must dispose
                // it. Callers of Connection take null for no database (the failure is traced).
                try
                {
                    return CreateDatabaseConnection(false);
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Kijk of een tabel bestaat
        /// </summary>
        /// <param name="sTableName"></param>
        /// <returns></returns>
        public bool TableExists(string sTableName)
        {
            string _sSql = string.Empty;
            DataRow _dr = null;
            bool _result = false;


            // Embedded quotes are doubled so the name stays one literal; a null name becomes an
            // empty string and matches nothing.
            _sSql = "SELECT TNAME FROM TAB WHERE TNAME = '" + (sTableName ?? string.Empty).Replace("'", "''") + "'";
            _dr = m_dbGlobal.SqlFirstRow(_sSql);

            _result = (_dr != null);

            return _result;
        }

        /// <summary>
        /// Bepaal of de primary key op de tabel "DORNENO_USER" aangepast is op grond van uitbreiding voor "USER RIGHTS REPORT"
        /// </summary>
        public bool DornenoUserPrimaryKeyIsUpdated(out string sDornenoUserPrimaryIndex)
        {
            bool bKeyIsUpdated = false;
            sDornenoUserPrimaryIndex = string.Empty;

            try
            {
                DataSet _ds = new DataSet();
                string _sSql = @"SELECT INDEX_NAME, COLUMN_NAME FROM USER_IND_COLUMNS WHERE TABLE_NAME='DORNENO_USER' AND INDEX_NAME LIKE 'SYS%' ORDER BY COLUMN_POSITION";
                m_dbGlobal.SqlQuery(_sSql, _ds, "DornenoUser");

                if (_ds.Tables != null && _ds.Tables.Count > 0)
                {
                    int iFoundCount = 0;
                    foreach (DataRow _dr in _ds.Tables[0].Rows)
                    {
                        // Column positions are read in order, so the index holding USER_KEY is
                        // recorded first and later columns of that same index are counted.
                        if (string.Compare(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(_dr["COLUMN_NAME"]), "USER_KEY", true) == 0)
                        {
                            sDornenoUserPrimaryIndex = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(_dr["INDEX_NAME"]);
                            iFoundCount = iFoundCount + 1;
                        }
                        else if (sDornenoUserPrimaryIndex.Length > 0 && string.Compare(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(_dr["INDEX_NAME"]), sDornenoUserPrimaryIndex, true) == 0)
                        {
                            iFoundCount = iFoundCount + 1;
                        }
                    }
                    // Two or more columns on the USER_KEY index mean the key is already composite.
                    bKeyIsUpdated = iFoundCount >= 2;
                }
            }
            catch (System.Exception ex)
            {
                Trace.Write(ex);
            }
            return bKeyIsUpdated;
        }

        /// <summary>
        /// Maak sql om de primary key op de tabel "DORNENO_USER" aan te passen op grond van uitbreiding voor "USER RIGHTS REPORT"
        /// </summary>
        /// <param name="sDornenoUserPrimaryIndex"></param>
        /// <returns></returns>
        public string DornenoUserPrimaryKeyUpdateSqlText(string sDornenoUserPrimaryIndex)
        {
            StringBuilder result = new StringBuilder();
            bool bDropConstraint = (sDornenoUserPrimaryIndex != null && sDornenoUserPrimaryIndex.Length > 0);

            try
            {
                // ITEM_KEY must be NOT NULL before it can be part of the new primary key, so this
                // statement comes first.
                result.Append("ALTER TABLE DORNENO_USER MODIFY ITEM_KEY CHAR(32) NOT NULL;\r\n");
                if (bDropConstraint)
                {
                    result.Append("ALTER TABLE DORNENO_USER DROP CONSTRAINT " + sDornenoUserPrimaryIndex + ";\r\n");
                }
                result.Append("ALTER TABLE DORNENO_USER ADD CONSTRAINT SYS_CDECOS_USER PRIMARY KEY (USER_KEY,ITEM_KEY);\r\n");
                result.Append("COMMIT;\r\n");
            }
            catch (System.Exception ex)
            {
                Trace.Write(ex);
                result.Append(ex.Message);
            }
            return result.ToString();
        }

        /// <summary>
        /// Zet de zoekopdracht om in een Oracle zoekopdracht
        /// </summary>
        /// <param name="sSearch">Tekst om te zoeken.</param>
        /// <param name="sFields">Geselecteerde velden</param>
        /// <param name="sFormula">Formule.</param>
        /// <param name="sItemTypes">Itemtypes.</param>
        /// <param name="sBookListQuery">Query voor doorvertaling itemprofiel.</param>
        /// <returns>Oracle zoekopdracht</returns>
        public string GetFulltextQuery(string sSearch, string sFields, string sFormula, string sItemTypes, string sBookListQuery)
        {
            string sMaxAllowedItemKeys = "5000";
            // '|' separates alternative terms, joined with the given formula word. Example: "a|b"
            // with "OR" becomes "a OR b".
            sSearch = string.Join((" " + sFormula + " "), sSearch.Split('|'));

            if (m_App.Config.IndexByUserProfile)
            {
                sMaxAllowedItemKeys = "2000";
            }

            // '*' is turned into the Oracle Text wildcard '%' before quoting, so the wildcard
            // survives encoding.
            sSearch = sSearch.Replace("*", "%");
            sSearch = m_dbGlobal.SqlEncode(sSearch);

            // The FIRST_ROWS figure is 2000 when indexing by user profile and 5000 otherwise.
            string sOraQuery = "SELECT /*+ FIRST_ROWS(" + sMaxAllowedItemKeys + ") */ " + sFields;             // Maak rekening met geselecteerde velden
            sOraQuery += ", CONTAINS(ITEM_TIMESTAMP, " + sSearch + ") AS SCORE FROM ITEM ";
            sOraQuery += "WHERE CONTAINS(ITEM_TIMESTAMP, " + sSearch + ") > 0 "
                        + "AND ITEM_DELETED IS NULL";
            sOraQuery += m_App.Item.ItemArchivedCond(string.Empty);
            sOraQuery += m_App.Item.ItemCreatedCondition(string.Empty);

            if (sItemTypes.Length > 0)
            {
                sOraQuery += " AND " + sItemTypes;
            }

            if (m_App.Config.IndexByUserProfile)
            {
                // Voor het doorvertaalde itemprofiel moet ITEMPROFILE_KEY2 ook worden meegenomen.
                sOraQuery += " AND COALESCE(ITEMPROFILE_KEY2, IT_PARENT_KEY) IN ";

                sOraQuery += "(" + sBookListQuery + ")";
            }

            // ITEM_KEY as the second sort key gives a stable order between hits with equal score.
            sOraQuery += " ORDER BY CONTAINS(ITEM_TIMESTAMP, " + sSearch + ") DESC , ITEM_KEY";     

            return sOraQuery;
        }

         /// <summary>
        /// Voeg RTRIM toe aan de velden wanneer dat nodig is
        /// </summary>
        /// <param name="sFieldName">De te schrijven comma-gesepareerde veldlijst</param>
        /// <returns>De gewijzigde veldlijst</returns>
        public string RTrimWhenNeeded(string sFieldName)
        {
            if (sFieldName != null && sFieldName.Length > 0)
            {
                string[] sa = sFieldName.ToUpper().Split(',');
                sFieldName = string.Empty;
                foreach (string s in sa)
                {
                    if (sFieldName.Length > 0)
                    {
                        sFieldName = sFieldName + ", ";
                    }

                    if (s.IndexOf("RTRIM(") < 0)
                    {
                        sFieldName = sFieldName + "RTRIM(" + s.Trim() + ")";
                        continue;
                    }

                    sFieldName = sFieldName + s.Trim();
                }
            }
            return sFieldName;
        }

        #endregion
        #region Properties
        /// <summary>
        /// Server version
        /// </summary>
        public string ServerVersion
        {
            get
            {
                if (m_sServerVersion == null)
                {
                    // Creating and disposing a closed connection is enough, because creation fills
                    // the static server version as a side effect.
                    using (OracleConnection openForMinimalVersionCheck = CreateDatabaseConnection(false))
                    {
                    }
                }
                return m_sServerVersion;
            }
        }

        public bool AddParameter(IDbCommand cmd, Dorneno.DornenoApp.Db.CommandParameter cmdParam)
        {
            try
            {
                // Requires cmd to be an OracleCommand; otherwise the cast yields null, the next
                // line throws, and false is returned.
                OracleParameter opParameter = (cmd.CreateParameter() as OracleParameter);
                opParameter.ParameterName = m_dbGlobal.FormatParam(cmdParam.ParameterName);
                opParameter.Direction = System.Data.ParameterDirection.Input;

                switch (cmdParam.DataType)
                {
                    case DbDataType.Column:
                        string sColumnName = cmdParam.ParameterName.ToUpper();
                        string sTableName = cmdParam.TableName.ToUpper();
                        opParameter.OracleDbType = m_dbGlobal.GetOracleDADataTypeFromColumn(sTableName, sColumnName);
                        break;

                    case DbDataType.VarChar:
                        opParameter.OracleDbType = OracleDbType.Varchar2;
                        break;

                    case DbDataType.Int:
                        opParameter.OracleDbType = OracleDbType.Decimal;
                        break;

                    case DbDataType.DateTime:
                        opParameter.OracleDbType = OracleDbType.Date;
                        break;
                }

                opParameter.Value = cmdParam.Value;

                // handle duplicate parameter name in the former AmendWithCondWithPars & AmendWithInsWithPars passed by ref params. 
                if (!cmd.Parameters.Contains(opParameter.ParameterName))
                {
                    cmd.Parameters.Add(opParameter);
                }

                return true;
            }
            catch (System.Exception e)
            {
                Trace.Write(e);
            }
            return false;
        }

        public void SqlQuery(IDbCommand cmd, DataSet dsResult, string sTableName, int iStartRecord, int iMaxRecords)
        {
            // The using disposes the caller's command after filling; cmd must be an OracleCommand
            // or the adapter is built without one.
            using (OracleCommand oracleCommand = cmd as OracleCommand)
            {
                using (OracleDataAdapter oracleDataAdapter = new OracleDataAdapter(oracleCommand))
                {
                    // Only set MissingSchemaAction when it differs from new MissingSchemaAction value to avoid
                    // calling the Update method when it's not necessary (method is extremely slow).
                    if (oracleDataAdapter.MissingSchemaAction != m_dbGlobal.MissingSchemaAction)
                    {
                        oracleDataAdapter.MissingSchemaAction = m_dbGlobal.MissingSchemaAction;
                    }

                    oracleDataAdapter.Fill(dsResult, iStartRecord, iMaxRecords, sTableName);
                }
            }
        }

        public string ParameterChar
        {
            get
            {
                return ":";
            }

        }

        /// <summary>
        /// Clear connection pool
        /// </summary>
        /// <param name="conn"></param>
        public void ClearPool(IDbConnection conn)
        {
            OracleConnection conn2 = conn as OracleConnection;
            if (null != conn2)
            {
                OracleConnection.ClearPool(conn2);
            }
        }

        public NameValueCollection ServerMessages
        {
            get { return m_oServerMessages; }
        }

        private void InitializeServerMessages(OracleConnection conn)
        {
            try
            {
                if (m_oServerMessages != null)
                {
                    // Clearing before dropping the reference also empties a collection a caller
                    // obtained earlier through ServerMessages.
                    m_oServerMessages.Clear();
                    m_oServerMessages = null;
                }

                if (conn != null)
                {
                    // A handler is added to each new connection; because the collection is shared,
                    // messages from any of them land in the same collection.
                    conn.InfoMessage += new OracleInfoMessageEventHandler(conn_InfoMessage);
                }
            }
            catch (System.Exception e)
            {
                Trace.Write(e);
            }
        }

        private void conn_InfoMessage(object sender, OracleInfoMessageEventArgs e)
        {
            if (m_oServerMessages == null)
            {
                // Created lazily, so ServerMessages is null until the first message arrives after
                // the last connection was created.
                m_oServerMessages = new NameValueCollection(1);
            }

            foreach (OracleError oe in e.Errors)
            {
                // Keyed by error number; NameValueCollection keeps repeated numbers as several
                // values under one key.
                m_oServerMessages.Add(oe.Number.ToString(), oe.Message);
            }
        }

        /// <summary>
        /// Decode string value
        /// </summary>
        /// <param name="sEncodedValue"></param>
        /// <returns></returns>
        public string DecodeStringValue(string sEncodedValue)
        {
            // Only reverses the quote doubling done by SqlEncode; the surrounding quotes are not
            // stripped.
            return sEncodedValue.Replace("''", "'");
        }

        #endregion
        #region Private

        #region Options
        /// <summary>
        /// Bepalen of parameters moeten worden geconverteerd
        /// </summary>
        public bool DisableSqlParameterParsing
        {
            // Without an App object, SQL parameter parsing is turned off.
            get { return m_App == null; }
        }

        public static bool OracleDataAccessClientInstalled
        {
            get
            {
                try
                {
                    return true;
                }
                catch (System.Exception e)
                {
                    Trace.Write(e);
                }

                return false;
            }
        }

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
        #endregion

        /// <summary>
        /// Update lob parameter with oracle data provider
        /// </summary>
        /// <param name="sTable"></param>
        /// <param name="sKeyField"></param>
        /// <param name="sKeyValue"></param>
        /// <param name="sBlobData"></param>
        /// <param name="sBlobColumnName"></param>
        /// <param name="sSelectStatement"></param>
        /// <param name="sInsertStatement"></param>
        /// <param name="otBlobColumnType"></param>
        /// <returns></returns>
        public bool UpdateOracleLob(string sTable, string sKeyField, string sKeyValue, string sBlobData, string sBlobColumnName, string sSelectStatement, string sInsertStatement, OracleDbType otBlobColumnType)
        {
            object objLobValue;

            if (sBlobData != null && sBlobData.Length > 0)
            {
                objLobValue = sBlobData;
            }
            else
            {
                objLobValue = System.DBNull.Value;
            }

            // Do not update LOB when OracleDbType.Long
            if (otBlobColumnType == OracleDbType.Long)
            {
                // LONG columns are not written with a bound LOB parameter; returning false makes
                // the caller fall back to the DataAdapter path.
                return false;
            }

            using (OracleParameter opLobParam = new OracleParameter("lobvalue", objLobValue))
            {
                opLobParam.Value = objLobValue;

                return UpdateOracleLobInternal(sTable, sKeyField, sKeyValue, opLobParam, sBlobColumnName, sSelectStatement, sInsertStatement);
            }
        }

        public bool UpdateOracleLob(string sTable, string sKeyField, string sKeyValue, byte[] btBlobData, string sBlobColumnName, string sSelectStatement, string sInsertStatement)
        {
            object objLobValue;
            if (btBlobData != null && btBlobData.Length > 0)
            {
                objLobValue = btBlobData;
            }
            else
            {
                objLobValue = System.DBNull.Value;
            }

            using (OracleParameter opLobParam = new OracleParameter("lobvalue", objLobValue))
            {
                return UpdateOracleLobInternal(sTable, sKeyField, sKeyValue, opLobParam, sBlobColumnName, sSelectStatement, sInsertStatement);
            }
        }


        /// <summary>
        /// Update the lob column of the record selected by the key fields, insert the record first when it does not exist
        /// </summary>
        /// <param name="sTable"></param>
        /// <param name="sKeyField"></param>
        /// <param name="sKeyValue"></param>
        /// <param name="opLobParam"></param>
        /// <param name="sBlobColumnName"></param>
        /// <param name="sSelectStatement"></param>
        /// <param name="sInsertStatement"></param>
        /// <returns></returns>
        private bool UpdateOracleLobInternal(string sTable, string sKeyField, string sKeyValue, OracleParameter opLobParam, string sBlobColumnName, string sSelectStatement, string sInsertStatement)
        {
            try
            {
                // The LOB column is removed from the select list so the existence check reads only
                // a key value and not the LOB.
                string sOraSelectStatement = sSelectStatement.Replace(", " + sBlobColumnName, string.Empty);
                string sSelectData = m_dbGlobal.SqlFirstString(sOraSelectStatement);
                // An empty first value is taken as "no row", so a row whose first selected column
                // is empty is treated as missing.
                bool bItemInserted = sSelectData.Length > 0;

                using (OracleConnection conn = CreateDatabaseConnection())
                {
                    if (conn.State != ConnectionState.Open)
                    {
                        conn.Open();
                    }

                    if (!bItemInserted)
                    {
                        if (sInsertStatement == null)
                        {
                            return false;
                        }
                        // Maak lege record aan 
                        m_dbGlobal.SqlExec(new DornenoApp.SqlCommandParam() { Sql = sInsertStatement, AddStatementToCache = true });
                    }

                    // Werk lob bij
                    using (OracleCommand cmd = conn.CreateCommand())
                    {
                        // Voer update uit van grond
                        cmd.CommandType = CommandType.Text;

                        cmd.Parameters.Add(opLobParam);

                        string sUpdatedWhereStatement = string.Format(@"UPDATE {0} SET {1} = :lobvalue WHERE ", Dorneno.EvdaBex.DornenoGlobal.GetSafeSqlSymbolList(sTable), Dorneno.EvdaBex.DornenoGlobal.GetSafeSqlSymbolList(sBlobColumnName));

                        // Key fields and values are paired by position and split on ',', so a key
                        // value containing a comma shifts the pairing; fewer values than fields
                        // throws and false is returned.
                        string[] sKeyFields = sKeyField.Split(',');
                        string[] sKeyValues = sKeyValue.Split(',');
                        for (int i = 0; i < sKeyFields.Length; ++i)
                        {
                            if (i > 0)
                            {
                                sUpdatedWhereStatement = sUpdatedWhereStatement + " AND ";
                            }
                            sUpdatedWhereStatement = sUpdatedWhereStatement + Dorneno.EvdaBex.DornenoGlobal.GetSafeSqlSymbolList(sKeyFields[i]) + " = :keyvalue" + i.ToString();

                            OracleDbType dtKeyOracleDbType;
                            // Only THUMB_TYPE and USER_KEY get dedicated types; every other key is
                            // bound as VARCHAR2.
                            switch (sKeyFields[i].ToUpper())
                            {
                                case "THUMB_TYPE":
                                    dtKeyOracleDbType = OracleDbType.Int32;
                                    break;
                                case "USER_KEY":
                                    dtKeyOracleDbType = OracleDbType.Char;
                                    break;
                                default:
                                    dtKeyOracleDbType = OracleDbType.Varchar2;
                                    break;
                            }

                            OracleParameter opKeyParam = new OracleParameter("keyvalue" + i.ToString(), dtKeyOracleDbType);
                            opKeyParam.Direction = ParameterDirection.Input;
                            opKeyParam.Value = sKeyValues[i];
                            cmd.Parameters.Add(opKeyParam);
                        }
                        // Statement caching is enabled only when a positive cache size was
                        // configured.
                        cmd.AddToStatementCache = m_iStatementCacheSize > 0;
                        cmd.CommandText = sUpdatedWhereStatement;
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Voeg Statement Cache Size aan connectionstring toe indien (ingesteld in registry)
        /// Hiermee wordt het aantal statements die in cache blijven hangen geregeld. Ten tijden van deze opmerking nog zonder effect
        /// in Oracle DA connnection pool, PooledDatabaseConnection en PooledConnection. Toegevoegd voor protectie en eventueel gebruik
        /// bij toekomstige aanpassingen.
        /// </summary>
        private void AddStatementCacheSize()
        {
            try
            {
                // The registry is read only once per instance; -1 means not read yet. When the key
                // is absent, the value stays -1 and the read is tried again next time.
                if (m_iStatementCacheSize < 0)
                {
                    // Access registry in HKEY_LOCAL_MACHINE\SOFTWARE\Dorneno\Settings
                    using (Microsoft.Win32.RegistryKey _regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Dorneno.EvdaBex.DornenoGlobal.GetMachineWow6432RegistryKey(@"SOFTWARE\Dorneno\Settings")))
                    {
                        if (_regKey != null)
                        {
                            // A missing StatementCacheSize value defaults to 50.
                            m_iStatementCacheSize = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt32(_regKey.GetValue("StatementCacheSize", 50));
                        }
                    }
                }

                // The setting is not added twice, so an existing Statement Cache Size in the
                // string is kept.
                if (m_iStatementCacheSize > 0 && !string.IsNullOrEmpty(m_sConnectionString) && m_sConnectionString.IndexOf("Statement Cache Size") < 0)
                {
                    if (!m_sConnectionString.EndsWith(";"))
                    {
                        m_sConnectionString += ";";
                    }
                    m_sConnectionString += @"Statement Cache Size=" + m_iStatementCacheSize.ToString();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                return;
            }
        }

        /// <summary>
        /// Disable Metadata Pooling is altijd verplicht, anders kunnen er problemen optreden bij gebruik van Managed Data Access.
        /// Voorbeeld: http://blogs.oracle.com/dataaccess/2010/09/pooling_in_the_microsoft_clie.html
        /// Oracle documentatie van exact de features die niet meer werken: http://docs.oracle.com/cd/E18283_01/win.121/e17732/OracleConnectionClass.htm
        /// All connection attributes Pooling, ClusterPool, Authentication, ConnectionTimeout, MinPoolSize etc. are disabled because
        /// Self Tuning and Metadata Pooling are disabled, so database roundtrips are required to retrieve and construct these
        /// </summary>
        private void DisableMetadataPooling()
        {
            // Added only when the string does not already contain Metadata Pooling, so a value
            // already set there wins; Self Tuning is then not added either.
            if (m_sConnectionString.IndexOf("Metadata Pooling") < 0)
            {
                if (!m_sConnectionString.EndsWith(";"))
                {
                    m_sConnectionString += ";";
                }
                m_sConnectionString = m_sConnectionString + "Self Tuning=false;Metadata Pooling=false";
            }
        }

        public void SetSqlCommandContext(System.Data.IDbCommand cmd, Dorneno.DornenoApp.SqlCommandParam sqlCmd)
        {
            if (cmd is OracleCommand)
            {
                (cmd as OracleCommand).AddToStatementCache = sqlCmd.AddStatementToCache;
            }
            return;
        }


        public void SetSqlCommandContext(System.Data.IDataAdapter da, Dorneno.DornenoApp.SqlCommandParam sqlCmd)
        {
            // If not Oracle data adapter return function
            if (da is OracleDataAdapter)
            {
                OracleDataAdapter ora = (da as OracleDataAdapter);

                SetSqlCommandContext(ora.SelectCommand, sqlCmd);
                SetSqlCommandContext(ora.InsertCommand, sqlCmd);
                SetSqlCommandContext(ora.UpdateCommand, sqlCmd);
            }
        }

        public System.Data.IDataAdapter GetDataAdapter(System.Data.IDbCommand cmd)
        {
            return new OracleDataAdapter(cmd as OracleCommand);
        }

        public void SetStatementCache(System.Data.IDbCommand cmdRet, bool bAddStatementToCache)
        {
            (cmdRet as OracleCommand).AddToStatementCache = bAddStatementToCache;
        }
        #endregion

        #region Instance data

        /// <summary>
        /// The full database connection string
        /// </summary>
        private string m_sConnectionString;

        /// <summary>
        /// Refereces to the parent application object.
        /// </summary>
        private Dorneno.DornenoApp.App m_App;

        // Connection specific members
        private static string m_sServerVersion;

        /// <summary>
        /// Dit is de database object die bewaard wordt in de Session states, with database connection
        /// </summary>
        private DefaultDb m_dbGlobal;

        private int m_iSupportsUnistr = -1;

        private int m_iStatementCacheSize = -1;

        private NameValueCollection m_oServerMessages;

        private static bool m_bNlsSortParameterSet;

        #endregion
    }
}
