/*
 * Exposes the theme-search operations that browser clients call through SignalR and turns each
 * call into a bus request. Each call reads SessionId and UICulture from the connection's query
 * string. Those values are stamped onto the request, which is then sent through
 * RebusWeb.SendMessageFromHub. The connect, reconnect and disconnect events keep HubHelper's
 * record of connections per session up to date.
 */
namespace Dorneno.Kcs.Themes.Web
{
    using System;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using log4net;
    using Dorneno.Kcs.Core.Web;
    using Dorneno.Kcs.Core.Dtos;
    using Dorneno.Kcs.Core.Messages;
    using Core.Global;
    using Microsoft.AspNet.SignalR;
    using Newtonsoft.Json;
    using Dtos;
    using Messages;

    public class KcsHub : Hub
    {        
        private ILog _logger;

        public KcsHub()
        {
            _logger = LogManager.GetLogger(typeof(KcsHub));
        }
        
        public override Task OnConnected()
        {
            _logger.Debug("on Connected event fired");

            // The same query-string SessionId is read again on reconnect and disconnect, so all
            // three events use the same key.
            var sessionId = Context.QueryString["SessionId"];
            HubHelper.AddConnection<KcsHub>(Context.ConnectionId, sessionId);
            return base.OnConnected();
        }

        public override Task OnReconnected()
        {
            _logger.Debug("on Reconnected event fired");

            var sessionId = Context.QueryString["SessionId"];
            HubHelper.AddConnection<KcsHub>(Context.ConnectionId, sessionId);
            return base.OnReconnected();
        }

        public override Task OnDisconnected(Boolean stopCalled)
        {
            _logger.Debug("on Disconnected event fired");
            var sessionId = Context.QueryString["SessionId"];
            HubHelper.RemoveConnection<KcsHub>(Context.ConnectionId, sessionId);

            // Runs after the per-session removal, on every disconnect.
            HubHelper.RemoveConnectionToDictionary<KcsHub>();
            return base.OnDisconnected(stopCalled);
        }

        /// <summary>
        /// Has no server-side effect; a client can still invoke it.
        /// </summary>
        public void Ping()
        {

        }

        public void Search(string query, string messageId, bool isAllSourceRequest)
        {
            _logger.Debug("search method called");

            var searchRequest = new SearchThemeRequest
            {                
                SearchDto = ParseTaskFullTextQuery(query)
            };

            // Session and culture always come from the connection, not from the client's
            // arguments.
            searchRequest.SessionId = Context.QueryString["SessionId"];
            searchRequest.UICulture = Context.QueryString["UICulture"];
            searchRequest.IsAllSourceRequest = isAllSourceRequest;

            // The send blocks until it completes, so the request is disposed only after it has
            // been dispatched.
            using (searchRequest)
            {
                // messageId becomes the correlation id, and its part before '|' becomes the reply
                // group.
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, searchRequest);
            }
        }

        public void AdvancedSearch(SearchDto searchDto, string messageId)
        {
            _logger.Debug("advance search method called");

            var searchRequest = new SearchThemeRequest
            {
                SearchDto = searchDto
            };

            searchRequest.SessionId = Context.QueryString["SessionId"];
            searchRequest.UICulture = Context.QueryString["UICulture"];

            using (searchRequest)
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, searchRequest);
            }
        }

        /// <summary>
        /// Turns free text into criteria. Null or empty text gives a null SearchDto. Text that
        /// StringFunctions.IsDate accepts gives one equal-date criterion on the created date. Any
        /// other text gives three Contains criteria with the same value, on the title, keywords and
        /// description. For example, "report" yields three criteria whose Value is "report".
        /// </summary>
        private static SearchDto ParseTaskFullTextQuery(string fullTextQuery)
        {
            if (String.IsNullOrEmpty(fullTextQuery))
            {
                return null;
            }

            var searchDto = new SearchDto();
            DateTime date;
            
            if (StringFunctions.IsDate(fullTextQuery, out date))
            {
                searchDto.DateCriteriaList = new List<DateCriteriaDto>();

                DateCriteriaDto dateCriteriaDto = new DateCriteriaDto();
                dateCriteriaDto.CompareType = DateCompareType.Equal;
                dateCriteriaDto.Name = "DORNENO.KCS.THEMES.DTOS.THEMEDTO.CREATEDDATE";
                dateCriteriaDto.Value = date;
                searchDto.DateCriteriaList.Add(dateCriteriaDto);
            }
            else
            {
                searchDto.StringCriteriaList = new List<StringCriteriaDto>();

                StringCriteriaDto stringCriteriaDto = new StringCriteriaDto();
                stringCriteriaDto.CompareType = StringCompareType.Contains;
                stringCriteriaDto.Name = "DORNENO.KCS.THEMES.DTOS.THEMEDTO.TITLE";
                stringCriteriaDto.Value = fullTextQuery;
                searchDto.StringCriteriaList.Add(stringCriteriaDto);

                stringCriteriaDto = new StringCriteriaDto();
                stringCriteriaDto.CompareType = StringCompareType.Contains;
                stringCriteriaDto.Name = "DORNENO.KCS.THEMES.DTOS.THEMEDTO.KEYWORDS";
                stringCriteriaDto.Value = fullTextQuery;
                searchDto.StringCriteriaList.Add(stringCriteriaDto);

                stringCriteriaDto = new StringCriteriaDto();
                stringCriteriaDto.CompareType = StringCompareType.Contains;
                stringCriteriaDto.Name = "DORNENO.KCS.THEMES.DTOS.THEMEDTO.DESCRIPTION";
                stringCriteriaDto.Value = fullTextQuery;
                searchDto.StringCriteriaList.Add(stringCriteriaDto);
            }
           
            return searchDto;
        }

        public void SearchRelatedRequest(string mainItem, string subItemList, string messageId)
        {            
            // This request is not logged, unlike the other entry points.
            var searchRelatedForNativeReq = new SearchRelatedThemeToNative();

            searchRelatedForNativeReq.SessionId = Context.QueryString["SessionId"];
            searchRelatedForNativeReq.UICulture = Context.QueryString["UICulture"];

            using (searchRelatedForNativeReq)
            {
                // Both arguments arrive as JSON strings and are deserialized inside the using
                // block, so the request is still disposed if deserialization throws.
                searchRelatedForNativeReq.MainItem = JConvert.Deserialize<SearchRelatedObject>(mainItem);
                searchRelatedForNativeReq.SearchRelatedObjectList = JConvert.Deserialize<List<SearchRelatedObject>>(subItemList);
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, searchRelatedForNativeReq);
            }
        }

        public void FetchDetail(ThemeDto themeDto)
        {
            _logger.Debug("fetch detail method called");

            var fetchRequest = new FetchDetailRequest
            {
                PartialDto = themeDto               
            };

            fetchRequest.SessionId = Context.QueryString["SessionId"];
            fetchRequest.UICulture = Context.QueryString["UICulture"];

            using (fetchRequest)
            {
                // Uses the overload without a message id, so a new GUID serves as both the group
                // and the correlation id.
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, fetchRequest);
            }
        }

        public void DeleteTheme(string deleteThemeRequest)
        {
            _logger.Debug("delete theme method called");

            // Null or empty input is ignored; nothing is sent.
            if (!string.IsNullOrEmpty(deleteThemeRequest))
            {
                var serializedDeleteThemeRequest = deleteThemeRequest;
                
                // TypeNameHandling.None ignores any "$type" in the client JSON, so the text is
                // always read as DeleteThemeRequest.
                var settings = new JsonSerializerSettings()
                {
                    TypeNameHandling = TypeNameHandling.None
                };

                using (var deleteDocumentRequest = JsonConvert.DeserializeObject<DeleteThemeRequest>(serializedDeleteThemeRequest, settings))
                {
                    // These values overwrite any SessionId or UICulture present in the client
                    // JSON.
                    deleteDocumentRequest.SessionId = Context.QueryString["SessionId"];
                    deleteDocumentRequest.UICulture = Context.QueryString["UICulture"];

                    RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, deleteDocumentRequest);
                }
            }
        }
    }
}
