using System.Threading;
using System.Threading.Tasks;

namespace Dorneno.Integrations.DSO.RequestProcessor.RestApiClient
{
    /// <summary>
    /// Raw HTTP layer under the connector; request URLs are relative to the configured endpoint.
    /// </summary>
    public interface IRestApiService
    {
        /// <summary>
        /// Check Rest API Health Status
        /// </summary>
        /// <param name="stoppingToken"></param>
        /// <returns></returns>
        Task<bool> CheckEndpointHealth(CancellationToken stoppingToken);
        /// <summary>
        /// Perform a HTTP GET request
        /// </summary>
        /// <param name="requestUrl"></param>
        /// <param name="stoppingToken"></param>
        /// <returns></returns>
        Task<string> GetAsync(string requestUrl, CancellationToken stoppingToken);
        /// <summary>
        /// Perform a HTTP Post request
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="requestUrl"></param>
        /// <param name="entityData"></param>
        /// <param name="stoppingToken"></param>
        /// <returns></returns>
        Task<T> PostAsync<T>(string requestUrl, string entityData, CancellationToken stoppingToken) where T : class;
        /// <summary>
        /// Perform a HTTP Put request
        /// </summary>
        /// <param name="requestUrl"></param>
        /// <param name="entityData"></param>
        /// <param name="stoppingToken"></param>
        /// <returns></returns>
        Task<RestApiItem> PutAsync(string requestUrl, string entityData, CancellationToken stoppingToken);
        /// <summary>
        /// Perform a HTTP Delete request
        /// </summary>
        /// <param name="requestUrl"></param>
        /// <param name="entityData"></param>
        /// <param name="stoppingToken"></param>
        /// <returns></returns>
        Task<string> DeleteAsync(string requestUrl, string entityData, CancellationToken stoppingToken);
    }
}
