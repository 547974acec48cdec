using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Dorneno.Zgw.Base.Services
{
    /// <summary>
    /// Calls the other ZGW components (the catalogue, notifications) as JSON over HTTP with the caller's token as a bearer token;
    /// the response comes back whatever its status, for the client to judge.
    /// </summary>
    public class HttpService : IHttpService
    {
        private static readonly HttpClient s_client = new HttpClient();

        public Task<HttpResponseMessage> GetAsync(string requestUri, string securityToken, CancellationToken cancellationToken)
        {
            return s_client.SendAsync(CreateRequest(HttpMethod.Get, requestUri, securityToken), cancellationToken);
        }

        public Task<HttpResponseMessage> PostAsync(string requestUri, string securityToken, object requestContent, CancellationToken cancellationToken)
        {
            HttpRequestMessage request = CreateRequest(HttpMethod.Post, requestUri, securityToken);
            request.Content = new StringContent(JsonConvert.SerializeObject(requestContent), Encoding.UTF8, "application/json");
            return s_client.SendAsync(request, cancellationToken);
        }

        private static HttpRequestMessage CreateRequest(HttpMethod method, string requestUri, string securityToken)
        {
            HttpRequestMessage request = new HttpRequestMessage(method, new Uri(requestUri));
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            if (!string.IsNullOrEmpty(securityToken))
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", securityToken);
            }
            return request;
        }
    }
}
