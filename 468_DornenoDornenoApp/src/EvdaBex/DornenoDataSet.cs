// The engine's table and column names and the item types and keys with a fixed meaning, as the object
// model (304) names them; the names are those its SQL writes out in full elsewhere.
namespace Dorneno.EvdaBex
{
	public static class DornenoDataSet
	{
		public const string ItemTableName = "ITEM";
		public const string ItemRelTableName = "ITEMREL";
		public const string ItemProfileUserTableName = "ITEMPROFILE_USER";
		public const string DornenoLockTableName = "DORNENO_LOCK";

		/// <summary>The value of a macro setting that has not been set.</summary>
		public const string Uninitialized = "UNINITIALIZED";

		public const string ColumnItemKey = "ITEM_KEY";
		public const string ColumnItemType = "ITEMTYPE_KEY";
		public const string ColumnItemType2 = "ITEMTYPE_KEY2";
		public const string ColumnItemDeleted = "ITEM_DELETED";
		public const string ColumnItemTimestamp = "ITEM_TIMESTAMP";
		public const string ColumnItemFullTextId = "ITEM_FULLTEXTID";
		public const string ColumnItemRights = "ITEMRIGHTS";
		public const string ColumnParent = "PARENT_KEY";
		public const string ColumnItParentKey = "IT_PARENT_KEY";
		public const string ColumnItSequence = "IT_SEQUENCE";
		public const string ColumnItemProfileKey2 = "ITEMPROFILE_KEY2";
		public const string ColumnItemProfileUserKey = "ITEMPROFILE_USER_KEY";
		public const string ColumnItRelChildKey = "CHILD_KEY";
		public const string ColumnChildKey = "CHILD_KEY";
		public const string ColumnChildType = "CHILD_TYPE";
		public const string ColumnParentType = "PARENT_TYPE";
		public const string ColumnItemRelDeleted = "ITEMREL_DELETED";
		public const string ColumnRelPrimaryRel = "PRIMARY_REL";
		public const string ColumnRelSequence = "SEQUENCE";
		public const string ColumnRelType5 = "RELTYPE_KEY";
		public const string ColumnSequence = "SEQUENCE";
		public const string ColumnSEQUENCE = "SEQUENCE";
		public const string ColumnXItemKey = "ITEM_KEY";
		public const string ColumnXMaxsequence = "MAXSEQUENCE";
		public const string ColumnStringKey = "STRING_KEY";
		public const string ColumnDescription = "DESCRIPTION";
		public const string ColumnDepartment = "DEPARTMENT";
		public const string ColumnSalutation = "SALUTATION";
		public const string ColumnMark = "MARK";
		public const string ColumnUrl = "URL";
		public const string ColumnBol3 = "BOL3";
		public const string ColumnBol4 = "BOL4";
		public const string ColumnBol7 = "BOL7";
		public const string ColumnBol8 = "BOL8";
		public const string ColumnNum1 = "NUM1";
		public const string ColumnNum2 = "NUM2";
		public const string ColumnNum6 = "NUM6";
		public const string ColumnArchived = "ARCHIVED";
		public const string ColumnSubject1 = "SUBJECT1";
		public const string ColumnText1 = "TEXT1";
		public const string ColumnText2 = "TEXT2";
		public const string ColumnText3 = "TEXT3";
		public const string ColumnText4 = "TEXT4";
		public const string ColumnText6 = "TEXT6";

		public static class ItemKey
		{
			public const string TABLEMENU = "TABLEMENU";
			public const string DSPITEM = "DSPITEM";
		}

		public static class ItemType2
		{
			public const string ADDRESS = "ADDRESS";
			public const string CONTACT = "CONTACT";
			public const string DOCUMENT = "DOCUMENT";
			public const string FOLDER = "FOLDER";
			public const string DSPITEM = "DSPITEM";
			public const string GLOBALNUM = "GLOBALNUM";
			public const string LIBRARYCATALOG = "LBCATALOG";
		}

		public static class ProfileName
		{
			public const string FILEDEF = "FILEDEF";
		}

		public static class UserVarSelectionMenu
		{
			public const string MAILINGCODE = "MAILINGCODE";
		}
	}
}

namespace Dorneno.GaltaNia
{
	/// <summary>The item types (ITEMTYPE_KEY, ITEMTYPE_KEY2) and item keys with a fixed meaning.</summary>
	public static class GaltaNiaTypes
	{
		public const string AddressItemType = "ADDRESS";
		public const string BookDataItemType = "BOOKDATA";
		public const string CDecisionItemType = "CDECISION";
		public const string ContainerItemType = "CONTAINER";
		public const string DocumentItemType = "DOCUMENT";
		public const string EMAILADDRESSPROFILE = "EMAILADDRESSPROFILE";
		public const string FavoritesItemType = "FAVORITES";
		public const string FolderItemType = "FOLDER";
		public const string LibraryCatalogItemType = "LBCATALOG";

		public static class ItemKey
		{
			/// <summary>The start of a user's active book key (AB_ACTIVE_ and the user's key).</summary>
			public const string AbActiveBookStart = "AB_ACTIVE_";
			public const string PDFDOCUMENTTEMPLATE = "PDFDOCUMENTTEMPLATE";
			public const string SYSTEMMENU = "SYSTEMMENU";
			public const string TABLEMENU = "TABLEMENU";
		}

		public static class ItemType2
		{
			public const string CDECISION = "CDECISION";
			public const string DOCUMENT = "DOCUMENT";
			public const string GLOBALNUM = "GLOBALNUM";
		}
	}
}
