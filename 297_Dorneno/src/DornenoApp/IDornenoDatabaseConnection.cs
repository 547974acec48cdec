/*
 * Declares the contract for a provider-specific database connection: initialization from an App, a
 * DefaultDb and a connection string, plus members that produce SQL fragments for the current
 * database, such as date literals, NULL replacement, bit tests, substrings, wildcards,
 * concatenation, index hints and full-text queries. Other members run queries into DataSets, write
 * back DataSets and blob columns, add command parameters and report capabilities such as full-text
 * support, sub-select support and the maximum parameter count.
 */
namespace Dorneno.DornenoApp {
  using System;
  using System.Collections.Specialized;
  using System.Data;
  using System.Data.Common;
  using System.Text;
  using DataConn;
  using EvdaBex;

  /*--------------------------------------------------------------------------*/

  public interface IDornenoDatabaseConnection {
    void InitDb(App app, DefaultDb dbGlobal, string sConnectionstring);

    /// <summary>
    /// Index hints come in two forms: one returns a new SQL string, the other edits a StringBuilder
    /// passed by reference.
    /// </summary>
    string AddIndexHint(string sSql, string sIndexHint, string sTableAlias);
    void AddIndexHint(ref StringBuilder sbSql, string sIndexHint, string sTableAlias);
    string AllUpper(string sFieldName);
    IDbConnection Connection { get; }
    string DateToSql(DateTime date, bool bUseTime);
    bool DornenoUserPrimaryKeyIsUpdated(out string sDornenoUserPrimaryIndex);
    string DornenoUserPrimaryKeyUpdateSqlText(string sDornenoUserPrimaryIndex);
    bool FullTextEnabled { get; }
    string IsNull(string sColumn, object oReplaceValue, bool bStringColumn);
    string SqlBit(string sFieldName, int iBit, bool bInvert);
    string SqlConcat { get; }
    string SqlEncode(string sData, bool bAddDelimiters);
    string EncodeLikeCondition(string sCondition);
    void SqlQuery(IDbCommand cmd, DataSet dResult, string sTableName, int iStartRecord, int iMaxRecords);
    string SqlSubstr(string sInputText, int iStartIndex, int iLength, string sColumnAlias);
    string SqlWildcard { get; }
    bool SupportsSubSelects { get; }
    bool TableExists(string sTableName);
    /// <summary>
    /// Splits one connect string into six values returned through out parameters: database type,
    /// server, database, user, password and port.
    /// </summary>
    void TranslateAdminConnect(string sConnectstringFromAdminIni, out string sDbType, out string sServer, out string sDatabase, out string sUser, out string sPassword, out string sPort);
    /// <summary>
    /// Blob writes have a byte-array overload and a string overload that also takes an Encoding.
    /// </summary>
    void UpdateBlobColumn(string sTable, string sKeyField, string sKeyValue, byte[] btBlobData, string sBlobColumnName, string sCond, string sSelectStatement, string sInsertStatement);
    void UpdateBlobColumn(string sTable, string sKeyField, string sKeyValue, string sBlobData, string sBlobColumnName, string sCond, Encoding encoding, string sSelectStatement, string sInsertStatement);
    void UpdateDataSet(DataSet dsUpdate, string sTable);
    void UpdateSqlView(string sUpdTable, string sViewTables, string sSetPart, string sWherePart, string sUpdFlds, string sSelFlds, string sAdoTbl, string sAdoKey, string sOraHint, bool bExecOneByOne);
    string UpperWhenNeeded(string sFieldName);
    string GetFulltextQuery(string sSearch, string sFields, string sFormula, string sItemTypes, string sBookKeyQuery);
    string RTrimWhenNeeded(string sFieldName);
    string ServerVersion { get; }
    bool AddParameter(IDbCommand cmd, Db.CommandParameter cmdParam);
    string ParameterChar { get; }
    void ClearPool(IDbConnection conn);
    NameValueCollection ServerMessages { get; }
    string DecodeStringValue(string sEncodedValue);
    bool DisableSqlParameterParsing { get; }
    int MaxParameterCount { get; }
    /// <summary>
    /// The command context can be set either on a single command or on a data adapter.
    /// </summary>
    void SetSqlCommandContext(IDbCommand cmd, SqlCommandParam sqlCmd);
    void SetSqlCommandContext(IDataAdapter da, SqlCommandParam sqlCmd);
    IDataAdapter GetDataAdapter(IDbCommand cmd);
    void SetStatementCache(IDbCommand cmdRet, bool bAddStatementToCache);
  }
  /*--------------------------------------------------------------------------*/
}
