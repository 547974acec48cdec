/*
 * A SignalR hub that turns browser calls for link search, detail, delete and related-link lookup
 * into bus messages. Connection events add or remove the connection in HubHelper under the
 * SessionId query-string value. That same query string supplies SessionId and UICulture to every
 * request. Each call builds a request, fills those two values and passes it to
 * RebusWeb.SendMessageFromHub, which blocks until the send completes, so the using block disposes
 * the message only afterward. Search, AdvancedSearch and SearchRelatedRequest pass the client's
 * messageId as the session id, while DeleteLink and FetchDetail get a new GUID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Links.Dtos;
using Dorneno.Kcs.Links.Messages;
using log4net;
using Microsoft.AspNet.SignalR;
using Newtonsoft.Json;

public class KcsHub: Hub
{
    private ILog _logger;

    public KcsHub()
    {
        _logger = LogManager.GetLogger(typeof(KcsHub));
    }

    public override Task OnConnected()
    {
        _logger.Debug("on Connected event fired");
        var sessionId = Context.QueryString["SessionId"];
        HubHelper.AddConnection<KcsHub>(Context.ConnectionId, sessionId);
        return base.OnConnected();
    }

    public override Task OnReconnected()
    {
        _logger.Debug("on Reconnected event fired");
        //the context can be reset of a connection, we need the sessionId from the querystring to restore that
        var sessionId = Context.QueryString["SessionId"];
        HubHelper.AddConnection<KcsHub>(Context.ConnectionId, sessionId);
        return base.OnReconnected();

    }

    public override Task OnDisconnected(bool stopCalled)
    {
        _logger.Debug("on Disconnected event fired");
            var sessionId = Context.QueryString["SessionId"];
            HubHelper.RemoveConnection<KcsHub>(Context.ConnectionId, sessionId);
            HubHelper.RemoveConnectionToDictionary<KcsHub>();

        return base.OnDisconnected(stopCalled);
    }

    public void Search(string query, string messageId, bool isAllSourceRequest)
    {
        _logger.Debug("search method called");
        // An empty or null query produces a null SearchDto rather than an empty one.
        var searchLinkRequest = new SearchLinkRequest { SearchDto = ParseLinkFullTextQuery(query) };
            searchLinkRequest.SessionId = Context.QueryString["SessionId"];
            searchLinkRequest.UICulture = Context.QueryString["UICulture"];
            // Only Search sets IsAllSourceRequest; AdvancedSearch leaves it at its default value.
            searchLinkRequest.IsAllSourceRequest = isAllSourceRequest;
            using (SearchLinkRequest msg = searchLinkRequest)
            {  
                // messageId becomes the session id, so the reply group is the part of messageId
                // before its first '|'.
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, msg);
            }
    }

    public void AdvancedSearch(SearchDto searchDto, string messageId)
    {
        _logger.Debug("advance search method called");
        // The client-built SearchDto is sent as it is, without the parsing that Search applies.
        var searchLinkRequest = new SearchLinkRequest { SearchDto = searchDto };
            searchLinkRequest.SessionId = Context.QueryString["SessionId"];
            searchLinkRequest.UICulture = Context.QueryString["UICulture"];
            using (SearchLinkRequest msg = searchLinkRequest)
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, msg);
            }
    }

    public void DeleteLink(string deleteLinkRequest)
    {
        _logger.Debug("delete Link method called");
        // An empty or null payload returns without sending anything.
        if (string.IsNullOrEmpty(deleteLinkRequest)) return;

        var json = deleteLinkRequest;
        var settings = new JsonSerializerSettings();
        // With TypeNameHandling.None, any $type entries in the JSON are ignored, and the payload
        // is read as a DeleteLinkRequest.
        settings.TypeNameHandling = TypeNameHandling.None;
        using (var msg = JsonConvert.DeserializeObject<DeleteLinkRequest>(json, settings))
        {
            msg.SessionId = Context.QueryString["SessionId"];
            msg.UICulture = Context.QueryString["UICulture"];
            // Uses the overload that makes a new GUID, so each delete gets its own group and
            // correlation id.
            RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, msg);
        }
    }

    public void FetchDetail(LinkDto linkDto, List<LinkDto> linkDtoList)
    {
        _logger.Debug("fetch detail method called");
        // The selected link and the list that comes with it are sent unchanged in one request.
        var fetchChoiceListRequest = new FetchLinkDetailRequest { PartialDto = linkDto, LinkDtoList = linkDtoList };
            fetchChoiceListRequest.SessionId = Context.QueryString["SessionId"];
            fetchChoiceListRequest.UICulture = Context.QueryString["UICulture"];
            using (FetchLinkDetailRequest msg = fetchChoiceListRequest)
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, msg);
            }
    }
    
    /// <summary>
    /// Does no work on the server; a client call just completes a round trip through the hub.
    /// </summary>
    public void Ping()
    {
        
    }

    public void SearchRelatedRequest(string mainItem, string subItemList, string messageId)
    {
        var request = new SearchRelatedLinkToNative();
            request.SessionId = Context.QueryString["SessionId"];
            request.UICulture = Context.QueryString["UICulture"];
            using (SearchRelatedLinkToNative msg = request)
            {
                // Both items arrive as JSON strings and are deserialized with JConvert before the
                // message is sent.
                msg.SearchRelatedObjectList = JConvert.Deserialize<List<SearchRelatedObject>>(subItemList);
                msg.MainItem = JConvert.Deserialize<SearchRelatedObject>(mainItem);
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, msg);
            }
        
    }

    /// <summary>
    /// Builds criteria for a single free-text box. A value that StringFunctions.IsDate accepts
    /// becomes one LessThan filter on the last-changed date. Any other value becomes three Contains
    /// filters on title, description and URL, each holding the full text.
    /// </summary>
    private static SearchDto ParseLinkFullTextQuery(string fullTextQuery)
    {
        if (string.IsNullOrEmpty(fullTextQuery))
        {
            return null;
        }
        var linkFullTextQuery = new SearchDto();
        DateTime date;
        if (StringFunctions.IsDate(fullTextQuery, out date))
        {
            linkFullTextQuery.DateCriteriaList = new List<DateCriteriaDto>();
            // A recognised date only filters links changed before that date; no text criteria are
            // added.
            var dateCriteriaDto = new DateCriteriaDto { CompareType = DateCompareType.LessThan, Name = "DORNENO.KCS.LINKS.DTOS.LINKDTO.LASTCHANGEDDATE", Value = date };
            linkFullTextQuery.DateCriteriaList.Add(dateCriteriaDto);
        }
        else
        {
            linkFullTextQuery.StringCriteriaList = new List<StringCriteriaDto>();
            // Example: the query budget gives a title, a description and a URL criterion, each
            // Contains budget.
            var stringCriteriaListDto = new StringCriteriaDto { CompareType = StringCompareType.Contains, Name = "DORNENO.KCS.LINKS.DTOS.LINKDTO.TITLE", Value = fullTextQuery };
            linkFullTextQuery.StringCriteriaList.Add(stringCriteriaListDto);
            stringCriteriaListDto = new StringCriteriaDto { CompareType = StringCompareType.Contains, Name = "DORNENO.KCS.LINKS.DTOS.LINKDTO.DESCRIPTION", Value = fullTextQuery };
            linkFullTextQuery.StringCriteriaList.Add(stringCriteriaListDto);
            stringCriteriaListDto = new StringCriteriaDto { CompareType = StringCompareType.Contains, Name = "DORNENO.KCS.LINKS.DTOS.LINKDTO.URL", Value = fullTextQuery };
            linkFullTextQuery.StringCriteriaList.Add(stringCriteriaListDto);
        }
        return linkFullTextQuery;
    }
}
