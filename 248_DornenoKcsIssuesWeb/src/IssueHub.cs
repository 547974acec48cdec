/*
 * Turns SignalR client calls into bus messages. Each hub method builds a request message and
 * stamps it with the SessionId, and usually the UICulture, read from the connection's query
 * string. It then hands the message to RebusWeb.SendMessageFromHub together with the caller's
 * connection id and, where given, a messageId. Connection events register the connection against
 * its session through HubHelper. Free-text searches are first turned into typed criteria by
 * ParseFullTextQuery, while advanced searches forward the client's SearchDto unchanged.
 */
namespace Dorneno.Kcs.Issues.Web
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNet.SignalR;
    using log4net;
    using Dorneno.Kcs.Core.Dtos;
    using Dorneno.Kcs.Issues.Messages;
    using Dorneno.Kcs.Core.Global;
    using Dorneno.Kcs.Issues.Dtos;
    using Dorneno.Kcs.Core.Web;

    /// <summary>
    /// IssueHub
    /// </summary>
    public class IssueHub : Hub
    {
        /// <summary>
        /// Logger object to use log4net functions
        /// </summary>
        private ILog _logger;

        /// <summary>
        /// constructor IssueHub
        /// </summary>
        public IssueHub()
        {
            // The logger field is per instance, so each new hub instance obtains it here in the
            // constructor.
            _logger = LogManager.GetLogger(typeof(IssueHub));
        }

        /// <summary>
        ///  calls service when search is initiated
        /// </summary>
        /// <param name="mainItem">search object type</param>
        /// <param name="subItemList">list of search type for child objects</param>
        /// <param name="userId">current user</param>
        /// <param name="messageId">Unique Id for messaging</param>
        public void SearchRelatedRequest(string userId, string mainItem, string subItemList, string messageId)
        {
            _logger.Debug("search related method called");
            // Both arguments arrive as serialized strings and are turned into a single
            // SearchRelatedObject and a list of them before any message is built.
            var mainEntity = mainItem.Deserialize<SearchRelatedObject>();
            var entitysubList = subItemList.Deserialize<List<SearchRelatedObject>>();
            // The entity-side message is sent only when the main object passes
            // IsValidRelatedToEntitySearch, that is, when its ObjectType maps to Issue or
            // QuestionAnswer.
            if (this.IsValidRelatedToEntitySearch(mainEntity))
            {
                using (SearchRelatedIssueToEntity toEntity = new SearchRelatedIssueToEntity())
                {
                    toEntity.SessionId = Context.QueryString["SessionId"];
                    toEntity.UICulture = Context.QueryString["UICulture"];
                    toEntity.UserId = userId;
                    toEntity.SearchRelatedObject = mainEntity;
                    // Both messages in this method carry the same connection id and messageId.
                    RebusWeb.SendMessageFromHub<IssueHub>(Context.ConnectionId, messageId, toEntity);
                }
            }
                // The native-side message is built and sent on every call, whether or not the
                // entity message above was sent, and it carries the deserialized sub-item list.
                using (SearchRelatedIssueToNative toNative = new SearchRelatedIssueToNative())
                {
                    toNative.SessionId = Context.QueryString["SessionId"];
                    toNative.UICulture = Context.QueryString["UICulture"];
                    toNative.UserId = userId;
                    toNative.SearchRelatedObjectList = entitysubList;
                    RebusWeb.SendMessageFromHub<IssueHub>(Context.ConnectionId, messageId, toNative);
                }
            
                
            
        }

        /// <summary>
        /// Calls the service on search active is trigger
        /// </summary>
        /// <param name="query">query string</param>
        /// <param name="messageId">message Id</param>
        /// <param name="isAllSourceRequest">Is request is coming from all source</param>
        /// <param name="sourceLocation">Source Location</param>
        public void Search(string query, string messageId, bool isAllSourceRequest, string sourceLocation)
        {
            _logger.Debug("search method called");

            // The message is disposed when the using block ends, after SendMessageFromHub has
            // returned.
            using (SearchIssueRequest msg = new SearchIssueRequest())
            {
                msg.SessionId = Context.QueryString["SessionId"];
                msg.UICulture = Context.QueryString["UICulture"];
                // The raw query text is converted to typed criteria here, and a null or empty
                // query leaves SearchDto null.
                msg.SearchDto = ParseFullTextQuery(query);
                msg.IsAllSourceRequest = isAllSourceRequest;
                msg.SourceLocation = sourceLocation;
                RebusWeb.SendMessageFromHub<IssueHub>(Context.ConnectionId, messageId, msg);
            }
        }

        /// <summary>
        /// Calls the service on advance search trigger
        /// </summary>
        /// <param name="searchDto">search dto</param>
        /// <param name="messageId">message Id</param>
        /// <param name="sourceLocation">Source Location</param>
        public void AdvancedSearch(SearchDto searchDto, string messageId, string sourceLocation)
        {
            _logger.Debug("advance search method called");
            using (SearchIssueRequest msg = new SearchIssueRequest())
            {
                msg.SessionId = Context.QueryString["SessionId"];
                msg.UICulture = Context.QueryString["UICulture"];
                // Unlike Search, the client's SearchDto is forwarded as is, and IsAllSourceRequest
                // is left unset.
                msg.SearchDto = searchDto;
                msg.SourceLocation = sourceLocation;
                RebusWeb.SendMessageFromHub<IssueHub>(Context.ConnectionId, messageId, msg);
            }
        }

        /// <summary>
        /// Calls the service for fetching Issue Details
        /// </summary>
        /// <param name="emailAddress">email address for which detail is required</param>
        public void FetchDetail(string emailAddress)
        {
            _logger.Debug("fetch detail method called");
            using (FetchIssueDetailRequest msg = new FetchIssueDetailRequest())
            {
                // Only the session id and email address are set, no UICulture, and the send
                // overload without a messageId is used.
                msg.SessionId = Context.QueryString["SessionId"];
                msg.emailAddress = emailAddress;
                RebusWeb.SendMessageFromHub<IssueHub>(Context.ConnectionId, msg);
            }
        }

        /// <summary>
        /// On Connected event of SignalR connection
        /// </summary>
        /// <returns>task completion</returns>
        public override Task OnConnected()
        {
            _logger.Debug("on Connected event fired");
            String sessionId = Context.QueryString["SessionId"];
            // Records this connection id against the session id taken from the query string,
            // through HubHelper.
            HubHelper.AddConnection<IssueHub>(Context.ConnectionId, sessionId);
            return base.OnConnected();
        }

        /// <summary>
        /// On Reconnected event of SignalR connection
        /// </summary>
        /// <returns>task completion</returns>
        public override Task OnReconnected()
        {
            _logger.Debug("on Reconnected event fired");
            String sessionId = Context.QueryString["SessionId"];
            // Repeats the registration from OnConnected, so the mapping is present after a
            // reconnect as well.
            HubHelper.AddConnection<IssueHub>(Context.ConnectionId, sessionId);
            return base.OnReconnected();
        }

        /// <summary>
        /// On Disconnected event of SignalR connection
        /// </summary>
        /// <param name="stopCalled">bool value for stop call</param>
        /// <returns>task completion</returns>
        public override Task OnDisconnected(bool stopCalled)
        {
            _logger.Debug("on Disconnected event fired");
            // Only logs and defers to the base hub; nothing is passed to HubHelper here.
            return base.OnDisconnected(stopCalled);
        }

        /// <summary>
        /// Validate if the search all source is valid or not
        /// </summary>
        /// <param name="mainEntity">main entity</param>
        /// <returns>bool value</returns>
        private bool IsValidRelatedToEntitySearch(SearchRelatedObject mainEntity)
        {
            bool isValidSearch = false;
            // A null entity or an empty ObjectType is rejected before conversion, so ToEntityFqdn
            // is only called on non-empty text.
            if (mainEntity != null && !string.IsNullOrEmpty(mainEntity.ObjectType))
            {
                EntityFqdn fqdn = mainEntity.ObjectType.ToEntityFqdn();
                // Only Issue and QuestionAnswer count as valid; any other mapped value leaves the
                // result false.
                if (fqdn == EntityFqdn.Issue || fqdn == EntityFqdn.QuestionAnswer)
                {
                    isValidSearch = true;
                }
            }
            return isValidSearch;
        }


        /// <summary>
        /// Parses the full text query and returns a criteria based on query content
        /// </summary>
        /// <param name="fullTextQuery">Full text query</param>
        /// <returns>Search criteria</returns>
        private static SearchDto ParseFullTextQuery(string fullTextQuery)
        {
            // Null or empty input returns null rather than an empty criteria object, so the
            // outgoing message carries no SearchDto.
            if (string.IsNullOrEmpty(fullTextQuery))
            {
                return null;
            }

            SearchDto searchDto = new SearchDto();
            // The combining operation is OR, but only one criteria list is filled below, because
            // the branches exclude each other.
            searchDto.Operation = "OR";

            DateTime number;
            // The checks run in a fixed order: date first, then a short number, then an email,
            // then free text. The first match wins, so reordering them changes how ambiguous input
            // is classified.
            if (StringFunctions.IsDate(fullTextQuery, out number))
            {
                searchDto.DateCriteriaList = new List<DateCriteriaDto>();
                DateCriteriaDto dateCriteriaDto = new DateCriteriaDto
                {
                    CompareType = DateCompareType.Equal,
                    Name = "DORNENO.KCS.ISSUES.DTOS.ISSUEDTO.DATE",
                    Value = number
                };
                searchDto.DateCriteriaList.Add(dateCriteriaDto);
            }
            else if (StringFunctions.IsNumber(fullTextQuery) && fullTextQuery.Length < 6)
            {
                // Reached only when the text is numeric and shorter than six characters. For
                // example, "12345" (5 chars) gives an equality criterion on 12345, while "123456"
                // (6 chars) skips this branch and falls through to the email and free-text checks.
                if (searchDto.NumericCriteriaList == null)
                {
                    searchDto.NumericCriteriaList = new List<NumericCriteriaDto>();
                }
                // double.Parse uses the invariant culture, so the parsed value does not depend on
                // the server's regional settings.
                NumericCriteriaDto numericCriteria = new NumericCriteriaDto
                {
                    Value = double.Parse(fullTextQuery, System.Globalization.CultureInfo.InvariantCulture),
                    Name = "DORNENO.KCS.ISSUES.DTOS.ISSUEDTO.NUMBER",
                    CompareType = NumericCompareType.EqualsTo
                };
                searchDto.NumericCriteriaList.Add(numericCriteria);
            }
            else if (StringFunctions.IsValidEmail(fullTextQuery))
            {
                // A valid email becomes a Contains match on the email field rather than an exact
                // match.
                searchDto.StringCriteriaList = new List<StringCriteriaDto>();
                StringCriteriaDto stringCriteria1 = new StringCriteriaDto
                {
                    CompareType = StringCompareType.Contains,
                    Name = "DORNENO.KCS.ISSUES.DTOS.ISSUEDTO.EMAIL",
                    Value = fullTextQuery
                };
                searchDto.StringCriteriaList.Add(stringCriteria1);
            }
            else
            {
                // Anything not classified above becomes a Contains match on the general query
                // field, e.g. "printer jam".
                searchDto.StringCriteriaList = new List<StringCriteriaDto>();
                StringCriteriaDto stringCriteria = new StringCriteriaDto
                {
                    CompareType = StringCompareType.Contains,
                    Name = "DORNENO.KCS.ISSUES.DTOS.ISSUEDTO.QUERY",
                    Value = fullTextQuery
                };
                searchDto.StringCriteriaList.Add(stringCriteria);
            }


            

            return searchDto;
        }
    }
}
