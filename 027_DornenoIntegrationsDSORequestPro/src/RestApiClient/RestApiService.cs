/*
 * Performs the raw HTTP calls for the REST API using Basic authentication built from the
 * configured system id and password. Each request takes a fresh HttpClient from the factory, sets
 * the header and disposes the client when done. GET returns body text, while POST and PUT send the
 * given string as UTF-8 JSON and deserialize the reply; a non-success status yields an empty
 * string or null, while network errors and cancellation reach the caller as exceptions.
 * CheckEndpointHealth alone catches everything and reports a bool after logging what the status
 * suggests.
 */
using Dorneno.Diagnostics;
using Dorneno.Integrations.DSO.Configurations;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Net.Security;
using System.Threading;
using System.Threading.Tasks;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;

namespace Dorneno.Integrations.DSO.RequestProcessor.RestApiClient
{
    public class RestApiService : IRestApiService
    {
        private readonly ILog<RestApiService> _logger;

        private IDSOConfigurationSettings _configurationSettings;

        private IHttpClientFactory _httpClientFactory;

        private JsonSerializerSettings _jsonSettings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };

        public RestApiService(ILog<RestApiService> logger, IHttpClientFactory httpClientFactory, IDSOConfigurationSettings configurationSettings)
        {
            _logger = logger;
            _httpClientFactory = httpClientFactory;
            _configurationSettings = configurationSettings;
        }

        /// <summary>
        /// The header value is Base64 of the ASCII bytes of SystemId:SystemPassword; ASCII encoding
        /// replaces characters outside its range with question marks before encoding.
        /// </summary>
        private HttpClient CreateRestApiClient()
        {
            HttpClient _client = _httpClientFactory.CreateClient();
            string authorizationValue = System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes($"{_configurationSettings.SystemId}:{_configurationSettings.SystemPassword}"));
            _client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Basic", authorizationValue);
            return _client;
        }

        /// <summary>
        /// Requests the version endpoint and returns true only for 200 OK; 401 and 404 get their
        /// own log messages, other codes a generic one, and any exception, cancellation included,
        /// is logged as unreachable and gives false.
        /// </summary>
        public async Task<bool> CheckEndpointHealth(CancellationToken stoppingToken)
        {
            bool retValue = false;
            try
            {
                var requestUri = new Uri(_configurationSettings.ApiBaseUrl + "/api/v1/version");
                
                using (var _client = CreateRestApiClient())
                {
                    var result = await _client.GetAsync(requestUri, stoppingToken);
                    switch (result.StatusCode)
                    {
                        case HttpStatusCode.Unauthorized:
                            _logger.Error($"{result.StatusCode}. Invalid SystemId/SystemPassword is configured for JOIN RESTApi.");
                            break;
                        case HttpStatusCode.NotFound:
                            _logger.Error($"{result.StatusCode}. Invalid Url is configured for JOIN RESTApi.");
                            break;
                        case HttpStatusCode.OK:
                            retValue = true;
                            break;
                        default:
                            _logger.Error($"{result.StatusCode}. JOIN RESTApi configuration has some invalid values.");
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error($"Endpoint:'{_configurationSettings.ApiBaseUrl}' is not reachable. Exception:{ex}");
            }

            _logger.Debug($"RestApi configurations are valid:'{retValue}'");

            return retValue;
        }

        /// <summary>
        /// Returns the body of a success response, or an empty string for any other status; the
        /// body of a failed response is dropped.
        /// </summary>
        public async Task<string> GetAsync(string requestUrl, CancellationToken stoppingToken)
        {
            string retValue = string.Empty;

            using (var _client = CreateRestApiClient())
            {
                var result = await _client.GetAsync(requestUrl, stoppingToken);
                if (result?.IsSuccessStatusCode == true)
                {
                    retValue = result.Content.ReadAsStringAsync().Result;
                }
            }

            return retValue;
        }

        /// <summary>
        /// Deserializes a success reply into T with nulls ignored and returns null otherwise; the
        /// class constraint lets null be the failure value. An empty success body deserializes to
        /// null too.
        /// </summary>
        public async Task<T> PostAsync<T>(string requestUrl, string entityData, CancellationToken stoppingToken) where T : class
        {
            T retValue = null;

            using (var _client = CreateRestApiClient())
            {
                HttpContent content = new StringContent(entityData, System.Text.Encoding.UTF8, "application/json");
                
                var result = await _client.PostAsync(requestUrl, content, stoppingToken);
                if (result?.IsSuccessStatusCode == true)
                {
                    var responseString = result.Content.ReadAsStringAsync().Result;
                    retValue = JsonConvert.DeserializeObject<T>(responseString, _jsonSettings);
                }
            }

            return retValue;
        }

        public Task<string> DeleteAsync(string requestUrl, string entityData, CancellationToken stoppingToken)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Follows the same flow as PostAsync, but with PUT and with the result fixed to
        /// RestApiItem.
        /// </summary>
        public async Task<RestApiItem> PutAsync(string requestUrl, string entityData, CancellationToken stoppingToken)
        {
            RestApiItem retValue = null;

            using (var _client = CreateRestApiClient())
            {
                HttpContent content = new StringContent(entityData, System.Text.Encoding.UTF8, "application/json");

                var result = await _client.PutAsync(requestUrl, content, stoppingToken);
                if (result?.IsSuccessStatusCode == true)
                {
                    var responseString = result.Content.ReadAsStringAsync().Result;
                    retValue = JsonConvert.DeserializeObject<RestApiItem>(responseString, _jsonSettings);
                }
            }

            return retValue;
        }
    }
}
