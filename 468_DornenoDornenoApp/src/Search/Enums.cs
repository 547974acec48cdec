// Which external search engine the application searches through: ElasticSearch when one is set up and in use
// (USEEXTERNALSEARCHENGINE with EXTERNALSEARCHENGINEURL), else none.
namespace Dorneno.Search.Enums
{
	public enum ExternalSearchEngineType
	{
		None,
		ElasticSearch,
		/// <summary>The Empolis engine, which answers abstracts with highlights only; nothing sets it up here.</summary>
		Empolis,
		Disabled = None,
		DoNotUse = None
	}

	/// <summary>What the lists do with their filter bar while an external search engine answers them (the setting
	/// FILTERBARBEHAVIOURFOREXTERNALSEARCHENGINE; no file gives the numbers, these are this build's).</summary>
	public enum FilterBarBehaviourForExternalSearchEngineType
	{
		ALWAYS_KEEP_FILTER_BAR,
		HIDE_NO_RESULTS,
		ShowSearchBarInDirectoryTree,
		ClientSideUsing,
		ServerCrawling
	}
}

namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		public Dorneno.Search.Enums.ExternalSearchEngineType ExternalSearchEngine
		{
			get { return UseExternalSearchEngine && ExternalSearchEngineConfigured ? Dorneno.Search.Enums.ExternalSearchEngineType.ElasticSearch : Dorneno.Search.Enums.ExternalSearchEngineType.None; }
		}
	}
}
