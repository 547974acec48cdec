// Names the object model compares with: the application ids of the engine's background jobs, the default profile of
// decision books and the partner parameter of a shared case type.
namespace Dorneno.EvdaBex
{
	public static class DornenoApplication
	{
		/// <summary>The AppId of the background job that deletes books (set so by the ZTC synchronisation, 414).</summary>
		public const string BackgroundAppId_DeleteBook = "BACKGROUNDSERVICE_DELETEBOOK";

		/// <summary>The AppId of the search engine's bulk indexer (177 checks it so).</summary>
		public const string BULKINDEXERAPPID = "BULKINDEXER";
	}

	public static class DornenoFM
	{
		public static class AppStrings
		{
			/// <summary>The default profile of a decision book: the profile named after its type (DornenoProfile.GetDefaultProfileByType).</summary>
			public static readonly string CDECISIONDEFPROFILE = DornenoProfile.GetDefaultProfileByType(Dorneno.GaltaNia.GaltaNiaTypes.ItemType2.CDECISION);
		}
	}
}

namespace Dorneno.DornenoApp
{
	public static class XMLParam
	{
		/// <summary>Stands for every partner of a shared case type where a partner name is asked for.</summary>
		public const string ALLPARTNERS = "ALLPARTNERS";
	}
}
