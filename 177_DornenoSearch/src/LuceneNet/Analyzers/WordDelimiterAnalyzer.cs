using System.IO;
using Lucene.Net.Analysis;
using Lucene.Net.Analysis.Core;
using Lucene.Net.Analysis.Miscellaneous;
using Lucene.Net.Analysis.Util;
using Lucene.Net.Util;

namespace Dorneno.Search.LuceneNet.Analyzers
{
    /// <summary>
    /// Filters the token stream with ASCIIFoldingFilter, LowerCaseFilter and WordDelimiterFilter.
    /// </summary>
    internal class WordDelimiterAnalyzer : Analyzer
    {
        public override Analyzer.TokenStreamComponents CreateComponents(string fieldName, TextReader reader)
        {
            int configurationFlags = WordDelimiterFilter.GENERATE_WORD_PARTS | WordDelimiterFilter.GENERATE_NUMBER_PARTS |
                                     WordDelimiterFilter.CATENATE_ALL |
                                     WordDelimiterFilter.PRESERVE_ORIGINAL | WordDelimiterFilter.SPLIT_ON_CASE_CHANGE |
                                     WordDelimiterFilter.SPLIT_ON_NUMERICS | WordDelimiterFilter.STEM_ENGLISH_POSSESSIVE;

            // ASCIIFoldingFilter converts alphabetic, numeric, and symbolic Unicode characters which are not in the first 127 ASCII
            // characters (the "Basic Latin" Unicode block) into their ASCII equivalents, if they exist.
            // WordDelimiterFilter splits words on case and number changes, and on non-alphanumeric characters.
            Tokenizer source = new WhitespaceTokenizer(LuceneVersion.LUCENE_48, reader);
            // Passing true keeps the unfolded token as well as the folded one, so terms with
            // accents can still match exactly.
            TokenStream filter = new ASCIIFoldingFilter(source, true);
            // PRESERVE_ORIGINAL keeps the whole token next to its parts and CATENATE_ALL adds the
            // joined form, so a term can be matched whole or in pieces. The null argument means no
            // protected words.
            filter = new WordDelimiterFilter(LuceneVersion.LUCENE_48, filter, WordDelimiterIterator.DEFAULT_WORD_DELIM_TABLE, configurationFlags, null);

            // Lowercasing runs after the delimiter filter because SPLIT_ON_CASE_CHANGE needs the
            // original case to find word boundaries.
            filter = new LowerCaseFilter(LuceneVersion.LUCENE_48, filter);
            return new TokenStreamComponents(source, filter);
        }
    }
}
