using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Teams.Client
{
    #pragma warning disable // Disable all warnings

    /// <summary>
    /// The client of the Teams app service (routes under <c>api/tenants/{tenantId}</c>); each call sends the tenant's
    /// token as bearer token and the installation name as query value.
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

        public Task<Transaction> CommitTransactionAsync(string token, Guid tenantId, Transaction body, CancellationToken cancellationToken = default(CancellationToken))
            => SendAsync<Transaction>(HttpMethod.Put, $"api/tenants/{tenantId}/transactions/{body.Id}/commit", token, null, Json(body), cancellationToken);

        public Task<Transaction> GetTransactionByIdAsync(string token, Guid tenantId, Guid transactionId, bool includeAllBlobs, CancellationToken cancellationToken = default(CancellationToken))
            => SendAsync<Transaction>(HttpMethod.Get, $"api/tenants/{tenantId}/transactions/{transactionId}?includeAllBlobs={includeAllBlobs.ToString().ToLowerInvariant()}", token, null, null, cancellationToken);

        public Task<ICollection<Team>> GetAllTeamsAsync(string token, Guid tenantId, string tenantInstallationName, CancellationToken cancellationToken = default(CancellationToken))
            => SendAsync<ICollection<Team>>(HttpMethod.Get, $"api/tenants/{tenantId}/teams", token, tenantInstallationName, null, cancellationToken);

        public Task<Team> GetTeamDetailsByIdAsync(string token, Guid teamId, Guid tenantId, string tenantInstallationName, CancellationToken cancellationToken = default(CancellationToken))
            => SendAsync<Team>(HttpMethod.Get, $"api/tenants/{tenantId}/teams/{teamId}/details", token, tenantInstallationName, null, cancellationToken);

        public Task<Team> GetTeamByIdAsync(string token, Guid teamId, Guid tenantId, string tenantInstallationName, CancellationToken cancellationToken = default(CancellationToken))
            => SendAsync<Team>(HttpMethod.Get, $"api/tenants/{tenantId}/teams/{teamId}", token, tenantInstallationName, null, cancellationToken);

        public Task<FileResponse> DownloadFileAsync(string token, Guid tenantId, Guid transactionId, Guid blobId, CancellationToken cancellationToken = default(CancellationToken))
            => SendAsync<FileResponse>(HttpMethod.Get, $"api/tenants/{tenantId}/transactions/{transactionId}/blobs/{blobId}/file", token, null, null, cancellationToken);

        public Task<Tenant> GetTenantInformationAsync(string token, Guid tenantId, string tenantInstallationName, CancellationToken cancellationToken = default(CancellationToken))
            => SendAsync<Tenant>(HttpMethod.Get, $"api/tenants/{tenantId}", token, tenantInstallationName, null, cancellationToken);

        public Task<bool> AddUpdateBulkExternalCollectionAsync(string token, Guid tenantId, string tenantInstallationName, IEnumerable<ExternalCollection> body, CancellationToken cancellationToken = default(CancellationToken))
            => SendAsync<bool>(HttpMethod.Post, $"api/tenants/{tenantId}/collections/bulk", token, tenantInstallationName, Json(body), cancellationToken);

        public Task<bool> AddUpdateExternalCollectionAsync(string token, Guid tenantId, string tenantInstallationName, ExternalCollection body, CancellationToken cancellationToken = default(CancellationToken))
            => SendAsync<bool>(HttpMethod.Post, $"api/tenants/{tenantId}/collections", token, tenantInstallationName, Json(body), cancellationToken);

        public Task<User> GetUserCollectionAsync(string token, Guid tenantId, string tenantInstallationName, string userId, CancellationToken cancellationToken = default(CancellationToken))
            => SendAsync<User>(HttpMethod.Get, $"api/tenants/{tenantId}/users/{Uri.EscapeDataString(userId)}/collections", token, tenantInstallationName, null, cancellationToken);

        public Task<Team> CreateTeamAsync(string token, Guid tenantId, string tenantInstallationName, TeamCreateRequest body, CancellationToken cancellationToken = default(CancellationToken))
            => SendAsync<Team>(HttpMethod.Post, $"api/tenants/{tenantId}/teams", token, tenantInstallationName, Json(body), cancellationToken);

        public Task<bool> AddTeamChannelsAsync(string token, Guid tenantId, string tenantInstallationName, Guid teamId, IEnumerable<ChannelRequest> body, CancellationToken cancellationToken = default(CancellationToken))
            => SendAsync<bool>(HttpMethod.Post, $"api/tenants/{tenantId}/teams/{teamId}/channels", token, tenantInstallationName, Json(body), cancellationToken);

        public Task<Blob> UploadFileToTeamsAsync(string token, Guid tenantId, string tenantInstallationName, Guid transactionId, string channelId, string externalId, FileParameter file, CancellationToken cancellationToken = default(CancellationToken))
            => SendAsync<Blob>(HttpMethod.Post, $"api/tenants/{tenantId}/transactions/{transactionId}/channels/{Uri.EscapeDataString(channelId)}/files?externalId={Uri.EscapeDataString(externalId ?? "")}", token, tenantInstallationName, File(file), cancellationToken);

        public Task<Blob> UploadFileToTeams2Async(string token, Guid tenantId, string tenantInstallationName, Guid transactionId, string channelId, string folderName, string externalId, FileParameter file, CancellationToken cancellationToken = default(CancellationToken))
            => SendAsync<Blob>(HttpMethod.Post, $"api/tenants/{tenantId}/transactions/{transactionId}/channels/{Uri.EscapeDataString(channelId)}/folders/{Uri.EscapeDataString(folderName)}/files?externalId={Uri.EscapeDataString(externalId ?? "")}", token, tenantInstallationName, File(file), cancellationToken);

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
                    if (ReadResponseAsString)
                        return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync().ConfigureAwait(false), JsonSerializerSettings);
                    using (var reader = new JsonTextReader(new StreamReader(await response.Content.ReadAsStreamAsync().ConfigureAwait(false))))
                        return JsonSerializer.Create(JsonSerializerSettings).Deserialize<T>(reader);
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Transaction
    {
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid Id { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("committed", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? Committed { get; set; }

        /// <summary>The files the transaction added or changed in the team's channels.</summary>
        [Newtonsoft.Json.JsonPropertyAttribute("blobs", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<Blob> Blobs { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Team
    {
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid Id { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("externalId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ExternalId { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class TeamCreateRequest
    {
        [Newtonsoft.Json.JsonPropertyAttribute("name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("description", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Description { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("externalId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ExternalId { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Tenant
    {
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid Id { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("queueId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid QueueId { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class User
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class ProblemDetails
    {
    }
}
