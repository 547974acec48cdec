/*
 * Applies OData `$search` and `$filter` query options to an item list (`IGaltaNia`) by adding
 * criteria to its `DornenoFilter`. The search term becomes global filters on the type-compatible
 * fields that the app returns for it. `$filter` is parsed into an OData token tree and walked
 * recursively. Each field-versus-literal comparison, and each `startswith`, `endswith` or
 * `contains` call, is turned into an operator-and-value string for an item field. Identifiers
 * listed in `m_sItemFilter` that don't resolve to an item field are stored in `dicItemFilter`
 * instead of the item filter. The `App` and `ConnectSystemKey` setters copy their values into the
 * connect mapping service, so field-name mapping uses the same context.
 */
using VelviVia.Mapping;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using SydaFen.RestApi.Filters;
using SydaFen.RestApi.Helpers;
using Ninject;
using System;
using System.Net.Http;
using SydaFen.RestApi.Model;
using System.Collections.Generic;
using System.Diagnostics;
using System.Web.Http.Routing;
using Microsoft.OData.UriParser;
using static SydaFen.RestApi.Filters.BusinessException;
using System.Data;

namespace SydaFen.RestApi.Services.Item
{
    public partial class ItemFilterService : BaseApiService, IItemFilterService
    {
        /// <summary>
        /// Mapping service used to turn connect field names into item field names; the overridden
        /// setters keep its App and ConnectSystemKey in step with this service.
        /// </summary>
        private IConnectMappingService m_connectMappingService;
        /// <summary>
        /// Pipe-delimited list of identifiers accepted as non-item filter keys; lookups wrap the
        /// identifier in pipes, so only a whole entry matches.
        /// </summary>
        private string m_sItemFilter = "|roleKey|" ;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="connectMappingService"></param>
        public ItemFilterService(IConnectMappingService connectMappingService)
        {
            m_connectMappingService = connectMappingService;
        }

        /// <summary>
        /// App
        /// </summary>
        public override Dorneno.DornenoApp.App App {
            // Setting App here also sets it on the mapping service, which `GetFieldFromToken`
            // depends on.
            get => base.App; set {
                base.App = value;
                m_connectMappingService.App = value;
            }
        }

        /// <summary>
        /// ConnectSystemKey
        /// </summary>
        public override string ConnectSystemKey { get => base.ConnectSystemKey; 
            set {
                base.ConnectSystemKey = value;
                m_connectMappingService.ConnectSystemKey = value;
            }
        }

        /// <summary>
        /// dicItemFilter
        /// </summary>
        public Dictionary<string, string> dicItemFilter { get; set; }

        /// <summary>
        /// Main item filter method
        /// </summary>
        /// <param name="di"></param>
        /// <param name="oDataQuery"></param>
        /// <exception cref="BusinessException"></exception>
        public void ProcessItemFilter(IGaltaNia di, ODataQueryParameters oDataQuery)
        {

            // Runs before the `$filter` check, so a request with only `$search` still gets its
            // global filters.
            ProcessSearchFilter(di, oDataQuery);


            // No `$filter` means nothing more to do; an unparsable one throws `InvalidFilter` from
            // `ParseODataFilter`.
            if (String.IsNullOrEmpty(oDataQuery.Filter)) return;

            var qtFilter = ParseODataFilter(oDataQuery);

            // The root token is processed with the default And as its joining operator.
            ProcessQueryToken(qtFilter, di);


        }

        private void ProcessSearchFilter(IGaltaNia di, ODataQueryParameters oDataQuery)
        {
            try
            {
                if (String.IsNullOrEmpty(oDataQuery.Search) == false)
                {
                    string sSearch = oDataQuery.Search.ConvertNullAndTrim();
                    // Creates the item filter lazily; later criteria are added to the same
                    // instance.
                    if (di.Filter == null) di.Filter = new DornenoFilter(App, di);
                    Dorneno.DornenoApp.App.FieldType ft;
                    var dtFields = App.Item.GetGlobalFilterFields(sSearch, out ft);
                    bool bisNumeric = sSearch.IsNumeric();
                    // A search counts as a date only if it parses to something later than
                    // `DateTime.MinValue`.
                    bool bisDate = sSearch.StringToDate() > DateTime.MinValue;
                    bool bisBool = sSearch.IsBoolean();
                    
                    // String fields always take the search; Date, Meta and Boolean fields take it
                    // only when the term parses as a date, a number or a boolean. For example,
                    // "2021" would also match Meta fields, and any other field type never matches.
                    foreach (var row in dtFields.Rows)
                    {
                        string sField = (row as System.Data.DataRow)["FIELD"].ConvertNullAndTrim();
                        var fieldType = Dorneno.DornenoApp.App.ItemFieldType(sField);
                        bool bMatch = false;
                        if (fieldType == Dorneno.DornenoApp.App.FieldType.String)
                            bMatch = true;
                        else if (bisDate && fieldType == Dorneno.DornenoApp.App.FieldType.Date)
                            bMatch = true;
                        else if (bisNumeric && fieldType == Dorneno.DornenoApp.App.FieldType.Meta)
                            bMatch = true;
                        else if (bisBool && fieldType == Dorneno.DornenoApp.App.FieldType.Boolean)
                            bMatch = true;

                        if (bMatch)
                        {
                            di.Filter.AddGlobalFilter(sField, sSearch);
                        }
                    }
                }

            }
            catch(Exception ex)
            {
                // Errors are only traced, so a failed search keeps whatever global filters were
                // already added and the `$filter` processing still runs.
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Dispatches by token kind; tokens that are neither binary operators nor function calls
        /// are ignored.
        /// </summary>
        private void ProcessQueryToken(QueryToken token, IGaltaNia di, BinaryOperatorKind bokNestedOperatorAction = BinaryOperatorKind.And)
        {
            if (token == null) return;
            // Only inspect BinaryTokens
            if (token is BinaryOperatorToken)
                ProcessBinaryToken(token as BinaryOperatorToken, di, bokNestedOperatorAction);

            // Only inspect FunctionTokens
            if (token is FunctionCallToken)
                ProcessFunctionToken(token as FunctionCallToken, di, bokNestedOperatorAction);

        }

        private void ProcessBinaryToken(BinaryOperatorToken binToken, IGaltaNia di, BinaryOperatorKind bokNestedOperatorAction = BinaryOperatorKind.And)
        {
            // Children are handled first, each given this node's operator kind, so a leaf
            // comparison knows whether it is joined by and or or. In "Price gt 5 or Price lt 2",
            // both comparisons receive Or as their joining operator.
            ProcessQueryToken(binToken.Left, di, binToken.OperatorKind);
            ProcessQueryToken(binToken.Right, di, binToken.OperatorKind);

            // Only a direct field-to-literal comparison adds a criterion; and/or nodes were
            // already handled through their children.
            if ((binToken.Left is EndPathToken && binToken.Right is LiteralToken) ||
                (binToken.Right is EndPathToken && binToken.Left is LiteralToken))
            {
                string sOperator = GetOperator(binToken);
                // With the literal on the left, the operator is mirrored so the field stays on the
                // left: "5 lt Price" becomes Price "> 5". Operators other than the four ordering
                // ones are left unchanged.
                if (binToken.Left is LiteralToken) sOperator = sOperator == ">" ? "<" : sOperator == "<" ? ">" : sOperator == ">=" ? "<=" : sOperator == "<=" ? ">=" : sOperator;
                string sField = GetFieldFromToken(binToken, di);
                string sValue = GetFilterValueFromToken(binToken);
                if (string.IsNullOrEmpty(sField) == false)
                {
                    // Boolean fields get their true/false literal expanded into the stored value
                    // alternatives.
                    if (App.ItemFieldType(sField) == Dorneno.DornenoApp.App.FieldType.Boolean)
                        sValue = CorrectValuesForBooleanFields(sValue);
                }

                    // An unresolved field or an empty value is not added to the item filter;
                    // `SetItemFilter` decides whether it is a permitted special key or an error.
                    if ((String.IsNullOrEmpty(sField) || String.IsNullOrEmpty(sValue)))
                {
                    SetItemFilter(binToken, sField, sValue);
                    return;
                }

                AddFilterFieldAndValueToItem(di, bokNestedOperatorAction, sOperator, sField, sValue);
            }
        }
        /// <summary>
        /// Correct values for boolean fields
        /// true
        /// 1, J or Y
        /// false
        /// 0, N or empty
        /// </summary>
        /// <param name="sValue"></param>
        /// <returns></returns>
        private string CorrectValuesForBooleanFields(string sValue)
        {
            // The comparison ignores case; a boolean literal's `ToString` yields "True" or
            // "False".
            if (string.Compare(sValue, "True", true) ==0)
            {
                sValue = "'1' OR 'J' OR 'Y'";
            }
            else if (string.Compare(sValue, "False", true) ==0)
            {
                sValue = "'0' OR 'N' OR IS NULL ";
            }

            // Any other value is returned unchanged.
            return sValue;
        }
        private void SetItemFilter(BinaryOperatorToken binToken, string sField, string sValue)
        {
            // Acts only when the field did not resolve but a value exists; a resolved field with
            // an empty value is dropped silently.
            if (string.IsNullOrEmpty(sField) && string.IsNullOrEmpty(sValue) == false)
            {

                var funcIdentifier = GetChildTokenByType<EndPathToken>(binToken);
                if (funcIdentifier != null && string.IsNullOrEmpty( funcIdentifier.Identifier) ==false)
                {
                    // For "roleKey eq 'A1'", "|roleKey|" is found in the list, so the pair is
                    // stored; any other unresolved identifier throws `InvalidFilter`.
                    if (m_sItemFilter.IndexOf("|" + funcIdentifier.Identifier + "|") >= 0)
                    {
                        // A new dictionary is created each time, so only the last matching pair is
                        // kept.
                        this.dicItemFilter = new Dictionary<string, string>();
                        this.dicItemFilter.Add(funcIdentifier.Identifier, sValue);
                    }
                    else
                        throw new BusinessException(BusinessExceptionType.InvalidFilter,App.User.Language);
                }

            }
        }

        private void ProcessFunctionToken(FunctionCallToken funcToken, IGaltaNia di, BinaryOperatorKind bokNestedOperatorAction = BinaryOperatorKind.And)
        {
            var epToken = GetChildTokenByType<EndPathToken>(funcToken);
            var lit = GetChildTokenByType<LiteralToken>(funcToken);
            // The call is skipped unless it has both a field and a literal; function names other
            // than the three below are ignored.
            if (epToken == null || lit == null) return;

            switch (funcToken.Name)
            {
                case "startswith":
                    // For example, `startswith(Name,'ab')` adds LIKE "ab%"; `endswith` and
                    // `contains` place the % wildcard at the start, or at both ends.
                    AddFilterFieldAndValueToItem(di, bokNestedOperatorAction, "LIKE", GetFieldFromToken(epToken, di), GetFilterValueFromToken(lit) + "%");
                    break;
                case "endswith":
                    AddFilterFieldAndValueToItem(di, bokNestedOperatorAction, "LIKE", GetFieldFromToken(epToken, di), "%" + GetFilterValueFromToken(lit));
                    break;
                case "contains":
                    AddFilterFieldAndValueToItem(di, bokNestedOperatorAction, "LIKE", GetFieldFromToken(epToken, di), "%" + GetFilterValueFromToken(lit) + "%");
                    break;
                default:
                    break;
            }
        }

        private void AddFilterFieldAndValueToItem(IGaltaNia di, BinaryOperatorKind bokNestedOperatorAction, string sOperatorChar, string sField, string sValue)
        {
            if (di.Filter == null) di.Filter = new DornenoFilter(App, di);
            int iFilterFieldIndex = -1;
            if (di.Filter.FilterFields != null)
            {
                // The index stays -1 when the field is not yet in the filter or there are no
                // filter fields.
                iFilterFieldIndex = Array.IndexOf(di.Filter.FilterFields, sField);
            }



            // Add criteria to FilterValue if same FilterField already exists.
            if (iFilterFieldIndex >= 0)
            {
                // A repeated field has its new criterion appended to its existing value, joined by
                // the operator passed down from the parent node.
                string strSeparator = bokNestedOperatorAction == BinaryOperatorKind.Or ? " OR " : " AND ";

                // For date equality the operator is omitted and only the date value is stored or
                // appended.
                if ((Dorneno.DornenoApp.App.ItemFieldType(sField) == Dorneno.DornenoApp.App.FieldType.Date &&
                    sOperatorChar == "="))
                {
                    di.Filter.FilterValues[iFilterFieldIndex] += strSeparator + " " + sValue;
                }
                else
                {
                    // For example, "Price gt 5 or Price lt 2" leaves the value "> 5 OR  < 2" for
                    // PRICE.
                    di.Filter.FilterValues[iFilterFieldIndex] += strSeparator + " " + sOperatorChar + " " + sValue;
                }


            }
            else
            {
                // A new field stores "operator value", such as "> 5", except for date equality,
                // which stores the bare date.
                if ((Dorneno.DornenoApp.App.ItemFieldType(sField) == Dorneno.DornenoApp.App.FieldType.Date && sOperatorChar == "="))
                {
                    di.Filter.AddFilter(sField, sValue);
                }
                else
                {
                    di.Filter.AddFilter(sField, sOperatorChar + " " + sValue);
                }
            }
        }

        private string GetFilterValueFromToken(BinaryOperatorToken binToken)
        {
            return GetFilterValueFromToken(GetChildTokenByType<LiteralToken>(binToken));
        }

        private static string GetFilterValueFromToken(LiteralToken lit)
        {
            if (lit == null) return null;

            // Date-time literals use the clock time from `DateTimeOffset.DateTime`, ignoring the
            // offset, formatted by `MySqlDateTime`.
            if (lit.Value is DateTimeOffset)
                return new DornenoDate(((DateTimeOffset)lit.Value).DateTime).MySqlDateTime();

            // A null literal becomes the text "IS NULL" instead of a value.
            if (lit.Value == null)
                return "IS NULL";

            return lit.Value.ToString();
        }



        private string GetFieldFromToken(BinaryOperatorToken binToken, IGaltaNia di)
        {
            var ept = GetChildTokenByType<EndPathToken>(binToken);
            if (ept == null) return null;

            return GetFieldFromToken(ept, di);
        }

        private string GetFieldFromToken(EndPathToken ept, IGaltaNia di)
        {
            // The identifier is first aliased (parentkey), then checked as an item field. If it is
            // not one and the request is a connect request, the raw identifier is mapped through
            // the connect mapping. Anything still unknown yields null, and a resolved name is
            // returned in upper case.
            var sField = GetInternalFieldName(ept.Identifier);
            if (String.IsNullOrEmpty(sField)) return null;

            // If the field is NOT a Dorneno field, and the ODataSource IS connect.
            // ==> Try to convert the connect field name to the Dorneno field name.
            if (!App.Item.IsItemField(sField) && IsConnect)
                sField = m_connectMappingService.ItemFieldFromConnectField(ept.Identifier, di);

            // If the field is NOT a Dorneno field, return null.
            if (!App.Item.IsItemField(sField)) return null;

            // Return Dorneno field name.
            return sField.ToUpper();
        }


        private string GetInternalFieldName(string sFieldName)
        {
            // Case-insensitive alias; every other name passes through unchanged.
            if (String.Compare(sFieldName, "parentkey", true) == 0) sFieldName = "it_parent_key";
            return sFieldName;
        }

        private string GetOperator(BinaryOperatorToken binToken)
        {
            switch (binToken.OperatorKind)
            {
                case BinaryOperatorKind.NotEqual:
                    return "<>";
                case BinaryOperatorKind.GreaterThan:
                    return ">";
                case BinaryOperatorKind.GreaterThanOrEqual:
                    return ">=";
                case BinaryOperatorKind.LessThan:
                    return "<";
                case BinaryOperatorKind.LessThanOrEqual:
                    return "<=";
                case BinaryOperatorKind.Has:
                    // `Has` maps to an empty operator, so only the value is stored.
                    return "";
            }
            // `Equal` and every kind not listed above fall back to "=".
            return "=";
        }

        private QueryToken ParseODataFilter(ODataQueryParameters oDataQuery)
        {
            try
            {
                // The argument is the maximum parse depth for the filter expression.
                var uriParser = new UriQueryExpressionParser(1000);
                return uriParser.ParseFilter(oDataQuery.Filter);
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
                // Any parse failure is traced and reported to the caller as an `InvalidFilter`
                // business exception in the user's language.
                throw new BusinessException(BusinessExceptionType.InvalidFilter, App.User.Language);
            }
        }
    }
}
