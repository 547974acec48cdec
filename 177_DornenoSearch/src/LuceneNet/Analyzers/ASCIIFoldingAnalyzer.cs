/*
 * Splits text on whitespace, folds non-ASCII characters to their ASCII equivalents, then
 * lowercases every resulting token.
 */
using System.IO;
using Lucene.Net.Analysis;
using Lucene.Net.Analysis.Core;
using Lucene.Net.Analysis.Miscellaneous;
using Lucene.Net.Util;

namespace Dorneno.Search.LuceneNet.Analyzers
{
    /// <summary>
    /// Filters the token stream with ASCIIFoldingFilter and LowerCaseFilter.
    /// </summary>
    internal class ASCIIFoldingAnalyzer : Analyzer
    {
        public override Analyzer.TokenStreamComponents CreateComponents(string fieldName, TextReader reader)
        {
            Tokenizer source = new WhitespaceTokenizer(LuceneVersion.LUCENE_48, reader);
            // Passing true keeps the unfolded token alongside its folded form, so "café" yields
            // both "cafe" and "café".
            TokenStream filter = new ASCIIFoldingFilter(source, true);
            // Lowercasing runs after folding, so both the folded and the preserved original tokens
            // are lowercased.
            filter = new LowerCaseFilter(LuceneVersion.LUCENE_48, filter);
            return new TokenStreamComponents(source, filter);
        }
    }
}
