/*
 * Gathers analyzer names as compile-time string constants, so other code can refer to each one by
 * identifier instead of repeating the literal.
 */
namespace Dorneno.Search.ElasticNest
{
    using Dorneno.EvdaBex.Orm.Model;

    /// <summary>
    /// This class implements analyzer to be used with elastic search engine
    /// </summary>
    internal sealed class ElasticCustomAnalyzer
    {
        #region Constants

        internal const string ASCIIFOLDINGANALYZER = "asciiFoldingAnalyzer";

        internal const string NGRAMANALYZER = "ngramAnalyzer";

        internal const string EDGENGRAMANALYZER = "edgeNgramAnalyzer";

        /// <summary>
        /// Unlike the camel-case values beside it, this value is lower-case, carries a prefix and
        /// uses an underscore separator.
        /// </summary>
        internal const string SEARCHANALYZER = "dorneno_SearchAnalyzer";

        internal const string PHRASESUGGESTIONANALYZER = "phraseSuggestionAnalyzer";

        internal const string WORDDELIMITERANALYZER = "wordDelimiterAnalyzer";

        #endregion
    }
}
