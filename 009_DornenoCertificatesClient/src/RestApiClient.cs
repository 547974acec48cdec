/*
 * Base class for clients of a JSON REST API. Its Get, Put, Post and Delete helpers all pass
 * through one chain of SendAsync overloads. A relative path is resolved against BaseAddress, a
 * request is built with one Accept value and optional content, and the supplied HttpClient sends
 * it. Typed helpers then require 200 OK and deserialize the body, while the other helpers hand
 * back the raw response. The same serializer settings write request bodies here and read response
 * bodies in the response extensions.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Dorneno.Certificates.Client
{
    public abstract class RestApiClient
    {
        /// <summary>
        /// Shared by all instances and by the response extensions. Null members and members equal
        /// to their type's default, such as 0 or false, are left out when serializing. Enums travel
        /// as camel-case strings, so HttpStatusCode.NotFound would be written as "notFound".
        /// Property names are camel-cased, so NextLink maps to "nextLink", while dictionary keys
        /// keep their case.
        /// </summary>
        public static readonly JsonSerializerSettings SerializerSettings = new JsonSerializerSettings()
        {
            NullValueHandling = NullValueHandling.Ignore,
            DefaultValueHandling = DefaultValueHandling.Ignore,
            Converters =
            {
                new Newtonsoft.Json.Converters.StringEnumConverter
                {
                    CamelCaseText = true,
                },
            },
            ContractResolver = new DefaultContractResolver
            {
                NamingStrategy = new CamelCaseNamingStrategy()
                {
                    ProcessDictionaryKeys = false,
                }
            },
        };

        /// <summary>
        /// The Accept value used when a caller gives none, and also the media type of JSON request
        /// bodies.
        /// </summary>
        private const string DefaultAcceptHeader = "application/json";

        /// <summary>
        /// Neither argument is checked here; a null HttpClient fails only when a request is sent.
        /// </summary>
        protected RestApiClient(Uri baseAddress, HttpClient httpClient)
        {
            HttpClient = httpClient;
            BaseAddress = baseAddress;
        }

        public HttpClient HttpClient { get; }

        public Uri BaseAddress { get; }

        /// <summary>
        /// Typed helpers such as this one always send Accept: application/json and throw
        /// ApiException for any status but 200, including 201 or 204.
        /// </summary>
        public Task<TResponse> GetAsync<TResponse>(string relativeUri, CancellationToken cancellationToken)
        {
            return SendAsync<TResponse>(HttpMethod.Get, relativeUri, null, cancellationToken);
        }

        public Task<HttpResponseMessage> GetAsync(string relativeUri, CancellationToken cancellationToken)
        {
            return SendAsync(HttpMethod.Get, relativeUri, null, DefaultAcceptHeader, cancellationToken);
        }

        public Task<HttpResponseMessage> GetAsync(string relativeUri, string acceptContentType, CancellationToken cancellationToken)
        {
            return SendAsync(HttpMethod.Get, relativeUri, null, acceptContentType, cancellationToken);
        }

        public Task<TResponse> PutAsync<TRequest, TResponse>(string relativeUri, TRequest body, CancellationToken cancellationToken)
        {
            return SendAsync<TResponse>(HttpMethod.Put, relativeUri, Json(body), cancellationToken);
        }

        public Task<HttpResponseMessage> PutAsync<TRequest>(string relativeUri, TRequest body, CancellationToken cancellationToken)
        {
            return SendAsync(HttpMethod.Put, relativeUri, Json(body), DefaultAcceptHeader, cancellationToken);
        }

        public Task<HttpResponseMessage> PutAsync<TRequest>(string relativeUri, TRequest body, string acceptContentType, CancellationToken cancellationToken)
        {
            return SendAsync(HttpMethod.Put, relativeUri, Json(body), acceptContentType, cancellationToken);
        }

        public Task<TResponse> PostAsync<TResponse>(string relativeUri, HttpContent content, CancellationToken cancellationToken)
        {
            return this.SendAsync<TResponse>(HttpMethod.Post, relativeUri, content, cancellationToken);
        }

        public Task<HttpResponseMessage> PostAsync(string relativeUri, HttpContent content, CancellationToken cancellationToken)
        {
            return this.SendAsync(HttpMethod.Post, relativeUri, content, DefaultAcceptHeader, cancellationToken);
        }

        public Task<HttpResponseMessage> PostAsync(string relativeUri, HttpContent content, string acceptContentType, CancellationToken cancellationToken)
        {
            return this.SendAsync(HttpMethod.Post, relativeUri, content, acceptContentType, cancellationToken);
        }

        public Task<TResponse> PostAsync<TRequest, TResponse>(string relativeUri, TRequest body, CancellationToken cancellationToken)
        {
            return SendAsync<TResponse>(HttpMethod.Post, relativeUri, Json(body), cancellationToken);
        }

        public Task<HttpResponseMessage> PostAsync<TRequest>(string relativeUri, TRequest body, CancellationToken cancellationToken)
        {
            return SendAsync(HttpMethod.Post, relativeUri, Json(body), DefaultAcceptHeader, cancellationToken);
        }

        public Task<HttpResponseMessage> PostAsync<TRequest>(string relativeUri, TRequest body, string acceptContentType, CancellationToken cancellationToken)
        {
            return SendAsync(HttpMethod.Post, relativeUri, Json(body), acceptContentType, cancellationToken);
        }

        public Task<TResponse> DeleteAsync<TResponse>(string relativeUri, CancellationToken cancellationToken)
        {
            return SendAsync<TResponse>(HttpMethod.Delete, relativeUri, null, cancellationToken);
        }

        public Task<HttpResponseMessage> DeleteAsync(string relativeUri, CancellationToken cancellationToken)
        {
            return SendAsync(HttpMethod.Delete, relativeUri, null, DefaultAcceptHeader, cancellationToken);
        }

        public Task<HttpResponseMessage> DeleteAsync(string relativeUri, string acceptContentType, CancellationToken cancellationToken)
        {
            return SendAsync(HttpMethod.Delete, relativeUri, null, acceptContentType, cancellationToken);
        }

        /// <summary>
        /// Status 200 is the only accepted code, and a 404 throws too, because NotFoundBehavior
        /// keeps its Throw default.
        /// </summary>
        public async Task<TResponse> SendAsync<TResponse>(HttpMethod method, string relativeUri, HttpContent content, CancellationToken cancellationToken)
        {
            var response = await SendAsync(method, relativeUri, content, DefaultAcceptHeader, cancellationToken).ConfigureAwait(false);
            return await response.ExpectAsync<TResponse>(HttpStatusCode.OK).ConfigureAwait(false);
        }

        public virtual async Task<HttpResponseMessage> SendAsync(HttpMethod method, string relativeUri, HttpContent content, string acceptContentType, CancellationToken cancellationToken)
        {
            // Standard URI resolution applies here. With a base path of /api/, the path
            // certificates becomes /api/certificates, but with a base path of /api it becomes
            // /certificates. A relativeUri starting with / drops the base path, and an absolute
            // one replaces the base entirely.
            var requestUri = new Uri(BaseAddress, relativeUri);
            return await SendAsync(method, requestUri, content, acceptContentType, cancellationToken).ConfigureAwait(false);
        }

        public virtual async Task<HttpResponseMessage> SendAsync(HttpMethod method, Uri requestUri, HttpContent content, string acceptContentType, CancellationToken cancellationToken)
        {
            var request = new HttpRequestMessage(method, requestUri);
            // Clearing first leaves exactly one Accept value; ParseAdd throws FormatException if
            // the value is not a valid media type.
            request.Headers.Accept.Clear();
            request.Headers.Accept.ParseAdd(acceptContentType);
            // Content may be null, as it is for the Get and Delete helpers.
            request.Content = content;
            return await SendAsync(request, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Every overload ends here, so overriding this method intercepts all traffic of the
        /// client, including the page requests of ContinueAsync.
        /// </summary>
        public virtual async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            return await HttpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
        }

        protected virtual StringContent Json<T>(T value)
        {
            // Produces UTF-8 text with content type application/json, serialized with the shared
            // settings above.
            return new StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(value, typeof(T), SerializerSettings), Encoding.UTF8, DefaultAcceptHeader);
        }
    }
}
