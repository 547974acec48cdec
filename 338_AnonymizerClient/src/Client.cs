using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Anonymizer.Client
{
    #pragma warning disable // Disable all warnings

    /// <summary>
    /// The client of the anonymizer service (routes under <c>api/tenants/{tenantId}</c>); each call sends the tenant's
    /// token as bearer token and the installation name as query value where the call names it.
    /// </summary>
    public partial class _Client
    {
        private readonly string _baseUrl;
        private readonly HttpClient _httpClient;
        private readonly Lazy<JsonSerializerSettings> _settings = new Lazy<JsonSerializerSettings>(() => new JsonSerializerSettings());

        public _Client(string baseUrl) : this(baseUrl, new HttpClient())
        {
        }

        public _Client(string baseUrl, HttpClient httpClient)
        {
            _baseUrl = baseUrl;
            _httpClient = httpClient;
        }

        public JsonSerializerSettings JsonSerializerSettings { get { return _settings.Value; } }

        public bool ReadResponseAsString { get; set; }

        public Task<ICollection<Transaction>> GetAllTransactionsAsync(string token, Guid tenantId, string tenantInstallationName, CancellationToken cancellationToken = default(CancellationToken))
            => SendAsync<ICollection<Transaction>>(HttpMethod.Get, $"api/tenants/{tenantId}/transactions", token, tenantInstallationName, null, cancellationToken);

        public Task<Transaction> StartTransactionAsync(string token, Guid tenantId, string tenantInstallationName, CancellationToken cancellationToken = default(CancellationToken))
            => SendAsync<Transaction>(HttpMethod.Post, $"api/tenants/{tenantId}/transactions", token, tenantInstallationName, null, cancellationToken);

        public Task<Transaction> CommitTransactionAsync(string token, Guid tenantId, Transaction body, CancellationToken cancellationToken = default(CancellationToken))
            => SendAsync<Transaction>(HttpMethod.Put, $"api/tenants/{tenantId}/transactions/{body.Id}/commit", token, null, Json(body), cancellationToken);

        public Task<Transaction> GetTransactionByIdAsync(string token, Guid tenantId, Guid transactionId, CancellationToken cancellationToken = default(CancellationToken))
            => SendAsync<Transaction>(HttpMethod.Get, $"api/tenants/{tenantId}/transactions/{transactionId}", token, null, null, cancellationToken);

        public Task<ICollection<Document>> AddDocumentsAsync(string token, Guid tenantId, Guid transactionId, IEnumerable<Document> body, CancellationToken cancellationToken = default(CancellationToken))
            => SendAsync<ICollection<Document>>(HttpMethod.Post, $"api/tenants/{tenantId}/transactions/{transactionId}/documents", token, null, Json(body), cancellationToken);

        public Task<Document> GetDocumentByIdAsync(string token, Guid tenantId, Guid transactionId, Guid documentId, CancellationToken cancellationToken = default(CancellationToken))
            => SendAsync<Document>(HttpMethod.Get, $"api/tenants/{tenantId}/transactions/{transactionId}/documents/{documentId}", token, null, null, cancellationToken);

        public Task<Document> UploadOriginalFileAsync(string token, Guid tenantId, Guid transactionId, Guid documentId, FileParameter file, CancellationToken cancellationToken = default(CancellationToken))
            => SendAsync<Document>(HttpMethod.Post, $"api/tenants/{tenantId}/transactions/{transactionId}/documents/{documentId}/original", token, null, File(file), cancellationToken);

        public Task<BlobBlock> UploadOriginalFileBlockAsync(string token, Guid tenantId, Guid transactionId, Guid documentId, BlobBlock body, CancellationToken cancellationToken = default(CancellationToken))
            => SendAsync<BlobBlock>(HttpMethod.Post, $"api/tenants/{tenantId}/transactions/{transactionId}/documents/{documentId}/original/blocks", token, null, Json(body), cancellationToken);

        public Task<FileResponse> DownloadDefaultFileAsync(string token, Guid tenantId, Guid transactionId, Guid documentId, CancellationToken cancellationToken = default(CancellationToken))
            => SendAsync<FileResponse>(HttpMethod.Get, $"api/tenants/{tenantId}/transactions/{transactionId}/documents/{documentId}/file", token, null, null, cancellationToken);

        public Task<FileResponse> DownloadFileAsync(string token, Guid tenantId, Guid transactionId, Guid documentId, string blob, CancellationToken cancellationToken = default(CancellationToken))
            => SendAsync<FileResponse>(HttpMethod.Get, $"api/tenants/{tenantId}/transactions/{transactionId}/documents/{documentId}/blobs/{Uri.EscapeDataString(blob)}/file", token, null, null, cancellationToken);

        public Task<ICollection<Blob>> GetAllDocumentBlobsAsync(string token, Guid tenantId, Guid transactionId, Guid documentId, CancellationToken cancellationToken = default(CancellationToken))
            => SendAsync<ICollection<Blob>>(HttpMethod.Get, $"api/tenants/{tenantId}/transactions/{transactionId}/documents/{documentId}/blobs", token, null, null, cancellationToken);

        public Task<Tenant> GetTenantInformationAsync(string token, Guid tenantId, string tenantInstallationName, CancellationToken cancellationToken = default(CancellationToken))
            => SendAsync<Tenant>(HttpMethod.Get, $"api/tenants/{tenantId}", token, tenantInstallationName, null, cancellationToken);

        private HttpContent Json(object body)
        {
            return new StringContent(JsonConvert.SerializeObject(body, JsonSerializerSettings), Encoding.UTF8, "application/json");
        }

        private static HttpContent File(FileParameter file)
        {
            var content = new MultipartFormDataContent();
            var data = new StreamContent(file.Data);
            data.Headers.ContentType = MediaTypeHeaderValue.Parse(string.IsNullOrEmpty(file.ContentType) ? "application/octet-stream" : file.ContentType);
            content.Add(data, "file", file.FileName ?? "file");
            return content;
        }

        private async Task<T> SendAsync<T>(HttpMethod method, string path, string token, string tenantInstallationName, HttpContent content, CancellationToken cancellationToken)
        {
            string url = _baseUrl.TrimEnd('/') + "/" + path;
            if (tenantInstallationName != null)
                url += (url.Contains("?") ? "&" : "?") + "tenantInstallationName=" + Uri.EscapeDataString(tenantInstallationName);
            var request = new HttpRequestMessage(method, url) { Content = content };
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            request.Headers.Accept.Add(MediaTypeWithQualityHeaderValue.Parse(typeof(T) == typeof(FileResponse) ? "application/octet-stream" : "application/json"));

            var response = await _httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
            var headers = response.Headers.Concat(response.Content.Headers).ToDictionary(h => h.Key, h => h.Value);
            int status = (int)response.StatusCode;
            if (!response.IsSuccessStatusCode)
            {
                string text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                response.Dispose();
                throw new ApiException("The HTTP status code of the response was not expected (" + status + ").", status, text, headers, null);
            }
            if (typeof(T) == typeof(FileResponse))
                return (T)(object)new FileResponse(status, headers, await response.Content.ReadAsStreamAsync().ConfigureAwait(false), null, response);
            using (response)
            {
                try
                {
                    // A response is read into the declared types: the type names that the requests
                    // carry are not taken from it.
                    var serializer = JsonSerializer.Create(JsonSerializerSettings);
                    serializer.TypeNameHandling = TypeNameHandling.None;
                    if (ReadResponseAsString)
                        return (T)serializer.Deserialize(new StringReader(await response.Content.ReadAsStringAsync().ConfigureAwait(false)), typeof(T));
                    using (var reader = new JsonTextReader(new StreamReader(await response.Content.ReadAsStreamAsync().ConfigureAwait(false))))
                        return serializer.Deserialize<T>(reader);
                }
                catch (JsonException exception)
                {
                    throw new ApiException("Could not deserialize the response body.", status, null, headers, exception);
                }
            }
        }
    }

    public partial class ApiException : Exception
    {
        public int StatusCode { get; private set; }

        public string Response { get; private set; }

        public IReadOnlyDictionary<string, IEnumerable<string>> Headers { get; private set; }

        public ApiException(string message, int statusCode, string response, IReadOnlyDictionary<string, IEnumerable<string>> headers, Exception innerException)
            : base(message + "\n\nStatus: " + statusCode + "\nResponse: \n" + ((response == null) ? "(null)" : response.Substring(0, response.Length >= 512 ? 512 : response.Length)), innerException)
        {
            StatusCode = statusCode;
            Response = response;
            Headers = headers;
        }
    }

    public partial class FileParameter
    {
        public FileParameter(Stream data, string fileName = null, string contentType = null)
        {
            Data = data;
            FileName = fileName;
            ContentType = contentType;
        }

        public Stream Data { get; private set; }

        public string FileName { get; private set; }

        public string ContentType { get; private set; }
    }


    [ExcludeFromCodeCoverage]
    public class FileResponse : IDisposable
    {
        /// <summary>
        /// Both handles are optional; null means the caller still owns them.
        /// </summary>
        private IDisposable _client;
        private IDisposable _response;

        public int StatusCode { get; private set; }

        public IReadOnlyDictionary<string, IEnumerable<string>> Headers { get; private set; }

        public Stream Stream { get; private set; }

        public bool IsPartial
        {
            get { return StatusCode == (int)HttpStatusCode.PartialContent; }
        }

        public FileResponse(int statusCode, IReadOnlyDictionary<string, IEnumerable<string>> headers, Stream stream, IDisposable client, IDisposable response)
        {
            StatusCode = statusCode;
            Headers = headers;
            Stream = stream;
            _client = client;
            _response = response;
        }

        public void Dispose()
        {
            // The stream is released before the response and client it was read from.
            Stream.Dispose();
            if (_response != null)
                _response.Dispose();
            if (_client != null)
                _client.Dispose();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Transaction
    {
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid Id { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("committed", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? Committed { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("timeZoneOffsetMinutes", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int TimeZoneOffsetMinutes { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Document
    {
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid Id { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("blobId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid BlobId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("originalFileName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string OriginalFileName { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("originalContentType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string OriginalContentType { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("uploaded", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? Uploaded { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class BlobBlock
    {
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid Id { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("fileName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string FileName { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("contentType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ContentType { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("size", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int Size { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("offset", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int Offset { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("base64Content", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Base64Content { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("lastUpdated", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? LastUpdated { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Blob
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Tenant
    {
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid Id { get; set; }

        /// <summary>The tenant's queue, where the service posts a message for each document it has anonymized.</summary>
        [Newtonsoft.Json.JsonPropertyAttribute("queueId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid QueueId { get; set; }
    }
}
