// The data layer's shared types, which the first commit uses and declares nowhere; the members are
// those its callers use.
using System;
using System.Collections.Generic;
using System.Data;

namespace Dorneno.DornenoApp.Db
{
	/// <summary>The index a query is hinted to use; NONE gives no hint.</summary>
	public enum Index
	{
		NONE,
		oqi_ITEMREL__ByRelTypeKey_and_ParentItem,
		ADMINISTRATION,
		AK1_ITEMREL,
		AK_ITEM_PARENT,
		AdminLevelRight1,
		AdminLevelRight2,
		BOOKEVENT_IDX40,
		Book,
		BookSortSeqIndex,
		CASEINSENSCOLNAME,
		CASEINSENSCOLNAME_ITEMRIGHT,
		CIDX,
		Children,
		DEFAULT,
		DORNENO_RELATION_PARENT_KEY,
		Default,
		Description,
		DornenoStringIndex,
		EDISUB_IDX_ENDPOINT_ASSEMBLY,
		EDISUB_IDX_ENDPOINT_URL,
		ENDPOINTASSEMBLY,
		ENDPOINTURL,
		ENTITYDEFINITION_INDEX,
		ENTITYDEFINITION_KEY,
		E_ITEM_DOC,
		E_TABLECON_TEXT4,
		EntityDefinitionKey,
		FROMDATABASE,
		Filtering,
		First,
		FrameViewDecky,
		GEOMAPLAYERS_BY_AREA_AND_FEAT,
		IDX1_ITEM_DELETEPARENT,
		DX_ITEM_PARENTKEY_ITEMTYPE,
		DS_DX_ITEMREL_PARENTREL,
		DX_ITEM_PROFILEKEY2,
		DX_ITEM_URL,
		DS_DX_ITEM_ITEMTYPE_PIDISNULL,
		IDX5_ITEMREL_CHILDREL,
		IDX6_ITEMREL_PARENTREL,
		IDX_AUDIT_PARENT,
		IDX_EXEC_INOBJECT_DATE,
		IDX_ITEMPROFILE_USER,
		IDX_ITEMS_TYPE,
		IDX_ITEM_C01_PARENT_TYPE_CHILD_KEY_CHILD_TYPE,
		IDX_ITEM_F06_PARENT_TYPE_ITEM_TYPE,
		IDX_ITEM_I03_REL,
		IDX_MAIN_5,
		IK_ITEM_DEFAULT,
		INDEX_57_ITEMREL_PRIMARY,
		ITEM,
		ITEMFIELD_ITEMPROFILE_KEY_LANGUAGE_CODE,
		ITEMPROFILEREL_I01,
		ITEMREL_1,
		ITEMREL_CHILD_KEY,
		ITEMREL_CHILD_KEY_I,
		ITEMREL_CHPARTPARENC,
		ITEMREL_ID,
		ITEMREL_ITEMKEY_IDX,
		ITEMREL_PARENT_TYPE_ITEMREL_PARENT_KEY,
		ITEMREL_CHILD_TYPE_ITEMREL_CHILD_KEY,
		RELTYPE_CHILD_TYPE_HIDDEN_USECOUNT,
		ITEM_PRIMARY,
		ITEMREL_PARENTCHILD_KEY2_TYPE,
		ITEMREL_PARENTCHILD_TYPE,
		ITEMREL_PARENT_KEY_I,
		ITEM_1,
		ITEM_I01,
		ITEM_I02,
		ITEM_IDX1,
		ITEM_IDX19,
		ITEM_IDX3,
		ITEM_IDX5,
		ITEM_IDXCHILD,
		ITEM_IDXCHILD2,
		ITEM_IDXPARENT,
		ITEM_IDXPARENT2,
		ITEM_ITEMPROFILE,
		ITEM_IT_PARENT_KEY,
		ITEM_KEY,
		ITEM_NAME_COMPANY,
		ITEM_PARENT,
		ITEM_PARENTCHILD_TYPE_STATUS,
		ITEM_PARENT_KEY_IDX,
		ITEM_PK,
		ITEM_PROF_2,
		IT_PARENT_KEY,
		IT_PARENT_KEY_ITEM_INDEX,
		IT_PROFILE2,
		Itemprofile_key2__Desc,
		IX_AUDIT_TYPE_KEY_USERSYSDATETIME,
		IX_ITEMPROFILE_USER_ITEM,
		IX_ITEMREL_CHILDTYPE_SEQUENCE,
		IX_ITEMREL_CHILD_PARENT_RELTYPE,
		IX_ITEMREL_ChildItemType,
		IX_ITEMREL_PARENT_CHILD_RELTYPE,
		IX_ITEMREL_REL,
		IX_ITEM_ITEMTYPE,
		IX_ITEM_ITEMTYPE2,
		IX_ITEM_ITEMTYPE_DELETED,
		IX_ITEM_IT_PARENT_KEY_ITEMTYPE_KEY,
		IX_ITEM_ItemKeyNotDel,
		IX_ITEM_ItemType_Arch_Locked_Del,
		Idx_USERPROFILE_NAME,
		Index57,
		IndexITEM7,
		IndexITEMREL1,
		IndexITEMREL2,
		IndexItemItemrel,
		IndexItemItemrelParent2Child,
		Index_ITEMREL_CHILD,
		Index_ITEMREL_PARENT,
		Index_ProcessingDate,
		Index_SortColumn,
		IsSearch,
		ItEM_QUERY_4,
		ItTypeName,
		ItemEmailFields,
		ItemEvent_ApplicationKey,
		ItemEvent_EventTimestamp,
		ItemEvent_IDX1,
		ItemEvent_Unknown,
		ItemKey,
		ItemKeyIndex,
		ItemKeyParentKeyTimeStampIndex,
		ItemKeyUnique,
		ItemParentKey,
		ItemParentKeyDeleted,
		ItemRel,
		ItemRelParentIndex,
		ItemRelParentKey,
		ItemRelParentKeyIndex,
		ItemRel_Child_Type_Reltype_Key,
		ItemType,
		ItemType2,
		ItemTypeKey2Index,
		ItemprofileUserIndex52,
		Key,
		LinkChildKey,
		LinkParentKey,
		MENU_KEY_SESSION_VARIABLE_UNIQUE,
		MainQueue,
		NONSECURE_INSERT,
		NULL,
		NoIndex,
		NoItProp2,
		NonCaching,
		None,
		ORACLE_49_COLUMN_COUNT,
		PK_ITEM,
		PRIMARYREL,
		PRIM_12,
		PRIM_15,
		PRIM_29,
		PRIM_33,
		PRIM_35,
		PX_PARENT_KEY,
		PX_TEXT1,
		Parent,
		ParentKey,
		Performance_TurboORM,
		PossibleCaseWFSettings_ON,
		Purge,
		REPGLOBAL_REPORTGENERATIONPROCESS,
		RIDX,
		RTypeKey,
		R_ITEMREL_PK,
		RelationshipParentKeyCreateItemType,
		SCANPARENT,
		SEARCH,
		Second,
		Standard,
		Table,
		Undefined,
		Unique,
		WEBDAVLOCK_1,
		WEBDAVLOCK_ITEM_KEY,
		itmTheIndex,
		xifitemrel_childkey,
		xifitemrel_parentkey,
		// The management reports' (207) hint on ITEMREL by parent.
		IDX_ITEMREL_PAR,
		none = NONE,
		UNKNOWN = NONE,
		idx_none = NONE,
		Zero = NONE,
		idx_itemtype_act_parentkey,
		idx_parent_child_reltype,
		idx_child_parent_reltype,
		idx_item_parentkey_itemtype_bol1_num2,
		idx_item_parentkey_itemtype_num1_num2,
		idx_itemrel_childkey_parenttype_childtype,
		idx_itemrel_cp_ct,
		idx_itemrel_parentkey_parenttype_childtype_relttype,
		ItemIdx1,
		ItemIdx7,
		ItemRelIdx4,
		ItemRelIdx5,
		DornenoStringIdx1,
		ItemRelParentChild,
		ItemRelChildKey,
		ItemSubItem,
		BLOBIT,
		DATA1,
		DATA2,
		FOLDER,
		PRIMARY,
		// the name the item event forwarder (336) gives it
		VelviViaForwardItemEvents_ItemEvent_ApplicationKey = ItemEvent_ApplicationKey,
		// The live relations (ITEMREL_DELETED), which the deleted-items clean-up of the background services reads.
		ItemRel_ItemrelDeleted,
		// The hints of the contacts' re-index (460): items by parent and by type, relations by child and by parent and type.
		iITEM_PARENT,
		iITEM_TYPE,
		iITEMREL_CHILD_DELETED,
		iITEMREL_PARENT_RELTYPE,
		// The scans' and OCR re-index hints: an item's files, a file's scan pages.
		ItemIDX31,
		ItemIDX33,
		// the names the case type synchronisation (414) gives them
		XPK_ITEM,
		XPK_ITEMPROFILE_USER,
		// The OCR job's hint on ITEM (type and profile).
		XIE_4ITEM,
		FirstRow = First
	}

	public enum DbProvider
	{
		Undefined,
		None,
		SQLSERVER,
		SQLServer,
		Sqlserver,
		SQL,
		MSSQL,
		MSSql,
		ORACLE,
		ORACLEDA,
		OraManagedProv,
		OraOleDb,
		MYSQL,
		// The data connection reports SQLSERVER, ORACLE and MYSQL; the full-text code (297) and its
		// callers name the same providers SqlServer, MSSQL2005, Oracle and MySql (the Connect entities, 492:
		// MicrosoftSqlServer).
		SqlServer = SQLSERVER,
		MSSQL2005 = SQLSERVER,
		MicrosoftSqlServer = SQLSERVER,
		MsSql = SQLSERVER,
		Oracle = ORACLE,
		Orcl = ORACLE,
		MySql = MYSQL,
		ODBC,
		Odbc = ODBC,
		ODBCDATALINK,
		MSACCESSODBC,
		MSAccess,
		Access,
		OleDb,
		Arabella,
		PostgreSql,
		PostgreSQL = PostgreSql,
		DORNENO_DB_PROVIDER_DB,
		DORNENO_DB_PROVIDER_DB2,
		SqlAnyWhere,
		// A provider that the background services name (its indexes are all unique); none connects here.
		Onstage,
		Sql = SQLSERVER,
		Mssql = SQLSERVER,
		// The log check (238) names Oracle and PostgreSQL ORA and POSTGRES.
		ORA = ORACLE,
		POSTGRES = PostgreSql,
		DbProviderMsSql = SQLSERVER,
		// the names the case type synchronisation (414) gives them
		OracleClient = ORACLE,
		OracleOledb = OraOleDb,
		OracleOciDotNet = ORACLEDA,
		ACCESS = MSAccess
	}

	public enum DbDataType
	{
		ftUnknown,
		ftString,
		ftNumber,
		ftDate,
		String,
		Char,
		VarChar,
		Int,
		Decimal,
		DateTime,
		Column,
		DB_TEXT,
		DB_ANSI_STRING,
		DB_NUMBER,
		DB_DATETIME
	}

	public enum SqlOp
	{
		NONE,
		AND,
		OR,
		Equal
	}

	public class CommandParameter
	{
		public string ParameterName { get; set; }
		public object Value { get; set; }
		public string TableName { get; set; }
		public DbDataType DataType { get; set; }
	}

	public class CommandParameterCollection : List<CommandParameter>
	{
		public CommandParameter Add(string sParameterName, object oValue, DbDataType dataType, string sTableName)
		{
			var par = new CommandParameter { ParameterName = sParameterName, Value = oValue, DataType = dataType, TableName = sTableName };
			Add(par);
			return par;
		}

		public int Length
		{
			get { return Count; }
		}
	}
}

namespace Dorneno.DornenoApp
{
	/// <summary>One statement with its parameters and index hint, as the data connection runs it.</summary>
	public class SqlCommandParam
	{
		public string Sql;
		public Db.Index IndexHint = Db.Index.NONE;
		public string IndexHintName;
		public string TableAlias;
		public IDbCommand DbCommand;
		public Db.CommandParameterCollection CmdParams = new Db.CommandParameterCollection();
		public int StartRecord;
		public int MaxRecords;
		public bool AddStatementToCache = true;
	}

	/// <summary>Rows gathered in Table and written to TableName in one go.</summary>
	public interface IDornenoBulkInsert : IDisposable
	{
		string TableName { get; set; }
		DataTable Table { get; }
		void AddRow(object[] aoValues);
	}
}
