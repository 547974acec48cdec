// Which external search engine the application searches through: ElasticSearch when one is set up and in use
// (USEEXTERNALSEARCHENGINE with EXTERNALSEARCHENGINEURL), else none.
namespace Dorneno.Search.Enums
{
	public enum ExternalSearchEngineType
	{
		None,
		ElasticSearch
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
