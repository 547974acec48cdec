/*
 * Builds NEST query objects for a search request's field filters and shapes the request and its
 * response around them. One builder per field kind covers wildcard, text, bool, date and number
 * filters, and each turns a FilterOpEntity's operator and value into match, range, wildcard,
 * phrase, exists or missing queries. Their behaviour depends on instance state set elsewhere:
 * m_eAllOperator, m_bFullTextSearchRequest, the two boost lists and m_bsRequest. UseKeyword
 * decides whether filters and sorts target a ".keyword" subfield, and other helpers set up
 * book-field and authorization state and turn a search response into a BookSearchResult. Most
 * methods catch exceptions, log them and return null or an empty query, and several overwrite
 * currentOperator.FilterValue in place.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Nest;
using Dorneno.Diagnostics;
using Dorneno.EvdaBex;
using Dorneno.Search;
using Dorneno.Search.Entities;

namespace Dorneno.Search.ElasticNest
{
    /// <summary>
    /// Search for Books in ElasticSearch
    /// </summary>
    internal partial class ElasticNestSearcher : IDisposable
    {
        #region Private  Methods

        /// <summary>
        /// Wild card query will be derived from '%xxxx', '%XXXX%', 'xxxx%'
        /// also '*xxxx, '*xxxx*', 'xxxx*'
        /// </summary>
        /// <param name="sFieldName"></param>
        /// <param name="filterOp"></param>
        /// <returns></returns>
        private Nest.QueryContainer GetWildCardQuery(string sFieldName, FilterOpEntity currentOperator)
        {
            // Starts as an empty container rather than null, so any exception below yields an
            // empty query. A null FilterValue makes the Contains call throw and lands in the
            // catch.
            Nest.QueryContainer queryContainer = new Nest.QueryContainer();          
            try
            {
                // The .keyword subfield is chosen only when the raw value carries '%' or '*'. The
                // '%' to '*' rewrite that follows changes the caller's FilterOpEntity, so anything
                // reading currentOperator afterwards sees '*'.
                if (currentOperator.FilterValue.Contains('%') || currentOperator.FilterValue.Contains('*'))
                {
                    if(UseKeyword(sFieldName))
                    {
                        sFieldName = sFieldName + ".keyword";
                    }
                }

                //because of equal operator with *
                currentOperator.FilterValue = currentOperator.FilterValue.Replace('%', '*');

                // The operator is trimmed and lower-cased first, so " NOT LIKE " also takes this
                // branch; "not like" is the only operator that changes the query kind here.
                if (currentOperator.FilterOperator.Trim().ToLower() == "not like")
                {
                    // Example: a value of "%draft%" has become "*draft*" and is sent as "NOT
                    // (*draft*)". Escaping leaves '*' intact, so the wildcard still applies inside
                    // the negation.
                    queryContainer = new Nest.QueryStringQuery()
                    {
                        Fields = sFieldName,
                        Query = "NOT (" + EscapeQueryStringValue(currentOperator.FilterValue) + ")"
                    };
                }
                else if (currentOperator.FilterValue.IndexOf(' ') >= 0)
                {
                    //Get first word for analyzed fields
                    int iWildCardIndex = currentOperator.FilterValue.IndexOf('*');
                    string sSearchQuery = iWildCardIndex >= 0 ? currentOperator.FilterValue.Substring(0, iWildCardIndex) : currentOperator.FilterValue;
                    // A value with a space goes to a phrase prefix match built from the text
                    // before the first '*'. Example: "annual rep*" becomes the phrase prefix
                    // "annual rep". If the value has a space but no '*', the whole value is used.
                    sSearchQuery = sSearchQuery.Trim();
                    queryContainer = new Nest.MatchPhrasePrefixQuery()
                    {
                        Field = sFieldName,
                        Query = sSearchQuery
                    };
                }
                else
                {
                    // A value with no space goes to a wildcard query as is. If it held no '%' or
                    // '*', the pattern has no wildcard characters and the field keeps its name
                    // without the .keyword suffix.
                    queryContainer = new Nest.WildcardQuery()
                    {
                        Field = sFieldName,
                        Value = currentOperator.FilterValue
                    };
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                SearchEngine.DornenoLog.Error("Error in calculating Wild card query for elastic search engine." + ex);
            }
            return queryContainer;
        }

        /// <summary>
        /// Escapes query string reserved characters, keeping '*' and '?' as wildcards
        /// </summary>
        private static string EscapeQueryStringValue(string sValue)
        {
            // Characters in this set get a backslash before them. '*' and '?' are not in it, so
            // they keep their wildcard meaning. The backslash is in it, so an existing backslash
            // is doubled.
            const string sReserved = "+-=&|><!(){}[]^\"~:\\/";
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (char c in sValue)
            {
                // Example: "C++ *" becomes "C\+\+ *". Spaces are not escaped.
                if (sReserved.IndexOf(c) >= 0)
                {
                    sb.Append('\\');
                }
                sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// User search for 'in list' or regular expression
        /// </summary>
        /// <param name="sFieldName"></param>
        /// <param name="filterOp"></param>
        /// <returns></returns>
        private Nest.QueryContainer GetQueryForTextField(string sFieldName, FilterOpEntity currentOperator)
        {
            // Stays null until the first split piece supplies a query, so the first piece seeds
            // the result and later pieces are combined with it.
            Nest.QueryContainer queryContainer = null;
            try
            {
                List<string> itemAppliesToKeys = new List<string>();

                // An empty value is replaced by the operator text itself, so operators such as "is
                // null" that arrive without a value still pass through the split loop below. This
                // overwrites the caller's FilterValue.
                currentOperator.FilterValue = string.IsNullOrEmpty(currentOperator.FilterValue) ? currentOperator.FilterOperator : currentOperator.FilterValue;
                // The field name is compared case-insensitively, so "item_applies_to" also takes
                // this path.
                if (!string.IsNullOrEmpty(currentOperator.FilterValue) && string.Compare(sFieldName, "ITEM_APPLIES_TO", true) == 0)
                {
                    itemAppliesToKeys = GetUserAndUserProfileKeysFromFilterValue(currentOperator.FilterValue);
                    // A single key replaces the filter value in lower case and then goes through
                    // the normal loop. Zero keys leave the value untouched.
                    if (itemAppliesToKeys.Count == 1)
                    {
                        currentOperator.FilterValue = itemAppliesToKeys[0].ToLower();
                    }
                    else if (itemAppliesToKeys.Count > 1)
                    {
                        // Several keys return a collection query at once. The split loop, the
                        // operator and m_eAllOperator are all bypassed.
                        queryContainer = GetQueryContainerForCollection(sFieldName, itemAppliesToKeys);

                        return queryContainer;
                    }
                }

                // Each piece from the splitter becomes its own query. The operator applies to
                // every piece, but a piece that starts with a quote takes the phrase path
                // regardless of the operator.
                foreach (string sTextQuery in DornenoGlobal.SplitSearchQueryOnExactMatches(currentOperator.FilterValue))
                {
                    Nest.QueryContainer queryTemp = null;
                    if (sTextQuery.StartsWith("\""))
                    {
                        queryTemp = GetPhraseMatchQuery(sFieldName, sTextQuery);
                    }
                    else if (string.IsNullOrEmpty(currentOperator.FilterOperator) || currentOperator.FilterOperator == "=")
                    {
                        // An equality or empty operator uses a match query, which may add the
                        // .keyword subfield, boosts and an n-gram alternative.
                        queryTemp = GetMatchQueryForTextAndNGram(sFieldName, sTextQuery, currentOperator.FilterOperator);
                    }
                    else
                    {
                        // Other operators build a term range on the string value. Elasticsearch
                        // compares terms lexicographically, so "10" sorts before "9".
                        TermRangeQuery trq = new TermRangeQuery
                        {
                            Field = sFieldName
                        };
                        // An operator not listed here leaves queryTemp null for this piece.
                        switch (currentOperator.FilterOperator)
                        {
                            case ">":
                                trq.GreaterThan = DornenoGlobal.ConvertNullAndTrim(sTextQuery);
                                queryTemp = trq;
                                break;
                            case "<":
                                trq.LessThan = DornenoGlobal.ConvertNullAndTrim(sTextQuery);
                                queryTemp = trq;
                                break;
                            case ">=":
                                trq.GreaterThanOrEqualTo = DornenoGlobal.ConvertNullAndTrim(sTextQuery);
                                queryTemp = trq;
                                break;
                            case "<=":
                                trq.LessThanOrEqualTo = DornenoGlobal.ConvertNullAndTrim(sTextQuery);
                                queryTemp = trq;
                                break;
                            case "is null":
                                queryTemp = GetMissingQuery(sFieldName);
                                break;
                            case "is not null":
                                queryTemp = GetExistsQuery(sFieldName);
                                break;
                        }
                    }

                    // The first piece's query becomes the result as is; the combining below starts
                    // from the second piece.
                    if (queryContainer == null)
                    {
                        queryContainer = queryTemp;
                        continue;
                    }

                    // Later pieces are joined with NEST's overloaded && or || according to
                    // m_eAllOperator. Example: pieces "red" and "car" with And give a bool query
                    // requiring both matches.
                    if (m_eAllOperator.Equals(Operator.And))
                    {
                        queryContainer = queryContainer && queryTemp;
                    }
                    else
                    {
                        queryContainer = queryContainer || queryTemp;
                    }
                }
            }
            catch (Exception ex)
            {

                Trace.WriteLine(ex);
                SearchEngine.DornenoLog.Error("Error in calculating query for text field in GetQueryForTextField for elastic search engine." + ex);
            }
            return queryContainer;
        }

        /// <summary>
        /// User search for exact match using quotes
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="phraseMatchString"></param>
        /// <returns></returns>
        private Nest.QueryContainer GetPhraseMatchQuery(string fieldName, string phraseMatchString)
        {
            // Trim('"') strips every leading and trailing quote character, so "\"annual report\""
            // is searched as the exact phrase annual report.
            Nest.QueryContainer qcPhraseMatchQuery = new Nest.MatchPhraseQuery
            {
                Field = fieldName,
                Query = phraseMatchString.Trim('\"')
            };

            return qcPhraseMatchQuery;
        }

        /// <summary>
        /// Match query, also supports boosting for full text search and n-gram fields
        /// </summary>
        /// <param name="sFieldName"></param>
        /// <param name="sTextQuery"></param>
        /// <param name="sFilterOperator"></param>
        /// <returns></returns>
        private Nest.QueryContainer GetMatchQueryForTextAndNGram(string sFieldName, string sTextQuery, string sFilterOperator)
        {
            Nest.QueryContainer queryContainer = new Nest.QueryContainer();

            try
            {
                // Only the "=" operator switches to the .keyword subfield. The boost lists and the
                // n-gram lookup below then see the suffixed name, so an entry listed without
                // ".keyword" no longer matches.
                if (string.Compare(sFilterOperator, "=") == 0
                    && UseKeyword(sFieldName))
                {
                    sFieldName = sFieldName + ".keyword";
                }

                // On full-text requests an up-boost list entry scores three times normal and a
                // down-boost entry scores 0.001 times normal. A field in both lists gets the
                // up-boost, because that branch is checked first. Outside full-text requests no
                // boost is set.
                if (m_bFullTextSearchRequest)
                {
                    bool bFieldUpBoost = m_asFieldsWithUpboost.Contains(sFieldName);
                    bool bFieldDownBoost = m_asFieldsWithDownBoost.Contains(sFieldName);

                    if (bFieldUpBoost)
                    {
                        queryContainer = new Nest.MatchQuery
                        {
                            Field = sFieldName,
                            Query = sTextQuery,
                            Boost = 3,
                            Operator = m_eAllOperator
                        };
                    }
                    else if (bFieldDownBoost)
                    {
                        queryContainer = new Nest.MatchQuery
                        {
                            Field = sFieldName,
                            Query = sTextQuery,
                            Boost = .001,
                            Operator = m_eAllOperator
                        };
                    }
                    else
                    {
                        queryContainer = new Nest.MatchQuery
                        {
                            Field = sFieldName,
                            Query = sTextQuery,
                            Operator = m_eAllOperator
                        };
                    }
                }
                else
                {
                    queryContainer = new Nest.MatchQuery
                    {
                        Field = sFieldName,
                        Query = sTextQuery,
                        Operator = m_eAllOperator
                    };
                }

                // When n-gram analysis is enabled and the field is in the n-gram tokenizer list,
                // the same text is also matched against the field's "_ngram" companion.
                if (SearchEngine.DornenoApp.Config.EnableNGramAnalyzing && SearchEngine.NGramTokenizerFieldList.Keys.Contains(sFieldName))
                {
                    Nest.QueryContainer queryTemp = new Nest.MatchQuery
                    {
                        Field = sFieldName + "_ngram",
                        Query = sTextQuery,
                        Operator = m_eAllOperator
                    };

                    // The two queries are joined with OR, so a document matching either the plain
                    // field or its n-gram field is returned.
                    queryContainer = queryContainer || queryTemp;
                }
            }
            catch (Exception ex)
            {
                // Failures here are only traced, not logged, and the empty container created above
                // is returned.
                Trace.WriteLine(ex);
            }

            return queryContainer;
        }

        /// <summary>
        /// Bool search in elastic
        /// </summary>
        /// <param name="sFieldName"></param>
        /// <param name="filterOp"></param>
        /// <returns></returns>
        private Nest.QueryContainer GetQueryForBoolField(string sFieldName, FilterOpEntity currentOperator)
        {
            Nest.QueryContainer queryContainer = null;
            try
            {
                // The value is converted before the operator is checked, so a conversion error
                // ends in the catch even for operators that build no query.
                bool bFilterValue = DornenoGlobal.ConvertNullToBool(currentOperator.FilterValue);
                // Only "=" and an empty operator build a query. Every other operator, including
                // "is null", returns null. The boolean is sent as the literal text "true" or
                // "false".
                switch (currentOperator.FilterOperator)
                {
                    case "=":
                    case "":
                        queryContainer = new Nest.MatchQuery
                        {
                            Field = sFieldName,
                            Query = bFilterValue ? "true" : "false"
                        };

                        break;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                SearchEngine.DornenoLog.Error("Error in calculating query for bool field in GetQueryForBoolField for elastic search engine." + ex);
            }
            return queryContainer;
        }

        /// <summary>
        /// Date search in elastic
        /// </summary>
        /// <param name="sFieldName"></param>
        /// <param name="filterOp"></param>
        /// <returns></returns>
        private Nest.QueryContainer GetQueryForDateField(string sFieldName, FilterOpEntity currentOperator)
        {
            Nest.QueryContainer queryContainer = null;
            try
            {
                //Here we don't need the UTC time since the index is created in local DB time. 
                DateTime dtFilterValue = DornenoGlobal.ConvertNullToDate(currentOperator.FilterValue?.ToUpper());
                // These two are filled only by the helper, and only for the ">" and "<=" cases,
                // which use the upper value.
                DateTime dtFilterValueFrom = DateTime.MinValue;
                DateTime dtFilterValueTo = DateTime.MinValue;

                Nest.DateRangeQuery drq = new Nest.DateRangeQuery
                {
                    Field = sFieldName,
                    Format = "yyyy-MM-dd'T'HH:mm:ss"
                };

                // The operator is trimmed before matching. A null operator throws here, and the
                // catch leaves the result null.
                switch (currentOperator.FilterOperator.Trim())
                {
                    // ">" compares against the upper value the helper derives from the raw filter
                    // text, while "<" and ">=" below use the directly parsed value.
                    case ">":
                        Common.GetLowerAndUpperDateValues(currentOperator.FilterValue, ref dtFilterValueFrom, ref dtFilterValueTo);
                        drq.GreaterThan = dtFilterValueTo;
                        queryContainer = drq;
                        break;

                    case "<":
                        drq.LessThan = dtFilterValue;
                        queryContainer = drq;
                        break;
                    case ">=":
                        drq.GreaterThanOrEqualTo = dtFilterValue;
                        queryContainer = drq;
                        break;
                    case "<=":
                        // "<=" also uses the helper's upper value, the same one ">" uses.
                        Common.GetLowerAndUpperDateValues(currentOperator.FilterValue, ref dtFilterValueFrom, ref dtFilterValueTo);
                        drq.LessThanOrEqualTo = dtFilterValueTo;
                        queryContainer = drq;
                        break;
                    case "is null":
                        queryContainer = GetMissingQuery(sFieldName);
                        break;
                    case "is not null":
                        queryContainer = GetExistsQuery(sFieldName);
                        break;
                    // Equality, an empty operator and any unrecognised operator all fall through
                    // to the default range query built from the raw value.
                    case "=":
                    case "":
                    default:
                        //Apply a range of date to handle timezone issues.
                        drq = GetDefaultQueryForDateType(sFieldName, currentOperator.FilterValue);
                        queryContainer = drq;
                        break;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                SearchEngine.DornenoLog.Error("Error in calculating query for bool field in GetQueryForDateField for elastic search engine." + ex);
            }
            return queryContainer;
        }

        /// <summary>
        /// Num search in elastic
        /// </summary>
        /// <param name="sFieldName"></param>
        /// <param name="filterOp"></param>
        /// <returns></returns>
        private Nest.QueryContainer GetQueryForNumField(string sFieldName, FilterOpEntity currentOperator)
        {
            Nest.QueryContainer queryContainer = null;
            try
            {
                // Equality and empty operators use a match query on the raw string. Any other
                // operator goes to a numeric range.
                if (string.IsNullOrEmpty(currentOperator.FilterOperator) || currentOperator.FilterOperator == "=")
                {
                    // Boosts apply only on full-text requests. Otherwise both flags are false and
                    // the plain match is used.
                    bool bFieldUpBoost = m_bFullTextSearchRequest && m_asFieldsWithUpboost.Contains(sFieldName);
                    bool bFieldDownBoost = m_bFullTextSearchRequest && m_asFieldsWithDownBoost.Contains(sFieldName);

                    if (bFieldUpBoost)
                    {
                        queryContainer = new Nest.MatchQuery
                        {
                            Field = sFieldName,
                            Query = currentOperator.FilterValue,
                            Boost = 3
                        };
                    }
                    else if (bFieldDownBoost)
                    {
                        // A down-boosted field gets a boost of -2, and the up-boost branch above
                        // takes precedence when a field is in both lists.
                        queryContainer = new Nest.MatchQuery
                        {
                            Field = sFieldName,
                            Query = currentOperator.FilterValue,
                            Boost = -2
                        };
                    }
                    else
                    {
                        queryContainer = new Nest.MatchQuery
                        {
                            Field = sFieldName,
                            Query = currentOperator.FilterValue
                        };
                    }
                }
                else
                {
                    // Each range bound is the value converted by ConvertStrToNum.
                    Nest.NumericRangeQuery nrq = new Nest.NumericRangeQuery
                    {
                        Field = sFieldName
                    };
                    // The operator is matched untrimmed here, unlike in the date builder. Unlisted
                    // operators leave the result null.
                    switch (currentOperator.FilterOperator)
                    {
                        case ">":
                            nrq.GreaterThan = DornenoGlobal.ConvertStrToNum(currentOperator.FilterValue);
                            queryContainer = nrq;
                            break;
                        case "<":
                            nrq.LessThan = DornenoGlobal.ConvertStrToNum(currentOperator.FilterValue);
                            queryContainer = nrq;
                            break;
                        case ">=":
                            nrq.GreaterThanOrEqualTo = DornenoGlobal.ConvertStrToNum(currentOperator.FilterValue);
                            queryContainer = nrq;
                            break;
                        case "<=":
                            nrq.LessThanOrEqualTo = DornenoGlobal.ConvertStrToNum(currentOperator.FilterValue);
                            queryContainer = nrq;
                            break;
                        case "is null":
                            queryContainer = GetMissingQuery(sFieldName);
                            break;
                        case "is not null":
                            queryContainer = GetExistsQuery(sFieldName);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                SearchEngine.DornenoLog.Error("Error in calculating Query for Num Field in GetQueryForNumField  for elastic search engine." + ex);
            }
            return queryContainer;
        }

        /// <summary>
        /// Returns missing query for given field Name
        /// </summary>
        /// <param name="sFieldName"></param>
        /// <returns></returns>
        private Nest.QueryContainer GetMissingQuery(string sFieldName)
        {
            Nest.QueryContainer queryContainer = null;
            Nest.BoolQuery objBoolQuery = new Nest.BoolQuery();
            try
            {
                // An empty or null field name returns null.
                if (!string.IsNullOrEmpty(sFieldName))
                {
                    // For item_applies_to the field name is compared case-insensitively, and a
                    // missing value means the field matches the literal value "__null__" inside a
                    // bool must clause.
                    if (string.Compare("item_applies_to", sFieldName, true) == 0)
                    {
                        QueryContainer missingQueryContainer = new Nest.MatchQuery
                        {
                            Field = sFieldName,
                            Query = "__null__"
                        };
                        objBoolQuery.Must = new Nest.QueryContainer[] { missingQueryContainer };
                        queryContainer = objBoolQuery;
                    }
                    else
                    {
                        // Every other field counts as missing when the exists query does not
                        // match, expressed as a bool must_not around it.
                        Nest.QueryContainer existsQueryContainer = GetExistsQuery(sFieldName);
                        objBoolQuery.MustNot = new Nest.QueryContainer[] { existsQueryContainer };
                        queryContainer = objBoolQuery;
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
                SearchEngine.DornenoLog.Error("Error in geneating missing query for " + sFieldName + "." + e);
            }

            return queryContainer;
        }

        /// <summary>
        /// Returns exists query for the given fieldname
        /// </summary>
        /// <param name="sFieldName"></param>
        /// <returns></returns>
        private Nest.QueryContainer GetExistsQuery(string sFieldName)
        {
            Nest.QueryContainer queryContainer = null;
            try
            {
                if (!string.IsNullOrEmpty(sFieldName))
                {
                    // Mirrors GetMissingQuery: for item_applies_to, "exists" means not matching
                    // the literal "__null__".
                    if (string.Compare("item_applies_to", sFieldName, true) == 0)
                    {
                        QueryContainer missingQueryContainer = new Nest.MatchQuery
                        {
                            Field = sFieldName,
                            Query = "__null__"
                        };

                        queryContainer = new BoolQuery
                        {
                            MustNot = new Nest.QueryContainer[] { missingQueryContainer }
                        };
                    }
                    else
                    {
                        // The exists query uses the trimmed, lower-cased field name, while the
                        // match queries use the name as given. GetMissingQuery inherits this
                        // through its call.
                        Nest.ExistsQuery eq = new Nest.ExistsQuery { Field = sFieldName.Trim().ToLower() };
                        return eq;
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
                SearchEngine.DornenoLog.Error("Error in geneating exists query for " + sFieldName + "." + e);
            }

            return queryContainer;
        }

        /// <summary>
        /// Builds the default equality range for a date filter from the lower and upper values the
        /// helper derives. If anything throws, it returns a bare DateRangeQuery with no field,
        /// format or bounds.
        /// </summary>
        private Nest.DateRangeQuery GetDefaultQueryForDateType(string sFieldName, string sfilterDateValue)
        {
            Nest.DateRangeQuery drq = new Nest.DateRangeQuery();
            try
            {
                DateTime dtLowerDate = DateTime.MinValue, dtUpperDate = DateTime.MinValue;

                drq = new Nest.DateRangeQuery
                {
                    Field = sFieldName,
                    Format = "yyyy-MM-dd'T'HH:mm:ss"
                };

                // The raw value is upper-cased before the helper reads it, matching the
                // upper-casing in GetQueryForDateField.
                Common.GetLowerAndUpperDateValues(sfilterDateValue?.ToUpper(), ref dtLowerDate, ref dtUpperDate);

                // When both bounds are equal, the range pins that single instant with inclusive
                // bounds on both sides.
                if (dtLowerDate == dtUpperDate)
                {
                    //Date time type
                    drq.GreaterThanOrEqualTo = drq.LessThanOrEqualTo = dtLowerDate;
                }
                else
                {
                    //Date type
                    drq.GreaterThanOrEqualTo = dtLowerDate;
                    // When the bounds differ, the range is half-open, so a document stamped
                    // exactly at the upper value is excluded.
                    drq.LessThan = dtUpperDate;
                }
            }
            catch (Exception e)
            {

                SearchEngine.DornenoLog.Error("Error in evaluating default case for date " + e);
                drq = new Nest.DateRangeQuery();
            }

            return drq;
        }

        /// <summary>
        /// Resets the exclusive-documents flag and property object on every call, then derives the
        /// field that book keys are queried on and which exclusive-document filters apply, all from
        /// m_bsRequest.
        /// </summary>
        private void SetQueryingBookField()
        {    
            m_bExclusiveDocumentsSearchRequest = false;
            m_sBookQueryingFieldName = m_bsRequest.SearchInHierarchyPath ? "hierarchypathkeys" : "it_parent_key";

            // The pending-container setting overrides the hierarchy-path choice made just above.
            if (m_bsRequest.SearchInPendingItemContainerKeys)
            {
                m_sBookQueryingFieldName = "pendingitemcontainerkey";
            }

            m_oExclusiveDocSearchProp = new ElasticExclusiveDocumentSearchProp();

            // The three cases are checked in priority order. Book keys plus a folder path search
            // both; book keys alone search documents; a folder path alone searches the folder.
            // With neither, the flag stays false.
            if (m_bsRequest.ExclusiveDocumentBookKeys != null
                && m_bsRequest.ExclusiveDocumentBookKeys.Count > 0
                && !string.IsNullOrEmpty(m_bsRequest.FolderHierarchyPathKey))
            {
                m_bExclusiveDocumentsSearchRequest = true;
                m_oExclusiveDocSearchProp.SearchCritera = ElasticExclusiveDocumentSearchCritera.SearchInFolderAndDoc;
                m_oExclusiveDocSearchProp.ExclusiveDocumentsBookFilter = m_bsRequest.ExclusiveDocumentBookKeys.ToArray();
                m_oExclusiveDocSearchProp.ExclusiveFolderHierarchyFilter = new string[] { m_bsRequest.FolderHierarchyPathKey };
            }
            else if (m_bsRequest.ExclusiveDocumentBookKeys != null
                && m_bsRequest.ExclusiveDocumentBookKeys.Count > 0)
            {
                m_bExclusiveDocumentsSearchRequest = true;
                m_oExclusiveDocSearchProp.SearchCritera = ElasticExclusiveDocumentSearchCritera.SearchInDocument;
                m_oExclusiveDocSearchProp.ExclusiveDocumentsBookFilter = m_bsRequest.ExclusiveDocumentBookKeys.ToArray();
            }
            else if (!string.IsNullOrEmpty(m_bsRequest.FolderHierarchyPathKey))
            {
                m_bExclusiveDocumentsSearchRequest = true;
                m_oExclusiveDocSearchProp.SearchCritera = ElasticExclusiveDocumentSearchCritera.SearchInFolder;
                m_oExclusiveDocSearchProp.ExclusiveFolderHierarchyFilter = new string[] { m_bsRequest.FolderHierarchyPathKey };
            }
        }

        /// <summary>
        /// Collects the user's item key followed by the profile's group keys into
        /// m_saKeysForAuthorization, all in lower case.
        /// </summary>
        private void SetAuthorizationKeysForRequest()
        {
            List<string> lstAuthKeysForRequest = new List<string>();

            try
            {
                // The profile key is split on '|' and empty segments are dropped. Example:
                // "|g1||g2|" yields g1 and g2.
                string[] asGroupKeysForUser = SearchEngine.DornenoApp.User.UserProfileKey.Split('|').Where(record => string.Compare(record, "|") != 0 && record.Length > 0).ToArray();
                lstAuthKeysForRequest.Add(SearchEngine.DornenoApp.User.UserItemKey);
                lstAuthKeysForRequest.AddRange(asGroupKeysForUser);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                SearchEngine.DornenoLog.Error("Error in populating authorization keys collection");
            }

            // If the try block throws, only the keys added before the failure are stored, possibly
            // none.
            m_saKeysForAuthorization = lstAuthKeysForRequest.ConvertAll(keys => keys.ToLower()).ToArray();
        }

        /// <summary>
        /// Turns the comma-separated OrderBy text into field sorts in order. Example: "Title desc,
        /// size" gives title.keyword descending, then size ascending, when title qualifies for a
        /// keyword subfield and size does not.
        /// </summary>
        private List<ISort> GetBookSortOrder()
        {
            List<ISort> sortCriteria = new List<ISort>();
            if (!string.IsNullOrEmpty(m_bsRequest.OrderBy))
            {
                string[] orderByFields = m_bsRequest.OrderBy.Split(new char[] { ','} );
                foreach (string feild in orderByFields)
                {
                    try
                    {
                        SortOrder sortOrder = SortOrder.Ascending;
                        string missingReplacement = "_first";
                        string sortField = feild.Trim().ToLower();

                        // The field is already lower-cased, so " DESC" is caught too. Cutting four
                        // characters leaves a trailing space, which Trim removes.
                        if (sortField.EndsWith(" desc"))
                        {
                            sortField = sortField.Substring(0, sortField.Length - 4).Trim();
                            sortOrder = SortOrder.Descending;
                            missingReplacement = "_last";
                        }

                        // Keyword-backed fields place missing values first when ascending and last
                        // when descending. Every other field uses "0" as the missing value.
                        if(UseKeyword(sortField))
                        {
                            sortField += ".keyword";
                        }
                        else
                        {
                            missingReplacement = "0";
                        }                        

                        sortCriteria.Add(new FieldSort()
                        {
                            Field = sortField,
                            Order = sortOrder,
                            Missing = missingReplacement
                        });

                    }
                    catch (Exception ex)
                    {
                        // A failing entry is only traced and skipped, so the remaining sort fields
                        // are still added.
                        Trace.WriteLine(ex);
                    }

                }
            }
            return sortCriteria;
        }

        /// <summary>
        /// Text fields not starting with 'it' use the .keyword sub field
        /// for filtering and sorting when the index supports it
        /// </summary>
        /// <param name="sField"></param>
        /// <returns></returns>
        private bool UseKeyword(string sField)
        {
            // Returns false for an empty name or when the index does not report keyword support.
            if (string.IsNullOrEmpty(sField)
                || !SearchEngine.IndexIsUpdatedWithKeyword())
            {
                return false;
            }

            // The field's mapped Elastic type must be "text", and the case-sensitive "it" prefix
            // check excludes names such as "it_parent_key" but not "IT_...".
            if (string.Compare(ElasticMapper.MapDornenoFieldToElasticType(DornenoApp.App.ItemFieldType(sField)), "text", true) == 0
                && !sField.StartsWith("it"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Copies hit ids from a valid response into a BookSearchResult, applying the request's
        /// skip and take to the hits that came back. An invalid or null response yields an empty
        /// result list with default totals.
        /// </summary>
        private BookSearchResult TranslateBookSearchResult(
            ISearchResponse<object> oElasticResponse,
            int iSkip = 0,
            int iScroll = 0)
        {
            BookSearchResult ics = new BookSearchResult();
            ics.SearchResult = new List<SearchItemResult>();

            try
            {
                if (oElasticResponse != null
                    && oElasticResponse.IsValid)
                {
                    // The response total is cast to int for TotalRecords.
                    ics.TotalRecords = (int)oElasticResponse.Total;
                    ics.ElapsedMilliseconds = oElasticResponse.Took;

                    IEnumerable<IHit<object>> searchResponses = null;

                    // A positive iSkip is written back into m_bsRequest.Skip, which changes the
                    // offsets computed below and is seen by later users of the request.
                    if (iSkip > 0)
                    {
                        m_bsRequest.Skip = iSkip;

                        //Actual records skip and response might be 
                        //different for the last recordset
                        ics.ActualSkip = iSkip;
                    }

                    // MaxBrowseRange is always reported as 10000.
                    ics.MaxBrowseRange = 10000;

                    // A negative skip or take returns every hit in the response.
                    if (m_bsRequest.Skip < 0
                        || m_bsRequest.Take < 0)
                    {
                        searchResponses = oElasticResponse.Hits;
                    }
                    else if (iScroll > 0)
                    {
                        // With scrolling, the offset is taken relative to the current 10000-hit
                        // page. Example: skip 25000 on scroll page 2 starts at hit 5000 of this
                        // response.
                        searchResponses = oElasticResponse.Hits
                            .Skip(m_bsRequest.Skip - (iScroll * 10000))
                            .Take(m_bsRequest.Take);
                    }
                    else
                    {
                        // Without scrolling, a positive iSkip has just been copied into Skip, so
                        // the offset is zero. Otherwise it is the full request skip.
                        searchResponses = oElasticResponse.Hits
                            .Skip(m_bsRequest.Skip - iSkip)
                            .Take(ics.TotalRecords);
                    }

                    foreach (var sh in searchResponses)
                    {
                        try
                        {
                            ics.SearchResult.Add(new SearchItemResult
                            {
                                ItemKey = sh.Id.ToUpperInvariant()
                            });

                            // A positive Take stops the loop once that many ids are collected. Ids
                            // are stored upper-cased with invariant culture.
                            if (m_bsRequest.Take > 0)
                            {
                                if (ics.SearchResult.Count >= m_bsRequest.Take)
                                {
                                    break;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine(ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return ics;
        }

        #endregion
    }
}
