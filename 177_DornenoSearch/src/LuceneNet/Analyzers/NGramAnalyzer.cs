/*
 * Splits text on whitespace, accent-folds it while keeping the original token too, lowercases it,
 * and then emits every inner substring of 3 to 10 characters so that queries can match word
 * fragments.
 */
using System.IO;
using Lucene.Net.Analysis;
using Lucene.Net.Analysis.Core;
using Lucene.Net.Analysis.Miscellaneous;
using Lucene.Net.Analysis.Ngram;

namespace Dorneno.Search.LuceneNet.Analyzers
{
    internal class NGramAnalyzer : Analyzer
    {
        public override TokenStreamComponents CreateComponents(string fieldName, TextReader reader)
        {
            WhitespaceTokenizer wsTokenizer = new WhitespaceTokenizer(LuceneIndexHelper.LUCENE_VERSION, reader);
            TokenStream currentStream = new ASCIIFoldingFilter(wsTokenizer, true);
            currentStream = new LowerCaseFilter(LuceneIndexHelper.LUCENE_VERSION, currentStream);
            // For example, "search" yields 4 three-character, 3 four-character, 2 five-character
            // and 1 six-character gram, ten terms in all; no gram is longer than 10 characters.
            currentStream = new NGramTokenFilter(LuceneIndexHelper.LUCENE_VERSION, currentStream, 3, 10);
            return new TokenStreamComponents(wsTokenizer, currentStream);
        }
    }
}
