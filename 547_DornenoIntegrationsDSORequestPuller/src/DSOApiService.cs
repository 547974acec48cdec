using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Dorneno.Diagnostics;
using Dorneno.Integrations.DSO.Configurations;
using Dorneno.Integrations.DSO.Messages;
using Newtonsoft.Json;

namespace Dorneno.Integrations.DSO.RequestPuller.Services
{
    /// <summary>
    /// The portal's request API under DSOApiUrl: <c>requests</c> lists the waiting requests,
    /// <c>organizations/{org}/requests/{id}</c> gives a request's package (GET) and removes it (DELETE).
    /// The tenant is sent in the <c>X-Tenant</c> header.
    /// </summary>
    public class DSOApiService : IDSOApiService
    {
        private readonly ILog<DSOApiService> _logger;
        private readonly IHttpService _httpService;
        private readonly IDSOConfigurationSettings _configurationSettings;

        public DSOApiService(ILog<DSOApiService> logger, IHttpService httpService, IDSOConfigurationSettings configurationSettings)
        {
            _logger = logger;
            _httpService = httpService;
            _configurationSettings = configurationSettings;
        }

        public async Task<bool> CheckEndpointHealth(CancellationToken stoppingToken)
        {
            try
            {
                using (var response = await Send(HttpMethod.Get, "requests", stoppingToken).ConfigureAwait(false))
                {
                    return response.IsSuccessStatusCode;
                }
            }
            catch (Exception ex)
            {
                _logger.Error($"DSO api is not reachable. Exception:{ex}");
                return false;
            }
        }

        public async Task<IList<DSORequest>> GetRequests(CancellationToken stoppingToken)
        {
            using (var response = await Send(HttpMethod.Get, "requests", stoppingToken).ConfigureAwait(false))
            {
                if (!response.IsSuccessStatusCode)
                {
                    _logger.Error($"Failed to get requests. Status:'{response.StatusCode}'");
                    return null;
                }
                return JsonConvert.DeserializeObject<List<DSORequest>>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
            }
        }

        public async Task<byte[]> GetRequestPackage(string organizationId, string requestId, CancellationToken stoppingToken)
        {
            using (var response = await Send(HttpMethod.Get, RequestUrl(organizationId, requestId), stoppingToken).ConfigureAwait(false))
            {
                if (!response.IsSuccessStatusCode)
                {
                    _logger.Error($"Failed to get Request[Id:'{requestId}']. Status:'{response.StatusCode}'");
                    return null;
                }
                return await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
            }
        }

        public async Task<bool> DeleteRequest(string organizationId, string requestId, CancellationToken stoppingToken)
        {
            using (var response = await Send(HttpMethod.Delete, RequestUrl(organizationId, requestId), stoppingToken).ConfigureAwait(false))
            {
                if (!response.IsSuccessStatusCode)
                {
                    _logger.Error($"Failed to delete Request[Id:'{requestId}']. Status:'{response.StatusCode}'");
                }
                return response.IsSuccessStatusCode;
            }
        }

        private static string RequestUrl(string organizationId, string requestId)
        {
            return $"organizations/{Uri.EscapeDataString(organizationId ?? string.Empty)}/requests/{Uri.EscapeDataString(requestId ?? string.Empty)}";
        }

        private Task<HttpResponseMessage> Send(HttpMethod method, string path, CancellationToken stoppingToken)
        {
            var request = new HttpRequestMessage(method, new Uri(new Uri(_configurationSettings.DSOApiUrl), path));
            if (!string.IsNullOrEmpty(_configurationSettings.TenantName))
            {
                request.Headers.Add("X-Tenant", _configurationSettings.TenantName);
            }
            return _httpService.GetClient().SendAsync(request, stoppingToken);
        }
    }
}
