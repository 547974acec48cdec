/*
 * Builds prefix tokens for partial-word matching: text is split on whitespace, accent-folded while
 * keeping the original form, lowercased, then cut into leading prefixes of 3 to 20 characters.
 */
using System.IO;
using Lucene.Net.Analysis;
using Lucene.Net.Analysis.Core;
using Lucene.Net.Analysis.Miscellaneous;
using Lucene.Net.Analysis.Ngram;

namespace Dorneno.Search.LuceneNet.Analyzers
{
    internal class EdgeNGramAnalyzer : Analyzer
    {
        public override TokenStreamComponents CreateComponents(string fieldName, TextReader reader)
        {
            WhitespaceTokenizer wsTokenizer = new WhitespaceTokenizer(LuceneIndexHelper.LUCENE_VERSION, reader);
            TokenStream currentStream = new ASCIIFoldingFilter(wsTokenizer, true);
            currentStream = new LowerCaseFilter(LuceneIndexHelper.LUCENE_VERSION, currentStream);
            // For "Café" the stream carries "café" and "cafe", which give "caf", "café", "caf" and
            // "cafe"; tokens shorter than 3 characters yield no prefixes.
            currentStream = new EdgeNGramTokenFilter(LuceneIndexHelper.LUCENE_VERSION, currentStream, 3, 20);
            return new TokenStreamComponents(wsTokenizer, currentStream);
        }
    }
}
