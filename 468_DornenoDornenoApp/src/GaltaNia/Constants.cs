// The names of an action code's columns and item type and its owners, as the case type synchronisation (414) sets up
// action codes (ACTION items under the books FOLDERACTION and DOCUMENTACTION): declared in no file, written from it.
namespace Dorneno.GaltaNia.Constants
{
	public static class ActionCodeFields
	{
		public const string sSubject1 = "SUBJECT1";
		public const string sText2 = "TEXT2";
		public const string sNum1 = "NUM1";
		public const string sNum3 = "NUM3";
		public const string sBol2 = "BOL2";
		public const string sBol6 = "BOL6";
	}

	public static class _ITEMTYPES
	{
		public const string ITEM_ACTION = "ACTION";
	}

	/// <summary>Whose action code it is: a folder's (book FOLDERACTION) or a document's (book DOCUMENTACTION).</summary>
	public enum ActionCodeOwnerType
	{
		OWNER_FOLDER,
		OWNER_DOCUMENT
	}
}
