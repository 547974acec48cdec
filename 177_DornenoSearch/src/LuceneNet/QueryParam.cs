using Lucene.Net.Search;
using Lucene.Net.Index;
using Lucene.Net.Documents;
using Dorneno.EvdaBex;

/// <summary>
/// The QueryParam class contains a Query and a BooleanClause.Occurs object
/// Together these objects are used to constrain search results.
/// 
/// This object is used when users input Search Filters in a Search using Lucene
/// </summary>
namespace Dorneno.Search.LuceneNet
{
	/// <summary>
	/// Contains Query and Occurs data
	/// </summary>
	class QueryParam
	{
		/// <summary>
		/// The clause is built by the caller; this class only pairs it with the occurrence that
		/// decides how it joins a BooleanQuery.
		/// </summary>
		internal Query Query { get; set; }
		internal BooleanClause.Occur BooleanClauseOccur
		{
			get { return m_Clause; }
			set { m_Clause = value; }
		}
		/// <summary>
		/// SHOULD by default, so a filter with no explicit occurrence widens rather than narrows
		/// the result set.
		/// </summary>
		BooleanClause.Occur m_Clause = BooleanClause.Occur.SHOULD;

	}
}
