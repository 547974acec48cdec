// The data connection interface, which the first commit uses and declares nowhere: written from
// DefaultDb (297), its one implementation, and the members its callers use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Text;
using Dorneno.EvdaBex.Orm;
using Dorneno.DornenoApp.Db;

namespace Dorneno.DornenoApp
{
	/// <summary>The data connection under the name DefaultDb gives it (one thing, two names).</summary>
	public interface IElsaRio : IDornenoDataConn
	{
		/// <summary>The connection to the database that holds the files when they are stored in the database.</summary>
		IElsaRio CreateFileStorageDataConn();
	}

	/// <summary>Implemented by DefaultDb.</summary>
	public interface IDornenoDataConn : IDisposable
	{
		Dorneno.DornenoApp.App Application { set; get; }
		void InitDb(App app, string sConnectionstring, DbProvider dbServerType);
		void InitDb(App app, DbProvider dbServerType, string sDsnName);
		void InitDb(App app, DbProvider dbServerType, string sDriver, string sServerName, string sDatabase, string sUser, string sPassWord);
		void InitDb(App app, DbProvider dbServerType, string sDataSource, string sUser, string sPassWord);
		void InitDb(App app, DbProvider dbServerType, string sDbServerName, string sDbName, string sDbUser, string sDbPassWord);
		void InitDb(App app, string sQuanoBexIniConnect, string sConnectUid, string sConnectPwd);
		bool DatabaseConnectionError { get; }
		string DatabaseConnectionErrorMessage { get; }
		void SqlQuery(string sSql, DataSet dsResult, string sTableName);
		void SqlQuery(string sSql, DataSet dsResult, string sTableName, Db.Index IndexHint);
		void SqlQuery(string sSql, DataSet dsResult, string sTableName, string sIndexHint);
		void SqlQuery(string sSql, DataSet dsResult, string sTableName, Db.Index IndexHint, string sTableAlias);
		void SqlQuery(string sSql, DataSet dsResult, string sTableName, string sIndexHint, string sTableAlias);
		void SqlQuery(string sSql, DataSet dsResult, string sTableName, int iStartRecord, int iMaxRecords);
		void SqlQuery(string sSql, DataSet dsResult, string sTableName, int iStartRecord, int iMaxRecords, string sIndexHint);
		void SqlQuery(string sSql, DataSet dsResult, string sTableName, int iStartRecord, int iMaxRecords, Db.Index idxHint);
		void SqlQuery(string sSql, DataSet dsResult, string sTableName, int iStartRecord, int iMaxRecords, Db.Index idxHint, string sTableAlias);
		void SqlQuery(string sSql, DataSet dsResult, string sTableName, int iStartRecord, int iMaxRecords, string sIndexHint, string sTableAlias);
		void SqlQuery(IDbCommand cmd, DataSet dsResult, string sTableName);
		void SqlQuery(IDbCommand cmd, DataSet dsResult, string sTableName, int iStartRecord, int iMaxRecords);
		IDataReader SqlQueryDataReader(string sSql);
		IDataReader SqlQueryDataReader(SqlCommandParam sqlCmd);
		int SqlExec(string sSql);
		int SqlExec(string sSql, Db.Index IndexHint);
		int SqlExec(string sSql, Db.Index IndexHint, string sTableAlias);
		int SqlExec(string sSql, string sIndexHint, string sTableAlias);
		int SqlExec(IDbCommand cmd);
		bool TraceSqlExec { set; get; }
		string SqlFirstString(string sSql);
		string SqlFirstString(string sSql, Db.Index IndexHint);
		string SqlFirstString(string sSql, string sIndexHint);
		string SqlFirstString(string sSql, Db.Index IndexHint, string sTableAlias);
		string SqlFirstString(string sSql, string sIndexHint, string sTableAlias);
		string SqlFirstString(IDbCommand cmd);
		int SqlFirstNum(IDbCommand cmd);
		DateTime SqlFirstDate(IDbCommand cmd);
		int SqlFirstNum(string sSql);
		int SqlFirstNum(string sSql, Db.Index IndexHint);
		int SqlFirstNum(string sSql, string sIndexHint);
		int SqlFirstNum(string sSql, Db.Index IndexHint, string sTableAlias);
		int SqlFirstNum(string sSql, string sIndexHint, string sTableAlias);
		DateTime SqlFirstDate(string sSql);
		DateTime SqlFirstDate(string sSql, Db.Index IndexHint);
		DataRow SqlFirstRow(string sSql);
		DataRow SqlFirstRow(string sSql, Db.Index IndexHint);
		DataRow SqlFirstRow(string sSql, Db.Index IndexHint, string sTableAlias);
		bool OpenDatabaseConnection();
		void CloseDatabaseConnection();
		DbProvider DbType { get; set; }
		string SqlEncode(object oData);
		string SqlEncode(object oData, bool bUseAtNotationForDateAndNum);
		string SqlEncode(string sData);
		string SqlEncode(string sData, bool bAddDelimiters);
		string EncodeLikeCondition(string sCondition);
		string SqlConcat { get; }
		string SqlSubstr(string sInputText, int iStartIndex, int iLength, string sColumnAlias);
		string DateToSql(DateTime date, bool includeTime);
		string DateToSql(DateTime date, bool bUseTime, DbProvider DbProvider);
		string DateToSqlRaw(DateTime date, bool bUseTime, DbProvider DbProvider);
		void UpdateBlobColumn(string sTable, string sKeyField, string sKeyValue, string sBlobData, string sBlobColumnName);
		void UpdateBlobColumn(string sTable, string sKeyField, string sKeyValue, string sBlobData, string sBlobColumnName, string sCond);
		void UpdateBlobColumn(string sTable, string sKeyField, string sKeyValue, string sBlobData, string sBlobColumnName, string sCond, Encoding encoding);
		void UpdateBlobColumn(string sTable, string sKeyField, string sKeyValue, byte[] btBlobData, string sBlobColumnName, string sCond);
		void UpdateDataSet(DataSet dsUpdate, string sTable);
		string AddIndexHint(string sSql, string sIndexHint);
		string AddIndexHint(string sSql, Index idxHint);
		string AddIndexHint(string sSql, Index idxHint, string sTableAlias);
		string AddIndexHint(string sSql, string sIndexHint, string sTableAlias);
		void AddIndexHint(ref StringBuilder sbSql, string sIndexHint, string sTableAlias);
		string GetBlobColumn(string sTable, string sKeyField, string sKeyValue, string sBlobColumnName);
		string UpperWhenNeeded(string sFieldName);
		string RTrimWhenNeeded(string sFieldName);
		string AllUpper(string sFieldName);
		string GetBlobColumn(string sTable, string sKeyField, string sKeyValue, string sBlobColumnName, string sCond);
		string GetBlobColumn(string sTable, string sKeyField, string sKeyValue, string sBlobColumnName, string sCond, bool bUseByteArray, out byte[] btRet);
		int CommandTimeout { get; set; }
		string ConnectionString { get; }
		string ConnectionStringQuanoBexIni { get; }
		string SqlWildcard { get; }
		string IsNull(string sColumn, object oReplaceValue, bool bStringColumn);
		MissingSchemaAction MissingSchemaAction { set; get; }
		string DatabaseName { set; get; }
		string DatabaseServer { set; get; }
		string DatabaseUser { set; get; }
		bool SupportsSubSelects { get; }
		string SqlBit(string sFieldName, int iBit);
		string SqlBit(string sFieldName, int iBit, bool bInvert);
		bool ValidConnection();
		bool ConnectionProblem { get; }
		void UpdateSqlView(string sUpdTable, string sViewTables, string sSetPart, string sWherePart, string sUpdFlds, string sSelFlds, string sAdoTbl, string sAdoKey, string sOraHint, bool bExecOneByOne);
		bool FullTextEnabled { get; set; }
		void ResetFullTextEnabled();
		IDbConnection Connection { get; }
		bool TableExists(string sTableName);
		bool StartUndoTransaction();
		void EndUndoTransaction(string sFileName);
		StringBuilder EndUndoTransaction();
		void AppendUndoTransaction(string sSQL);
		bool UndoTransactionInProgress { get; }
		bool ItemColumnExists(string sColumnName);
		bool TimeoutOccurred { get; }
		DataTable GetDataTable(string sSql, Db.Index diIndex, string sTableName);
		bool ColumnExists(string sColumnName, string sTableName, string sPrimaryKeyColumnName);
		int GetColumnSizeInDatabase(string sTableName, string sColumnName);
		string GetColumnDatatypeInDatabase(string sTableName, string sColumnName);
		bool DornenoUserPrimaryKeyIsUpdated(out string sDornenoUserPrimaryIndex);
		string DornenoUserPrimaryKeyUpdateSqlText(string sDornenoUserPrimaryIndex);
		bool ProcessSqlStream(StreamReader sr);
		int UpgradeDbVersion();
		string TargetDatabaseVersion { get; }
		string CurrentDatabaseVersion { get; }
		string FindBestIndexHint(string sCondition, string sTableAlias, Db.Index defaultHint = Db.Index.NONE);
		string GetFulltextQuery(string sSearch, string sFields, string sFormula, string sItemTypes, string sBookListQuery);
		string ServerVersion { get; }
		IDbCommand CreateCommand(string sSql, params CommandParameter[] dbCmdParams);
		IDbCommand CreateCommand(string sSql, Index dbIndex, string sTableAlias, params CommandParameter[] dbCmdParams);
		IDbCommand CreateCommand(string sSql, CommandParameterCollection dbCmdParams);
		IDbCommand CreateCommand(string sSql, Index dbIndex, string sTableAlias, CommandParameterCollection dbCmdParams);
		string FormatParam(string sParamName);
		bool AddParamToSqlStatement(ref string sSql, ref CommandParameterCollection CmdParams, string sColumnName, string sTableAlias, string sTableName, object oParamValue, DbDataType ParamDataType = DbDataType.ftUnknown);
		bool AddParamToSqlStatement(ref string sSql, ref CommandParameterCollection CmdParams, SqlOp op, string sColumnName, string sTableAlias, string sTableName, object oParamValue, DbDataType ParamDataType = DbDataType.ftUnknown);
		Dorneno.DornenoApp.IDornenoBulkInsert CreateBulkInsert();
		NameValueCollection ServerMessages { get; }
		string VerifyIndexes();
		bool VerifyIndex(Db.Index index, StringBuilder sbScriptToBeExecuted, ref DataTable tblIndexes, ref string sLastTable);
		bool IndexExists(Db.Index idx);
		bool IndexExists(string sIndexName, bool bDontCache = false);
		int SqlExec(SqlCommandParam sqlCmd);
		DateTime SqlFirstDate(SqlCommandParam sqlCmd);
		int SqlFirstNum(SqlCommandParam sqlCmd);
		DataRow SqlFirstRow(SqlCommandParam sqlCmd);
		string SqlFirstString(SqlCommandParam sqlCmd);
		void SqlQuery(DataSet dsResult, string sTableName, SqlCommandParam sqlCmd);
		IDbCommand CreateCommand(SqlCommandParam sqlCmd);
		bool OracleDataAccessClientInstalled { get; }
		void SetSqlCommandContext(IDataAdapter da, SqlCommandParam sqlCmd);
		void ResetSqlExceptions();
		int SqlExceptions { get; }
		IDbSession Orm { get; set; }
		void RemoveSession();
		string GetItemFields();
	}

}
