/*
 * Turns browser calls for organization search, detail fetch, delete, merge and related-item search
 * into bus request messages. Each request is stamped with the session id and UI culture read from
 * the connection's query string. Each is then handed to RebusWeb.SendMessageFromHub, which puts
 * the connection in a SignalR group and sends the request with a correlation id, so replies can be
 * pushed back to that group. The connect, reconnect and disconnect overrides keep HubHelper's
 * mapping of connection id to session id current.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Organizations.Messages;
using Microsoft.AspNet.SignalR;
using System.Collections.Generic;
using System.Threading.Tasks;

public class KcsHub : Hub
{
    /// <summary>
    /// messageId becomes the correlation id, and its part before any '|' names the group the
    /// replies reach. The request is disposed only after the send call returns, because
    /// SendMessageFromHub blocks until the bus send completes.
    /// </summary>
    public void Search(string query, bool isAllSourceRequest, AlternateSearchType alternateSearchType, string sourceLocation, string handler, string messageId)
    {
        using (var request = new FullTextSearchOrganizationRequest())
        {
            request.AlternateSearchType = alternateSearchType;
            request.SourceLocation = sourceLocation;
            request.Handler = handler;
            request.Query = query;
            request.SessionId = Context.QueryString["SessionId"];
            request.UICulture = Context.QueryString["UICulture"];
            request.IsAllSourceRequest = isAllSourceRequest;

            RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, request);
        }
    }

    /// <summary>
    /// Works like Search, but carries a structured SearchDto instead of query text and leaves
    /// IsAllSourceRequest unset.
    /// </summary>
    public void AdvancedSearch(SearchDto searchDto, AlternateSearchType alternateSearchType, string sourceLocation, string handler, string messageId)
    {
        using (var request = new SearchOrganizationRequest())
        {
            request.AlternateSearchType = alternateSearchType;
            request.SourceLocation = sourceLocation;
            request.Handler = handler;
            request.SearchDto = searchDto;
            request.SessionId = Context.QueryString["SessionId"];
            request.UICulture = Context.QueryString["UICulture"];
            RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, request);
        }
    }

    /// <summary>
    /// No messageId is passed, so the overload used generates a new GUID as correlation id and
    /// group for each call. partialDto must not be null, because its ObjectSource is read for
    /// Handler before anything is sent.
    /// </summary>
    public void FetchDetail(BaseDto partialDto)
    {
        using (var message = new FetchOrganizationDetailRequest())
        {
            message.PartialDto = partialDto;
            message.SessionId = Context.QueryString["SessionId"];
            message.UICulture = Context.QueryString["UICulture"];
            message.Handler = partialDto.ObjectSource;

            RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, message);
        }
    }

    /// <summary>
    /// Same shape as FetchDetail: a fresh GUID correlation id, and the handler taken from the DTO's
    /// ObjectSource, so a null DTO throws here.
    /// </summary>
    public void Delete(BaseDto partialDto)
    {
        using (var messageRequest = new DeleteOrganizationRequest())
        {
            messageRequest.OrganizationDto = partialDto;
            messageRequest.SessionId = Context.QueryString["SessionId"];
            messageRequest.UICulture = Context.QueryString["UICulture"];
            messageRequest.Handler = partialDto.ObjectSource;

            RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageRequest);
        }
    }

    /// <summary>
    /// Sets no Handler, and uses the GUID-generating overload, so each merge call gets its own
    /// correlation id and group.
    /// </summary>
    public void Merge(string targetId, List<string> sourcesIds)
    {
        using (var messageRequestMerge = new MergeOrganizationRequest())
        {
            messageRequestMerge.TargetId = targetId;
            messageRequestMerge.SourceIds = sourcesIds;
            messageRequestMerge.SessionId = Context.QueryString["SessionId"];
            messageRequestMerge.UICulture = Context.QueryString["UICulture"];

            RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageRequestMerge);
        }
    }

    /// <summary>
    /// Maps this connection to the SessionId from the query string. If SessionId is absent, the
    /// indexer yields null and that null is what gets registered.
    /// </summary>
    public override Task OnConnected()
    {
        var sessionId = Context.QueryString["SessionId"];
        HubHelper.AddConnection<KcsHub>(Context.ConnectionId, sessionId);
        return base.OnConnected();
    }

    /// <summary>
    /// Re-registers the same connection id so the mapping exists again after a reconnect.
    /// </summary>
    public override Task OnReconnected()
    {
        var sessionId = Context.QueryString["SessionId"];
        HubHelper.AddConnection<KcsHub>(Context.ConnectionId, sessionId);
        return base.OnReconnected();
    }

    /// <summary>
    /// Removes the session mapping first, then calls RemoveConnectionToDictionary, which takes no
    /// connection argument, before the base handler runs.
    /// </summary>
    public override Task OnDisconnected(bool stopCalled)
    {
        var sessionId = Context.QueryString["SessionId"];
        HubHelper.RemoveConnection<KcsHub>(Context.ConnectionId, sessionId);
        HubHelper.RemoveConnectionToDictionary<KcsHub>();
        return base.OnDisconnected(stopCalled);
    }

    /// <summary>
    /// Both strings are JSON parsed with JConvert. The entity request is sent only when the main
    /// object passes IsValidRelatedToEntitySearch, but the native request is always sent. Both use
    /// the same messageId, so one correlation id and group can receive replies to two requests.
    /// </summary>
    public void SearchRelatedRequest(string mainItem, string subItemList, string messageId)
    {
        var mainObject = JConvert.Deserialize<SearchRelatedObject>(mainItem);
        var searchRelatedObjectList = JConvert.Deserialize<List<SearchRelatedObject>>(subItemList);
        if (this.IsValidRelatedToEntitySearch(mainObject))
        {
            using (var messageRequest = new SearchRelatedOrganizationToEntity())
            {
                messageRequest.SessionId = Context.QueryString["SessionId"];
                messageRequest.UICulture = Context.QueryString["UICulture"];
                messageRequest.SearchRelatedObject = mainObject;
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, messageRequest);
            }
        }

        using (var messageRequest = new SearchRelatedOrganizationToNative())
        {
            messageRequest.SessionId = Context.QueryString["SessionId"];
            messageRequest.UICulture = Context.QueryString["UICulture"];
            messageRequest.SearchRelatedObjectList = searchRelatedObjectList;
            messageRequest.MainItem = mainObject;
            RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, messageRequest);
        }

    }

    /// <summary>
    /// True only for a non-null item with a non-empty ObjectType that ToEntityFqdn maps to one of
    /// the four listed kinds. Every other value falls through the switch and leaves the result
    /// false.
    /// </summary>
    private bool IsValidRelatedToEntitySearch(SearchRelatedObject mainEntity)
    {
        bool isValid = false;
        if (mainEntity != null && string.IsNullOrEmpty(mainEntity.ObjectType) == false)
        {
            var entityFqdn = mainEntity.ObjectType.ToEntityFqdn();
            switch(entityFqdn)
            {
                case EntityFqdn.Organization:
                case EntityFqdn.Dorneno_Kcs_Organizations_Specification_Dtos_OrganizationLocation:
                case EntityFqdn.Dorneno_Kcs_Publiekportaal_Dtos_Persons_Citizen:
                case EntityFqdn.Person:
                    isValid = true;
                    break;
            }
        }
        return isValid;
    }

    /// <summary>
    /// Has an empty body, so a client call does nothing here beyond the hub invocation itself.
    /// </summary>
    public void Ping()
    { }
}
