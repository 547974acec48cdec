/*
 * Reports whether the service's two external endpoints are usable. It asks the DSO API service
 * first and the REST API service second, and returns true only when both report healthy.
 */
using Dorneno.Diagnostics;
using Dorneno.Integrations.DSO.RequestProcessor.RestApiClient;
using Dorneno.Integrations.DSO.RequestPuller.Services;
using System.Threading;
using System.Threading.Tasks;

namespace Dorneno.Integrations.DSO.Service
{
    public interface IEndpointHealthCheck
    {
        Task<bool> CheckEndpointsHealth(CancellationToken stoppingToken);
    }

    public class EndpointHealthCheck : IEndpointHealthCheck
    {
        private readonly ILog<EndpointHealthCheck> _logger;
        private IDSOApiService _dsoApiSvc;
        private IRestApiService _restApiSvc;

        public EndpointHealthCheck(ILog<EndpointHealthCheck> logger, IDSOApiService dsoApiSvc, IRestApiService restApiSvc)
        {
            _logger = logger;
            _dsoApiSvc = dsoApiSvc;
            _restApiSvc = restApiSvc;
        }

        public async Task<bool> CheckEndpointsHealth(CancellationToken stoppingToken)
        {
            _logger.Debug("Checking endpoints health...");

            bool healthStatus = await _dsoApiSvc.CheckEndpointHealth(stoppingToken);

            // The REST check runs only when the DSO check passed, so a DSO failure returns false
            // without contacting the REST endpoint.
            if(healthStatus)
                healthStatus = await _restApiSvc.CheckEndpointHealth(stoppingToken);

            // Logs only the combined result, so it does not show which endpoint failed.
            _logger.Debug($"Configured endpoints are healthy:'{healthStatus}'");
            return healthStatus;
        }
    }
}
