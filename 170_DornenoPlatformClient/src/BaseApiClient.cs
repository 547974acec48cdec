/*
 * Gives derived API clients a shared way to call a platform REST API with a bearer token. Each
 * protected verb method asks the authentication service for a token and joins the API root
 * (platform base URL plus the subclass's ApiBasePath, built on first use) with the endpoint path.
 * It then passes method, URL, token and an optional body to SendWithTokenAsync, which builds a new
 * request message and sends it through one HttpClient taken from the factory on first use. A
 * success status returns the body as a string or as bytes. Any other status is written to Trace
 * and yields null, and JSON bodies come from PreapreJsonStringContent, which can write enums as
 * names.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Dorneno.Platform.Identity;
using IdentityModel.Client;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Dorneno.Platform.Client
{
    /// <summary>
    /// Derived classes provide ApiBasePath and call the protected verb methods; all argument checks
    /// happen once in the constructor, so the lazy members use the stored values without checking
    /// them again.
    /// </summary>
    public abstract class BaseApiClient
    {
        private readonly IPlatformAuthentication platformAuthentication;
        private HttpClient httpApiClient;
        /// <summary>
        /// Cache for ApiUrl; it stays null until first read.
        /// </summary>
        private string apiUrl;
        private readonly IHttpClientFactory httpClientFactory;

        /// <summary>
        /// Read only on the first ApiUrl access and then cached, so an override should return a
        /// constant path with no leading or trailing slash.
        /// </summary>
        protected abstract string ApiBasePath { get; }

        protected readonly string PlatformBaseUrl;

        public BaseApiClient(string platformBaseUrl, IPlatformAuthentication platformAuthentication, IHttpClientFactory clientFactory)
        {
            // An empty string also throws ArgumentNullException here, while a whitespace-only URL
            // passes.
            if (String.IsNullOrEmpty(platformBaseUrl))
                throw new ArgumentNullException(nameof(platformBaseUrl));

            if (platformAuthentication == null)
                throw new ArgumentNullException(nameof(platformAuthentication));

            if (clientFactory == null)
                throw new ArgumentNullException(nameof(clientFactory));

            this.PlatformBaseUrl = platformBaseUrl;
            this.platformAuthentication = platformAuthentication;
            this.httpClientFactory = clientFactory;
        }

        /// <summary>
        /// Created lazily from the factory and then reused for every request of this instance; the
        /// bearer header is set on each request message.
        /// </summary>
        private HttpClient HttpApiClient
        {
            get
            {
                if (this.httpApiClient == null)
                {
                    this.httpApiClient = this.httpClientFactory.CreateClient();
                }

                return this.httpApiClient;
            }
        }

        private string ApiUrl
        {
            get
            {
                // Joins base URL and API path on first use and keeps the result; for example, base
                // "B" and ApiBasePath "external/webhook/api/v1" give "B/external/webhook/api/v1".
                if (String.IsNullOrEmpty(apiUrl))
                {
                    apiUrl = PrepareUrlString(PlatformBaseUrl, ApiBasePath);
                }

                return apiUrl;
            }
        }

        /// <summary>
        /// Returns the body of a 2xx response as a string and null for any other status; exceptions
        /// from the token call or the transport are not caught and reach the caller.
        /// </summary>
        protected async Task<string> GetAsync(string endpointPath)
        {
            // A token is requested on every call, so each request carries whatever the
            // authentication service returns at that moment.
            var accessToken = await this.platformAuthentication.GetAuthenticationToken();

            var requestUrl = this.PrepareUrlString(this.ApiUrl, endpointPath);

            var response = await this.SendWithTokenAsync(HttpMethod.Get, requestUrl, accessToken);

            if (response.IsSuccessStatusCode)
            {
                var responseData = await response.Content.ReadAsStringAsync();
                return responseData;
            }

            // Only the reason phrase reaches Trace; the status code and error body are dropped, so
            // callers see null and cannot tell failures apart.
            Trace.WriteLine($"Error calling endpoint: {requestUrl}, Error: {response.ReasonPhrase}");
            return default(string);
        }

        /// <summary>
        /// Same flow as GetAsync, but the body is read as raw bytes for binary downloads, with null
        /// on failure.
        /// </summary>
        protected async Task<byte[]> GetFileAsync(string endpointPath)
        {
            var accessToken = await this.platformAuthentication.GetAuthenticationToken();

            var requestUrl = this.PrepareUrlString(this.ApiUrl, endpointPath);

            var response = await this.SendWithTokenAsync(HttpMethod.Get, requestUrl, accessToken);

            if (response.IsSuccessStatusCode)
            {
                var responseData = await response.Content.ReadAsByteArrayAsync();
                return responseData;
            }

            Trace.WriteLine($"Error calling endpoint: {requestUrl}, Error: {response.ReasonPhrase}");
            return default(byte[]);
        }

        /// <summary>
        /// With useStringEnumConverter set, enum values are written as member names, so
        /// AuthorizationType.BasicAuth becomes "BasicAuth" instead of 3.
        /// </summary>
        protected async Task<string> PostAsync<T>(string endpointPath, T data, bool useStringEnumConverter = false)
        {
            var accessToken = await this.platformAuthentication.GetAuthenticationToken();

            var requestUrl = this.PrepareUrlString(this.ApiUrl, endpointPath);

            var response = await this.SendWithTokenAsync(HttpMethod.Post, requestUrl, accessToken, PreapreJsonStringContent(data, useStringEnumConverter));

            if (response.IsSuccessStatusCode)
            {
                var responseData = await response.Content.ReadAsStringAsync();
                return responseData;
            }

            Trace.WriteLine($"Error calling endpoint: {requestUrl}, Error: {response.ReasonPhrase}");
            return default(string);
        }

        /// <summary>
        /// Reads the whole file into memory synchronously before anything is sent, so a missing
        /// file throws here, before a token is requested.
        /// </summary>
        protected async Task<string> PostFileAsync(string endpointPath, string fileName, string filePath)
        {
            byte[] fileData = File.ReadAllBytes(filePath);
            var responseData = await this.PostFileAsync(endpointPath, fileName, fileData);
            return responseData;
        }

        protected async Task<string> PostFileAsync(string endpointPath, string fileName, byte[] fileBytes)
        {
            var accessToken = await this.platformAuthentication.GetAuthenticationToken();

            var requestUrl = this.PrepareUrlString(this.ApiUrl, endpointPath);

            var bytes = new ByteArrayContent(fileBytes);
            // The body is a single part named "file" that carries the bytes under the given file
            // name; no content type is set on that part.
            var multiContent = new MultipartFormDataContent();
            multiContent.Add(bytes, "file", fileName);

            var response = await this.SendWithTokenAsync(HttpMethod.Post, requestUrl, accessToken, multiContent);

            if (response.IsSuccessStatusCode)
            {
                var responseData = await response.Content.ReadAsStringAsync();
                return responseData;
            }

            Trace.WriteLine($"Error calling endpoint: {requestUrl}, Error: {response.ReasonPhrase}");
            return default(string);
        }

        /// <summary>
        /// Builds and sends its request the same way as PostAsync&lt;T&gt;, with a JSON body from
        /// PreapreJsonStringContent.
        /// </summary>
        protected async Task<string> PostFileAsync<T>(string endpointPath, T data, bool useStringEnumConverter = false)
        {
            var accessToken = await this.platformAuthentication.GetAuthenticationToken();

            var requestUrl = this.PrepareUrlString(this.ApiUrl, endpointPath);

            var response = await this.SendWithTokenAsync(HttpMethod.Post, requestUrl, accessToken, PreapreJsonStringContent(data, useStringEnumConverter));

            if (response.IsSuccessStatusCode)
            {
                var responseData = await response.Content.ReadAsStringAsync();
                return responseData;
            }

            Trace.WriteLine($"Error calling endpoint: {requestUrl}, Error: {response.ReasonPhrase}");
            return default(string);
        }

        /// <summary>
        /// Same JSON flow as PostAsync&lt;T&gt;, using the PUT method.
        /// </summary>
        protected async Task<string> PutAsync<T>(string endpointPath, T data, bool useStringEnumConverter = false)
        {
            var accessToken = await this.platformAuthentication.GetAuthenticationToken();

            var requestUrl = this.PrepareUrlString(this.ApiUrl, endpointPath);

            var response = await this.SendWithTokenAsync(HttpMethod.Put, requestUrl, accessToken, PreapreJsonStringContent(data, useStringEnumConverter));

            if (response.IsSuccessStatusCode)
            {
                var responseData = await response.Content.ReadAsStringAsync();
                return responseData;
            }

            Trace.WriteLine($"Error calling endpoint: {requestUrl}, Error: {response.ReasonPhrase}");
            return default(string);
        }
        
        /// <summary>
        /// Sends no body; the response body is returned as in GetAsync.
        /// </summary>
        protected async Task<string> DeleteAsync(string endpointPath)
        {
            var accessToken = await this.platformAuthentication.GetAuthenticationToken();

            var requestUrl = this.PrepareUrlString(this.ApiUrl, endpointPath);

            var response = await this.SendWithTokenAsync(HttpMethod.Delete, requestUrl, accessToken);

            if (response.IsSuccessStatusCode)
            {
                var responseData = await response.Content.ReadAsStringAsync();
                return responseData;
            }

            Trace.WriteLine($"Error calling endpoint: {requestUrl}, Error: {response.ReasonPhrase}");
            return default(string);
        }

        /// <summary>
        /// Plain concatenation with one slash and no trimming, so callers must follow the parameter
        /// names: "a/" and "/b" would give "a///b".
        /// </summary>
        protected string PrepareUrlString(string basepathWithoutSlashAtEnd, string relativepathWithOutSlashAtStartAndEnd)
        {
            return $"{basepathWithoutSlashAtEnd}/{relativepathWithOutSlashAtStartAndEnd}";
        }

        private async Task<HttpResponseMessage> SendWithTokenAsync(HttpMethod method, string requestUrl, string accessToken, HttpContent content = null)
        {
            // A new message is needed on each call because an HttpRequestMessage can be sent only
            // once, and putting the header on the message rather than on the shared client keeps
            // the token per request. Content is null for GET and DELETE.
            var request = new HttpRequestMessage(method, requestUrl) { Content = content };
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
            return await this.HttpApiClient.SendAsync(request);
        }

        /// <summary>
        /// Serialization errors are written to Trace and rethrown unchanged with their stack trace;
        /// the content is UTF-8 with media type application/json.
        /// </summary>
        private static StringContent PreapreJsonStringContent<T>(T data, bool useStringEnumConverter)
        {
            try
            {
                var json = useStringEnumConverter
                    ? JsonConvert.SerializeObject(data, new StringEnumConverter())
                    : JsonConvert.SerializeObject(data);

                var request = new StringContent(json, Encoding.UTF8, "application/json");
                return request;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                throw;
            }
        }
    }
}
