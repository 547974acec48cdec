// The DSO request puller, which the DSO service (028) and its request processor (027) use and the
// first commit holds nowhere: its contracts, written from their callers. The implementations that
// the service registers (RequestPuller, RequestPullerService, DSOApiService) are not written yet.
using System.Collections.Generic;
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
    }
}
