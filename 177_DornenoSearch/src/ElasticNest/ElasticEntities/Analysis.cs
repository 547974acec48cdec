/*
 * Newtonsoft.Json model of the "analysis" block of Elasticsearch index settings. Analysis holds
 * the Analyzer and Filter sets. Each field or property in those sets becomes a named analyzer or
 * token filter under its JsonProperty key. Analyzers refer to filters by those key strings.
 * Several members are internal, but Newtonsoft still serializes them because JsonProperty opts
 * non-public members in.
 */
using Newtonsoft.Json;

namespace Dorneno.Search.ElasticNest.ElasticEntities
{
    public class Analysis
    {
        [JsonProperty(PropertyName = "analyzer")]
        public Analyzer Analyzer;
        [JsonProperty(PropertyName = "filter")]
        public Filter filter;

        public Analysis()
        {
        }
    }

    /// <summary>
    /// Each field is written as one named analyzer. Its JSON key is the name that mappings must use
    /// in "analyzer" or "search_analyzer". A field left null is written as null rather than
    /// omitted.
    /// </summary>
    public class Analyzer
    {
        [JsonProperty(PropertyName = "dorneno_SearchAnalyzer")]
        internal AnalyzerEntity SearchAnalyzer;
        [JsonProperty(PropertyName = "ngramAnalyzer")]
        internal AnalyzerEntity NGramAnalyzer;
        [JsonProperty(PropertyName = "edgeNgramAnalyzer")]
        internal AnalyzerEntity EdgeNGramAnalyzer;
        [JsonProperty(PropertyName = "phraseSuggestionAnalyzer")]
        internal AnalyzerEntity PhraseSuggestionAnalyzer;
        [JsonProperty(PropertyName = "wordDelimiterAnalyzer")]
        internal AnalyzerEntity WordDelimiterAnalyzer;
    }

    /// <summary>
    /// Filter lists token filter names, applied in array order after the tokenizer. Custom entries
    /// must match a key declared in the Filter class exactly, for example "customNGramAnalyzer".
    /// </summary>
    public class AnalyzerEntity
    {
        [JsonProperty(PropertyName = "type")]
        public string AnalyzerType { get; set; }
        [JsonProperty(PropertyName = "tokenizer")]
        public string Tokenizer { get; set; }
        [JsonProperty(PropertyName = "filter")]
        public string[] Filter { get; set; }
    }

    /// <summary>
    /// These keys name token filters, despite the "Analyzer" in some names. An
    /// AnalyzerEntity.Filter array must repeat them character for character.
    /// </summary>
    public class Filter
    {
        [JsonProperty(PropertyName = "customNGramAnalyzer")]
        public NGramfilterEntity NGramFilterEntity { get; set; }
        [JsonProperty(PropertyName = "customEdgeNGramAnalyzer")]
        public NGramfilterEntity EdgeNGramFilterEntity { get; set; }
        /// <summary>
        /// The setter is internal, so only this assembly can assign it. Serialization reads the
        /// public getter.
        /// </summary>
        [JsonProperty(PropertyName = "shingle")]
        public ShingleEntity ShingleFilter { get; internal set; }
        [JsonProperty(PropertyName = "customWordDelimiterAnalyzer")]
        public WordDelimterfilterEntity WordDelimiterFilterEntity { get; set; }
    }

    /// <summary>
    /// The booleans are non-nullable, so every flag is always written out. An unset flag is sent as
    /// an explicit false, not left to the server default.
    /// </summary>
    public class WordDelimterfilterEntity
    {
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }
        [JsonProperty(PropertyName = "generate_word_parts")]
        public bool GenerateWordParts { get; set; }
        [JsonProperty(PropertyName = "generate_number_parts")]
        public bool GenerateNumberParts { get; set; }
        [JsonProperty(PropertyName = "catenate_all")]
        public bool CatenateAll { get; set; }
        [JsonProperty(PropertyName = "split_on_case_change")]
        public bool SplitOnCaseChange { get; set; }
        [JsonProperty(PropertyName = "preserve_original")]
        public bool PreserveOriginal { get; set; }
        [JsonProperty(PropertyName = "split_on_numerics")]
        public bool SplitOnNumerics { get; set; }
        [JsonProperty(PropertyName = "stem_english_possessive")]
        public bool StemEnglishPossessive { get; set; }
    }

    /// <summary>
    /// Elasticsearch rejects a gap between max_gram and min_gram larger than the index
    /// max_ngram_diff. For example, min 2 and max 5 need MaxNGramDifference of at least 3.
    /// </summary>
    public class NGramfilterEntity
    {
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }
        [JsonProperty(PropertyName = "min_gram")]
        public int MinGramLength { get; set; }
        [JsonProperty(PropertyName = "max_gram")]
        public int MaxGramLength { get; set; }
    }

    /// <summary>
    /// All members are internal, so only this assembly can fill them. They are still serialized
    /// through their JsonProperty attributes.
    /// </summary>
    public class ShingleEntity
    {
        [JsonProperty(PropertyName = "type")]
        internal string Type { get; set; }
        [JsonProperty(PropertyName = "min_shingle_size")]
        internal int MinShingleSize { get; set; }
        [JsonProperty(PropertyName = "max_shingle_size")]
        internal int MaxShingleSize { get; set; }
    }
}
