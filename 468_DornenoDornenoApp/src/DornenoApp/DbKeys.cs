// Names of ITEM and ITEMREL columns, books and cache dependencies, item types and relation types, as the case type
// synchronisation's approval routes (414) name them: declared in no file, written from that caller.
namespace Dorneno.DornenoApp.Db
{
	public static class DornenoFields
	{
		public const string ITEM_KEY = "ITEM_KEY";
		public const string ITEM_DELETED = "ITEM_DELETED";
		public const string TEXT1 = "TEXT1";
		public const string MARK = "MARK";
		public const string SALUTATION = "SALUTATION";
		public const string BOL1 = "BOL1";
	}

	public static class DornenoRelFields
	{
		public const string SEQUENCE = "SEQUENCE";
	}

	/// <summary>Books that hold items of one kind.</summary>
	public static class DornenoParents
	{
		public const string APPROVAL = "APPROVAL";
	}

	/// <summary>Cache dependencies.</summary>
	public static class DornenoOtherKeys
	{
		public const string APPROVALROUTES = "APPROVALROUTES";
	}
}

namespace Dorneno.GaltaNia
{
	public static class GaltaNiaTypeKeys
	{
		public const string APPROVALROUTE = "APPROVALROUTE";
	}

	public static class GaltaNiaRelTypes
	{
		public const string USRROLE = "USRROLE";
	}
}
