using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Prefill.Messages;
using Dorneno.Kcs.Products.Messages;
using Microsoft.AspNet.SignalR;

/// <summary>
/// The products and prefill hub: sends the browser's product searches and detail requests to the
/// Products Coordinator and its prefill starts to the Prefill Coordinator; HubHandler sends the
/// answers back to the request's group. A connection joins its SessionId group when it connects.
/// </summary>
public class KcsHub : Hub
{
    public void Search(string query, string sourceLocation, string messageId)
    {
        using (var request = new FullTextSearchProductRequest())
        {
            request.Query = query;
            request.SourceLocation = sourceLocation;
            request.SessionId = Context.QueryString["SessionId"];
            request.UICulture = Context.QueryString["UICulture"];
            RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, request);
        }
    }

    public void AdvancedSearch(SearchDto searchDto, string sourceLocation, string messageId)
    {
        using (var request = new SearchProductRequest(searchDto))
        {
            request.SourceLocation = sourceLocation;
            request.SessionId = Context.QueryString["SessionId"];
            request.UICulture = Context.QueryString["UICulture"];
            RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, request);
        }
    }

    public void FetchDetail(Dorneno.Kcs.Products.Dtos.ProductDto partialDto)
    {
        using (var request = new FetchProductDetailRequest())
        {
            request.PartialDto = partialDto;
            request.Handler = partialDto.ObjectSource;
            request.SessionId = Context.QueryString["SessionId"];
            request.UICulture = Context.QueryString["UICulture"];
            RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
        }
    }

    public void StartPrefill(string uriText, string fqdnType, string messageId)
    {
        using (var request = new StartPrefillSagaRequest(uriText, fqdnType))
        {
            request.SessionId = Context.QueryString["SessionId"];
            request.UICulture = Context.QueryString["UICulture"];
            RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, request);
        }
    }

    public override Task OnConnected()
    {
        HubHelper.AddConnection<KcsHub>(Context.ConnectionId, Context.QueryString["SessionId"]);
        return base.OnConnected();
    }

    public override Task OnReconnected()
    {
        HubHelper.AddConnection<KcsHub>(Context.ConnectionId, Context.QueryString["SessionId"]);
        return base.OnReconnected();
    }

    public override Task OnDisconnected(bool stopCalled)
    {
        HubHelper.RemoveConnection<KcsHub>(Context.ConnectionId, Context.QueryString["SessionId"]);
        HubHelper.RemoveConnectionToDictionary<KcsHub>();
        return base.OnDisconnected(stopCalled);
    }
}
