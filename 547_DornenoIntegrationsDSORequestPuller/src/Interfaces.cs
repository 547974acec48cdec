// The DSO request puller, which the DSO service (028) and its request processor (027) use and the
// first commit holds nowhere: its contracts, written from their callers, and the implementations
// that the service registers.
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Dorneno.Integrations.DSO.Messages;

namespace Dorneno.Integrations.DSO.RequestPuller
{
    /// <summary>Fetches the open requests from the portal, each saved under its RequestPath.</summary>
    public interface IRequestPuller
    {
        Task<IList<DSORequest>> DoWork(CancellationToken stoppingToken);
    }
}

namespace Dorneno.Integrations.DSO.RequestPuller.Services
{
    /// <summary>The portal's request API.</summary>
    public interface IDSOApiService
    {
        Task<bool> CheckEndpointHealth(CancellationToken stoppingToken);

        /// <summary>Removes a processed request from the portal; true when it is gone.</summary>
        Task<bool> DeleteRequest(string organizationId, string requestId, CancellationToken stoppingToken);

        /// <summary>The requests waiting at the portal (organization and request id).</summary>
        Task<IList<DSORequest>> GetRequests(CancellationToken stoppingToken);

        /// <summary>The request's package: a zip of its verzoek XML and attached documents.</summary>
        Task<byte[]> GetRequestPackage(string organizationId, string requestId, CancellationToken stoppingToken);
    }

    /// <summary>Fetches the waiting requests and stores each under its own folder.</summary>
    public interface IRequestPullerService
    {
        Task<IList<DSORequest>> PullRequests(CancellationToken stoppingToken);
    }

    /// <summary>The portal's HTTP client, with the DSO client certificate when one is configured.</summary>
    public interface IHttpService
    {
        HttpClient GetClient();
    }
}
