/*
 * Handles an audit-log search request by turning its criteria into an HQL query over MessageLog
 * entities and sending the matches back in pages. Handle sends a SearchStarted notice, runs the
 * search, then sends SearchCompleted; if any step throws, it logs the exception and sends
 * SearchCompleted anyway, so a requester gets a completion notice on both paths. BuildSearchQuery
 * writes the where clause with named placeholders, and SetSearchQueryParameter binds the same
 * names, so the two must stay in step: each criterion name, the first date criterion and the first
 * numeric criterion are treated the same way in both. Employee criteria are turned into user ids
 * through an OData employee lookup before binding. Every outgoing message takes its correlation id
 * from the current Rebus message context and goes to the system-component hub queue.
 */
using System;

using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SystemComponents.Messages;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NHibernate;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Configuration;
using NHibernate.Transform;

namespace Dorneno.Kcs.SystemComponents.Native
{
    /// <summary>
    /// The class for handling SearchAuditLogRequest message.
    /// </summary>
    public class SearchAuditLogHandler : IHandleMessages<SearchAuditLogRequest>
    {
        #region Global Variables
        private ILog _logger;
        private readonly IBus _bus;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchAuditLogHandler"/> class.
        /// </summary>
        /// <param name="bus">
        /// The bus.
        /// </param>
        public SearchAuditLogHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchAuditLogHandler));
        }

        /// <summary>
        /// Handles the message of type SearchAuditLogRequest
        /// </summary>
        /// <param name="message">
        /// The message.
        /// </param>
        public async Task Handle(SearchAuditLogRequest message)
        {
            try
            {
                await SendSearchStartedNotification(message);
                await SearchAuditLog(message);
                await SendSearchCompletedNotification(message);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                await SendSearchCompletedNotification(message);
            }
        }

        /// <summary>
        /// Searches the log.
        /// </summary>
        /// <param name="message">
        /// The search message.
        /// </param>
        private async Task SearchAuditLog(SearchAuditLogRequest message)
        {
            // Both persistence managers are disposed when the search ends, so the session stays
            // open only for the paging loop below.
            using (var persistanceManager = new PersistenceManager())
            {
                using (var cdrPersistenceManager = persistanceManager.CdrPersistenceManager())
                {
                    // An empty string means no criterion produced a clause; then nothing is
                    // queried and no response is sent, though Handle still sends the started and
                    // completed notices.
                    var query = BuildSearchQuery(message.SearchDto);
                    if (!string.IsNullOrEmpty(query))
                    {
                        // The distinct-root transformer and the Distinct() call below collapse
                        // repeated MessageLog rows within one page.
                        var searchQuery = cdrPersistenceManager.Session.CreateQuery(query)
                            .SetResultTransformer(new DistinctRootEntityResultTransformer());

                        // Parameters are bound once; only the paging window changes between
                        // iterations.
                        SetSearchQueryParameter(searchQuery, message);

                      
                        // Pages of 50 rows are read from offset 0 upward. For example, 120
                        // matching rows go out as three responses of 50, 50 and 20 rows, and the
                        // read at offset 150 returns nothing and ends the loop.
                        int currentIndex = 0, maxResult = 50;
                        while (true)
                        {

                            searchQuery.SetFirstResult(currentIndex).SetMaxResults(maxResult);
                            searchQuery.SetTimeout(-1);
                            var searchResult = searchQuery.List<MessageLog>();
                            var queryResult = searchResult.Distinct().ToList();

                            // The loop ends only on an empty page, so finishing always takes one
                            // query after the last non-empty page.
                            if (queryResult == null || queryResult.Any() == false)
                                break;

                            var messageLogDtoList = MessageLog.ToDto(queryResult);

                            // Each page is sent as its own response before the next page is read,
                            // so one request can produce several responses that the receiver must
                            // combine.
                            await SendSearchResponseMessage(messageLogDtoList, message);
                            currentIndex += maxResult;
                        }


                        
                    }
                }
            }
        }

        /// <summary>
        /// The value bound for a Domain or Content criterion, upper-cased to match the upper()
        /// applied to the column. BuildSearchQuery strips the "'%{0}%'" placeholder from the
        /// operator, so its wildcards are put around the value here.
        /// </summary>
        private static string ParameterValue(StringCriteriaDto stringCriteria)
        {
            string value = stringCriteria.Value.ToUpper();
            // For example, a value "abc" with an operator that contains the placeholder is bound
            // as "%ABC%"; with any other operator, "ABC" is bound as it is.
            return HqlQueryFunctions.GetOperator(stringCriteria.CompareType.ToString()).Contains("'%{0}%'") ? "%" + value + "%" : value;
        }

        /// <summary>
        /// Sets the search query parameter.
        /// </summary>
        /// <param name="searchQuery">
        /// The search query.
        /// </param>
        /// <param name="message">
        /// The message.
        /// </param>
        private void SetSearchQueryParameter(IQuery searchQuery, SearchAuditLogRequest message)
        {
            // With no SearchDto, BuildSearchQuery returns an empty query and SearchAuditLog never
            // reaches this method, so this check matters only for other callers.
            if (message.SearchDto != null)
            {
                var criteria = message.SearchDto;

                if (criteria.StringCriteriaList != null)
                {
                    if (criteria.StringCriteriaList.Count > 0)
                    {
                        foreach (var stringCriteria in criteria.StringCriteriaList)
                        {
                            // Names are matched case-insensitively. Any other name binds nothing,
                            // which matches BuildSearchQuery adding no clause for it.
                            switch (stringCriteria.Name.ToUpperInvariant())
                            {
                                case "DOMAIN":
                                    searchQuery.SetParameter<string>("Domain", ParameterValue(stringCriteria));
                                    break;

                                case "CONTENT":
                                    searchQuery.SetParameter<string>("Content", ParameterValue(stringCriteria));
                                    break;

                                case "EMPLOYEE":
                                    // The lookup returns an empty list when no employee matches or
                                    // when the lookup fails.
                                    var userIds = GetEmployeeIds(stringCriteria.Value);
                                    if (userIds.Count == 0)
                                    {
                                        // Adding a single "0" means the list bound to in
                                        // (:UserIds) always holds at least one value.
                                        userIds.Add("0");
                                    }
                                    searchQuery.SetParameterList("UserIds", userIds);
                                    break;
                            }
                        }
                    }
                }

                if (criteria.DateCriteriaList != null)
                {
                    if (criteria.DateCriteriaList.Count > 0)
                    {
                        // Only the first date criterion is used, as in BuildSearchQuery; any
                        // further entries are ignored.
                        var dateCriteria = criteria.DateCriteriaList[0];
                        // Compare types other than these two bind nothing, and BuildSearchQuery
                        // adds no date clause for them.
                        switch (dateCriteria.CompareType)
                        {
                            case DateCompareType.EqualsTo:
                                // Value is a nullable DateTime; reading .Value throws
                                // InvalidOperationException when it holds no value.
                                var date = dateCriteria.Value.Value;
                                // Equality is matched by calendar day: year, month and day are
                                // compared separately, so the time part of the criterion is
                                // ignored.
                                searchQuery.SetParameter<int>("Year", date.Year);
                                searchQuery.SetParameter<int>("Month", date.Month);
                                searchQuery.SetParameter<int>("Day", date.Day);
                                break;
                            case DateCompareType.Between:
                                // Between binds both ends exactly as given, including any time
                                // part, and ToDate must also hold a value.
                                searchQuery.SetParameter<DateTime>("StartDate", dateCriteria.Value.Value);
                                searchQuery.SetParameter<DateTime>("EndDate", dateCriteria.ToDate.Value);
                                break;
                        }
                    }
                }

                if (criteria.NumericCriteriaList != null)
                {
                    if (criteria.NumericCriteriaList.Count > 0)
                    {
                        var numericCriteria = criteria.NumericCriteriaList[0];
                        // Only the first numeric criterion is used; it is bound as a double to the
                        // MessageType placeholder.
                        searchQuery.SetParameter<double>("MessageType", numericCriteria.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the search query.
        /// </summary>
        /// <param name="searchDto">
        /// The search dto.
        /// </param>
        /// <returns>The search query string.</returns>
        private string BuildSearchQuery(SearchDto searchDto)
        {
            // Returns an empty string when searchDto is null or no criterion yields a clause;
            // otherwise returns a select over MessageLog with the clauses joined by and.
            string searchQuery = string.Empty;
            if (searchDto != null)
            {
                string whereClause = string.Empty;
                string operatorString = string.Empty;
                if (searchDto.StringCriteriaList != null)
                {
                    if (searchDto.StringCriteriaList.Count > 0)
                    {
                        foreach (var stringCriteria in searchDto.StringCriteriaList)
                        {
                            switch (stringCriteria.Name.ToUpperInvariant())
                            {
                                case "DOMAIN":
                                    // The placeholder is removed so the value is bound as a
                                    // parameter instead; ParameterValue puts the wildcards back
                                    // when it sees the same operator.
                                    operatorString = HqlQueryFunctions.GetOperator(stringCriteria.CompareType.ToString()).Replace("'%{0}%'", "");
                                    // The column is upper-cased here and the bound value is
                                    // upper-cased in ParameterValue, which makes the match
                                    // case-insensitive.
                                    whereClause += (" upper(ml.Domain) " + operatorString + ":Domain" + " and");
                                    break;

                                case "CONTENT":
                                    operatorString = HqlQueryFunctions.GetOperator(stringCriteria.CompareType.ToString()).Replace("'%{0}%'", "");
                                    whereClause += (" upper(ml.Content) " + operatorString + ":Content" + " and");
                                    break;

                                case "EMPLOYEE":
                                    whereClause += (" ml.UserId in (:UserIds) and");
                                    break;
                            }
                        }
                    }
                }

                if (searchDto.DateCriteriaList != null)
                {
                    if (searchDto.DateCriteriaList.Count > 0)
                    {
                        var dateCriteria = searchDto.DateCriteriaList[0];
                        // The operator is used only by the Between clause; EqualsTo compares the
                        // date parts directly.
                        operatorString = HqlQueryFunctions.GetOperator(dateCriteria.CompareType.ToString());
                        switch (dateCriteria.CompareType)
                        {
                            case DateCompareType.EqualsTo:
                                whereClause += (" (year(ml.OnDateTime) =:Year and month(ml.OnDateTime) =:Month and day(ml.OnDateTime)=:Day) and");
                                break;
                            case DateCompareType.Between:
                                whereClause += (" ml.OnDateTime " + operatorString + " :StartDate and :EndDate and");
                                break;
                        }
                    }
                }

                if (searchDto.NumericCriteriaList != null)
                {
                    if (searchDto.NumericCriteriaList.Count > 0)
                    {
                        var numericCiteria = searchDto.NumericCriteriaList[0];
                        operatorString = HqlQueryFunctions.GetOperator(numericCiteria.CompareType.ToString());
                        whereClause += (" ml.MessageType " + operatorString + " :MessageType" + " and");
                    }
                }

                if (!string.IsNullOrEmpty(whereClause))
                {
                    // Each clause ends with " and". TrimEnd removes the characters a, n and d from
                    // the end and stops at the space before them. For " ml.UserId in (:UserIds)
                    // and", only the final "and" is removed, which leaves a trailing space.
                    whereClause = whereClause.TrimEnd("and".ToArray());
                    // Every clause refers to the alias ml declared here.
                    searchQuery = "select ml from Dorneno.Kcs.Core.Entities.MessageLog ml where " + whereClause;
                }
            }

            return searchQuery;
        }

        /// <summary>
        /// Fetches the employee id matching the criteria.
        /// </summary>
        /// <param name="criteriaValue">
        /// The criteria.
        /// </param>
        /// <returns>List of employee id's.</returns>
        private List<string> GetEmployeeIds(string criteriaValue)
        {
            // Collects the Id of each employee whose first name or surname contains the value,
            // ignoring case. Any failure is logged, and the ids gathered up to that point,
            // possibly none, are returned.
            var employeeIds = new List<string>();
            try
            {
                using (KcsWebClient client = new KcsWebClient())
                {
                    var path = ApplicationSettings.EnvironmentVariable.ODataBaseURL + "Employees?$filter=";

                    // A null value is treated as empty. Single quotes are doubled so the value
                    // stays inside the OData string literal, and the result is percent-escaped for
                    // the URL; for example, a'b becomes A''B before escaping.
                    var filterValue = Uri.EscapeDataString((criteriaValue ?? string.Empty).ToUpperInvariant().Replace("'", "''"));
                    path = path + "substringof('" + filterValue + "', toupper(FIRSTNAME)) or substringof('" + filterValue + "', toupper(SURNAME)) ";

                    // A JSONP callback is requested, so the body comes back wrapped.
                    var employeeResult = client.DownloadString(path + "&callback=?");
                    // A leading ? and ( and a trailing ) and ; are trimmed to unwrap the JSONP
                    // body. For example, ?([...]); becomes [...], which must then parse as a JSON
                    // array.
                    JArray employeeArray = JsonConvert.DeserializeObject<JArray>(employeeResult.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));

                    if (employeeArray != null && employeeArray.Count > 0)
                    {
                        foreach (var item in employeeArray)
                        {
                            JObject jsonObj = (JObject)item;
                            // Items without an Id are skipped. The cast throws if an item is not
                            // an object, and the catch then returns the ids collected so far.
                            if (jsonObj != null && jsonObj["Id"] != null)
                            {
                                employeeIds.Add(jsonObj["Id"].ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
            }

            return employeeIds;
        }

        /// <summary>
        /// Sends the SearchResponse Message.
        /// </summary>
        /// <param name="messageLogDtoList">
        /// The message log dto list.
        /// </param>
        /// <param name="requestMessage">
        /// The request message.
        /// </param>
        private async Task SendSearchResponseMessage(List<MessageLogDto> messageLogDtoList, Message requestMessage)
        {
            // The correlation id is read from the headers of the message being handled, so this
            // and the two notification methods must run inside Handle's message context.
            var response = new SearchAuditLogResponse
            {
                Handler = this.GetType().FullName,
                MessageLogDtoList = messageLogDtoList,
                SessionId = requestMessage.SessionId,
                UserId = requestMessage.UserId,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                UniqueId = requestMessage.UniqueId
            };
            var message = response.InstantiateFrom(requestMessage);
            await _bus.Advanced.Routing.Send(Core.Global.HubQueueName.SYSTEMCOMPONENT, message);
        }

        /// <summary>
        /// Sends the search started notification.
        /// </summary>
        /// <param name="message">The message.</param>
        private async Task SendSearchStartedNotification(Message message)
        {
            // SearchStarted and SearchCompleted carry the same fields and differ only in type, so
            // a receiver tells the two phases apart by message type.
            var response = new SearchStarted()
            {
                Handler = this.GetType().FullName,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                ContentType = EntityFqdn.SystemComponent,
                UniqueId = message.UniqueId
            };
            var responseMessage = response.InstantiateFrom(message);
            await _bus.Advanced.Routing.Send(Core.Global.HubQueueName.SYSTEMCOMPONENT, responseMessage);
        }

        /// <summary>
        /// Sends the search completed notification.
        /// </summary>
        /// <param name="message">The message.</param>
        private async Task SendSearchCompletedNotification(Message message)
        {
            var response = new SearchCompleted()
            {
                Handler = this.GetType().FullName,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                ContentType = EntityFqdn.SystemComponent,
                UniqueId = message.UniqueId
            };
            var responseMessage = response.InstantiateFrom(message);
            await _bus.Advanced.Routing.Send(Core.Global.HubQueueName.SYSTEMCOMPONENT, responseMessage);
        }
    }
}
