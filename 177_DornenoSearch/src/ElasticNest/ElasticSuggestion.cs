/*
 * Queries Elasticsearch for type-ahead and did-you-mean text over two fields, company and
 * subject1, using the client, index name and log of the search engine given to the constructor.
 * SuggestTermsFor sends two completion suggesters with the phrase as prefix and merges their
 * options, company first, into a de-duplicated list. SuggestSimilar sends two phrase suggesters
 * and returns one corrected phrase, preferring company. Each query asks for zero hits, so only the
 * suggest section of the response is used. Each method catches and logs its own exceptions and
 * returns its empty or partial default instead of throwing.
 */
using Dorneno.Diagnostics;
using System;
using System.Linq;
using Nest;
using Elasticsearch.Net;
using Dorneno.EvdaBex;
using Dorneno.Search.Entities;
using System.Collections.Generic;

namespace Dorneno.Search.ElasticNest
{
    internal class ElasticSuggestion:IDisposable
    {
        #region Private Members

        /// <summary>
        /// Supplies the Elastic client, the target index name and the error log; set once by the
        /// constructor.
        /// </summary>
        private ElasticNestSearchEngine SearchEngine { get; set; }

        /// <summary>
        /// Fixed at Always, so the direct generators propose candidates for every term of the text,
        /// including terms already in the index.
        /// </summary>
        private SuggestMode SuggestMode
        {
            get { return SuggestMode.Always; }
        }

        #endregion

        #region Constructor

        internal ElasticSuggestion(ElasticNestSearchEngine oSearchEngine)
        {
            this.SearchEngine = oSearchEngine;
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Completion suggestions for srRequest.SearchPhrase from both suggestion fields; on
        /// failure the error is logged and srResult comes back without Suggestions set by this
        /// method.
        /// </summary>
        internal SuggestionResult SuggestTermsFor(SuggestionRequest srRequest, ElasticIndexTypes item)
        {
            SuggestionResult srResult = new SuggestionResult();

            try
            {
                // Splitting gives subject1 at index 0 and company at index 1, so the completion
                // fields queried below are company_suggestion and subject1_suggestion.
                string[] asSuggestionFields = "subject1|company".Split(new char[] { '|' }).Select(field => field = field.ToLower()).ToArray();

                // Size(0) skips document hits; the suggester names here must match the keys read
                // back in TranslateSuggestResult.
                ISearchResponse<object> suggestionsResponse = this.SearchEngine.ElasticClientObject.Search<object>(search => search.Size(0)
                                                                                      .Index(SearchEngine.IndexName).Suggest(suggest => suggest
                                                                                        .Completion("suggestions_company", cmpltn => cmpltn
                                                                                        .Field(asSuggestionFields[1] + "_suggestion")
                                                                                        .Prefix(srRequest.SearchPhrase))
                                                                                        .Completion("suggestions_subject1", cmpltn => cmpltn
                                                                                        .Field(asSuggestionFields[0] + "_suggestion")
                                                                                        .Prefix(srRequest.SearchPhrase))));

                srResult.Suggestions = this.TranslateSuggestResult(suggestionsResponse, asSuggestionFields);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                SearchEngine.DornenoLog.Error("Error in SuggestForPhrase in Elastic Search"+ex);         
            }

            return srResult;
        }

        /// <summary>
        /// Returns one did-you-mean phrase, or an empty string when sSearchPhrase is null or empty
        /// (no query is sent) or when the query fails.
        /// </summary>
        internal string SuggestSimilar(string sSearchPhrase)
        {
            string sSimilarSearchText = string.Empty;

            try
            {
                if (string.IsNullOrEmpty(sSearchPhrase).Equals(false))
                {
                    // Lower-cased and passed through ConvertNullAndTrim before it becomes the
                    // suggest text of both phrase suggesters.
                    sSearchPhrase = DornenoGlobal.ConvertNullAndTrim(sSearchPhrase.ToLower());
                    // Each phrase suggester returns at most one correction, treats its
                    // phrase_suggestion subfield as holding shingles of up to 3 words, and takes
                    // candidates from a direct generator on that same subfield.
                    var oSimilarSuggestionsResponse = this.SearchEngine.ElasticClientObject.Search<object>(search => search.Size(0)
                                                                                      .Index(SearchEngine.IndexName).Suggest(suggest => suggest
                                                                                      .Phrase("similarsuggestions_company", phraseSuggestion => phraseSuggestion
                                                                                                                  .Text(sSearchPhrase)
                                                                                                                  .Field("company.phrase_suggestion")
                                                                                                                  .DirectGenerator(d => d.Field("company.phrase_suggestion").SuggestMode(this.SuggestMode))
                                                                                                                  .Size(1)
                                                                                                                  .GramSize(3)).Phrase("similarsuggestions_subject1", phraseSuggestion => phraseSuggestion
                                                                                                                  .Text(sSearchPhrase)
                                                                                                                  .Field("subject1.phrase_suggestion")
                                                                                                                  .DirectGenerator(d => d.Field("subject1.phrase_suggestion").SuggestMode(this.SuggestMode))
                                                                                                                  .Size(1)
                                                                                                                  .GramSize(3))));

                    sSimilarSearchText = TranslateSimilarSearchResult(oSimilarSuggestionsResponse);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                SearchEngine.DornenoLog.Error("Error in SuggestSimilar in Elastic Search " + ex);
            }
            return sSimilarSearchText;
        }

        #endregion


        #region Private Methods

        /// <summary>
        /// Picks a single correction, company first: subject1 is read only when the company entry
        /// has no options. The result is the first non-empty option text, so it is null if every
        /// option text is empty; a response without suggestions yields an empty string.
        /// </summary>
        private string TranslateSimilarSearchResult(ISearchResponse<object> oSimilarSuggestionsResponse)
        {
            string sSimilarSearchText = string.Empty;
            try
            {
                if (oSimilarSuggestionsResponse != null && oSimilarSuggestionsResponse.Suggest != null && oSimilarSuggestionsResponse.Suggest.Keys.Any())
                {
                    // First() reads the entry for the whole suggest text; an empty entry array
                    // throws, and the catch below then returns the still-empty text.
                    if (oSimilarSuggestionsResponse.Suggest["similarsuggestions_company"] != null && oSimilarSuggestionsResponse.Suggest["similarsuggestions_company"].First().Options.Count > 0)
                    {
                        sSimilarSearchText = oSimilarSuggestionsResponse.Suggest["similarsuggestions_company"].First().Options.Where(record => !string.IsNullOrEmpty(record.Text)).Select(record => record.Text).FirstOrDefault();
                    }
                    else if (oSimilarSuggestionsResponse.Suggest["similarsuggestions_subject1"] != null && oSimilarSuggestionsResponse.Suggest["similarsuggestions_subject1"].First().Options.Count > 0)
                    {
                        sSimilarSearchText = oSimilarSuggestionsResponse.Suggest["similarsuggestions_subject1"].First().Options.Where(record => !string.IsNullOrEmpty(record.Text)).Select(record => record.Text).FirstOrDefault();
                    }
                }

            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                SearchEngine.DornenoLog.Error("Error in Translating Similar suggestion response in Elastic Search "+ex);
            }
            return sSimilarSearchText;
        }

        /// <summary>
        /// Merges both completion entries into one list, company options before subject1 options,
        /// skipping empty texts; if an exception interrupts this, whatever was already added is
        /// still returned.
        /// </summary>
        private List<string> TranslateSuggestResult(ISearchResponse<object> suggestionsResponse,string[] asSuggestionFields)
        {
            List<string> lstSuggestions = new List<string>();       
            try
            {
                //to start with show company suggestions then subject1 suggestions

                //company suggestions
                if (suggestionsResponse.Suggest["suggestions_company"] != null && suggestionsResponse.Suggest["suggestions_company"].Length > 0)
                {
                    var companySuggestions = suggestionsResponse.Suggest["suggestions_company"].First();
                    lstSuggestions.AddRange(companySuggestions.Options.Where(record => !string.IsNullOrEmpty(record.Text)).Select(record => record.Text));
                }
                //subject1 suggestions
                if (suggestionsResponse.Suggest["suggestions_subject1"] != null && suggestionsResponse.Suggest["suggestions_subject1"].Length > 0)
                {
                    var subject1Suggestions = suggestionsResponse.Suggest["suggestions_subject1"].First();
                    lstSuggestions.AddRange(subject1Suggestions.Options.Where(record => !string.IsNullOrEmpty(record.Text)).Select(record => record.Text));
                }
            }
            catch(Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                SearchEngine.DornenoLog.Error("Error in calculating search suggestions in elastic search "+ex);
            }

            // Distinct keeps first occurrences in order, e.g. company [acme, alpha] and subject1
            // [alpha, audit] give [acme, alpha, audit].
            lstSuggestions = lstSuggestions.Distinct().ToList();

            return lstSuggestions;
        }

        #endregion

        #region Dispose Methods
        /// <summary>
        /// Releases nothing: the class holds no resources of its own and does not dispose the
        /// search engine.
        /// </summary>
        public void Dispose()
        {
        }
        #endregion
    }

}
