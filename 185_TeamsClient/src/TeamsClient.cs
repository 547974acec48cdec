/*
 * Exposes tenant-bound async calls to the Teams service by forwarding each one to a _Client
 * instance, with a fresh token from Token.Generate and the stored tenant id. Most calls first
 * check a static, one-shot mock slot and return or throw from it instead of calling out. The
 * constructor builds one HttpClientHandler and HttpClient, routing through the system default
 * proxy when the service host is not bypassed, and hands the HttpClient to _Client. Several calls
 * switch _Client.ReadResponseAsString on for their duration and restore it in finally. Disposing
 * releases the HttpClient, which also releases its handler.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Teams.Shared;

namespace Teams.Client
{
    /// <summary>
    /// A client for using the Teams API to store and retrieves files.
    /// </summary>
    public class TeamsClient : IDisposable
    {
        /// <summary>
        /// Static, so a value set here is seen by every TeamsClient in the process and goes to
        /// whichever mock-aware call runs first. Only one pending result or exception is held at a
        /// time.
        /// </summary>
        public static object MockResponseObject = null;
        public static ApiException MockApiException = null;

        private readonly HttpClientHandler _hch;
        private readonly HttpClient _hc;

        private readonly _Client _client;
        private readonly Guid _tenantId;
        private readonly string _tenantInstallationName;
        private readonly string _tenantHash;

        /// <summary>
        /// Queues a result for the next mock-aware call, or, when httpErrorStatusCode is nonzero,
        /// an ApiException built from the message and code. For example,
        /// SetMockResponse&lt;Team&gt;(null, 404, "Not found") makes the next such call throw an
        /// ApiException made from "Not found" and 404.
        /// </summary>
        public static void SetMockResponse<T>(T mockResponseObject, int httpErrorStatusCode = 0, string httpErrorStatusMsg = null)
        {
            if (httpErrorStatusCode == 0)
            {
                MockResponseObject = mockResponseObject;
                return;
            }
            MockResponseObject = null;
            MockApiException = new ApiException(httpErrorStatusMsg, httpErrorStatusCode, null, null, null);
        }

        /// <summary>
        /// After the cast, both slots are cleared before throwing or returning, so each mock serves
        /// one call. A stored object that is not a T makes the cast throw before the slots are
        /// cleared. A null result returns false, and the caller then goes to the real service.
        /// </summary>
        private bool ProcessMockResponse<T>(out T result)
        {
            result = (T)MockResponseObject;
            var ex = MockApiException;
            ResetMockResponse();
            if (ex != null) throw ex;
            return result != null;
        }
        private static void ResetMockResponse()
        {
            MockResponseObject = null;
            MockApiException = null;
        }

        /// <summary>
        /// Runs once per process before first use and sets ServicePointManager to TLS 1.2. This is
        /// a process-wide setting that also applies to other code using ServicePointManager.
        /// </summary>
        static TeamsClient()
        {
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
        }

        /// <summary>
        /// Initializes a new client with the specified arguments.
        /// </summary>
        /// <param name="tenantId">Teams tenantid to target.</param>
        /// <param name="dcpEnvironment">Teams environment to target.</param>
        public TeamsClient(Guid tenantId, string tenantInstallationName, string tenantHash, TeamsEnv? dcpEnvironment = null)
        {
            // Assigns a static environment setting shared across the process, ahead of the web
            // host and service URLs read below.
            if (dcpEnvironment != null)
                Shared.Environment.TeamsEnvironment = dcpEnvironment.Value;

            _hch = new HttpClientHandler();
            // The default proxy is applied only when it does not bypass the Teams web host URL.
            // Otherwise the handler keeps its defaults, and the only difference is the trace
            // message.
            var proxy = WebRequest.DefaultWebProxy;
            string msg;
            if (proxy != null)
            {
                bool isProxyForTeamsService = !proxy.IsBypassed(new Uri(Shared.Environment.TeamsWebHostUrl));
                if (isProxyForTeamsService)
                {
                    // Sends the current process identity's default credentials to the proxy.
                    _hch.DefaultProxyCredentials = CredentialCache.DefaultCredentials;
                    _hch.UseProxy = true;
                    _hch.Proxy = WebRequest.DefaultWebProxy;
                    msg = $"TeamsAppClient: using web proxy.";
                }
                else
                {
                    msg = $"TeamsAppClient: not using web proxy.";
                }
            }
            else
            {
                msg = $"TeamsAppClient: no default proxy is set.";
            }
            _tenantId = tenantId;
            _tenantInstallationName = tenantInstallationName;
            _tenantHash = tenantHash;
            // HttpClient built over the handler disposes that handler when it is itself disposed.
            _hc = new HttpClient(_hch);
            _client = new _Client(Shared.Environment.TeamsServiceUrl, _hc);
            // Turns off $type metadata, so JSON type names are neither written nor honored.
            _client.JsonSerializerSettings.TypeNameHandling = Newtonsoft.Json.TypeNameHandling.None;

            // Trace the proxy message only once per application run.
            if (!_proxyMsgTraced)
            {
                _proxyMsgTraced = true;
                Trace.WriteLine(msg);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only the HttpClient is released here; _client and the static mock slots are left as
            // they are.
            if (disposing && (_hc != null))
            {
                _hc.Dispose();
            }
        }

        /// <summary>
        /// Static, so only the first client created in the process traces its proxy message. Later
        /// clients with a different proxy outcome stay silent.
        /// </summary>
        private static bool _proxyMsgTraced = false;

        /// <summary>
        /// A new token is produced from _tenantHash for every request; none is cached.
        /// </summary>
        private string GenerateToken()
        {
            return Token.Generate(_tenantHash);
        }

        #region Teams API wrapper methods

        public async Task<ICollection<Transaction>> GetAllTransactionsAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            if (ProcessMockResponse(out ICollection<Transaction> result)) return result;
            return await _client.GetAllTransactionsAsync(GenerateToken(), _tenantId, _tenantInstallationName, cancellationToken);
        }

        public async Task<Transaction> CommitTransactionAsync(Transaction transaction, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Stamps the commit time on the caller's object even when a mock then answers the
            // call. A null transaction throws a NullReferenceException here.
            transaction.Committed = DateTimeOffset.Now;
            if (ProcessMockResponse(out Transaction result)) return result;
            return await _client.CommitTransactionAsync(GenerateToken(), _tenantId, transaction, cancellationToken);
        }

        public async Task<Transaction> GetTransactionByIdAsync(Guid transactionId, bool IncludeAllBlobs = false, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (ProcessMockResponse(out Transaction result)) return result;
            return await _client.GetTransactionByIdAsync(GenerateToken(), _tenantId, transactionId, IncludeAllBlobs, cancellationToken);
        }

        /// <summary>
        /// Sends the caller's tenantInstallationName rather than the stored one.
        /// GetTeamDetailsByIdAsync and GetTeamByIdAsync do the same, and they pass teamId ahead of
        /// the tenant id.
        /// </summary>
        public async Task<ICollection<Team>> GetAllTeamsAsync(string tenantInstallationName, CancellationToken cancellationToken)
        {
            if (ProcessMockResponse(out ICollection<Team> result)) return result;
            return await _client.GetAllTeamsAsync(GenerateToken(), _tenantId, tenantInstallationName, cancellationToken);
        }

        public async Task<Team> GetTeamDetailsByIdAsync(Guid teamId, string tenantInstallationName, CancellationToken cancellationToken)
        {
            if (ProcessMockResponse(out Team result)) return result;
            return await _client.GetTeamDetailsByIdAsync(GenerateToken(), teamId, _tenantId, tenantInstallationName, cancellationToken);
        }

        public async Task<Team> GetTeamByIdAsync(Guid teamId, string tenantInstallationName, CancellationToken cancellationToken)
        {
            if (ProcessMockResponse(out Team result)) return result;
            return await _client.GetTeamByIdAsync(GenerateToken(), teamId, _tenantId, tenantInstallationName, cancellationToken);
        }

        /// <summary>
        /// The returned FileResponse holds an open stream plus response objects; the caller
        /// disposes it to release them.
        /// </summary>
        public async Task<FileResponse> DownloadFileAsync(
           Guid transactionId, Guid blobId,
           CancellationToken cancellationToken = default(CancellationToken))
        {
            if (ProcessMockResponse(out FileResponse result)) return result;
            return await _client.DownloadFileAsync(GenerateToken(), _tenantId, transactionId, blobId, cancellationToken);
        }

        public async Task<Tenant> GetTenantInformationAsync(
           CancellationToken cancellationToken = default(CancellationToken))
        {
            if (ProcessMockResponse(out Tenant result)) return result;
            // Full response text is read for this call and the previous setting is restored
            // afterwards. The flag lives on the shared client, so concurrent calls can see each
            // other's value.
            bool saveReadResponseAsString = _client.ReadResponseAsString;
            _client.ReadResponseAsString = true;
            try
            {
                return await _client.GetTenantInformationAsync(GenerateToken(), _tenantId, _tenantInstallationName, cancellationToken);
            }
            finally
            {
                _client.ReadResponseAsString = saveReadResponseAsString;
            }
        }

        /// <summary>
        /// No mock check here, so a pending mock stays queued and is consumed by the next
        /// mock-aware call instead.
        /// </summary>
        public async Task<bool> AddUpdateBulkExternalCollectionAsync(IEnumerable<ExternalCollection> body, CancellationToken cancellationToken)
        {
            return await _client.AddUpdateBulkExternalCollectionAsync(GenerateToken(), _tenantId, _tenantInstallationName, body, cancellationToken);
        }

        /// <summary>
        /// Virtual, so a subclass can replace it. Like the bulk variant, it skips the mock slot.
        /// </summary>
        public virtual async Task<bool> AddUpdateExternalCollectionAsync(string tenantInstallationName, ExternalCollection body, CancellationToken cancellationToken)
        {
            return await _client.AddUpdateExternalCollectionAsync(GenerateToken(), _tenantId, _tenantInstallationName, body, cancellationToken);
        }

        /// <summary>
        /// Virtual and mock-aware; reads the response as text, using the same save-and-restore of
        /// ReadResponseAsString.
        /// </summary>
        public virtual async Task<User> GetUserCollectionAsync(string userId, CancellationToken cancellationToken)
        {
            if (ProcessMockResponse(out User result)) return result;
            bool saveReadResponseAsString = _client.ReadResponseAsString;
            _client.ReadResponseAsString = true;
            try
            {
                return await _client.GetUserCollectionAsync(GenerateToken(), _tenantId, _tenantInstallationName, userId, cancellationToken);
            }
            finally
            {
                _client.ReadResponseAsString = saveReadResponseAsString;
            }
        }

        public async Task<Team> CreateTeamAsync(
            TeamCreateRequest teamCreateRequest,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            if (ProcessMockResponse(out Team result)) return result;
            // Restoring the flag in finally means a thrown API error does not leave it switched
            // on.
            bool resposne = _client.ReadResponseAsString;
            _client.ReadResponseAsString = true;
            try
            {
                return await _client.CreateTeamAsync(GenerateToken(), _tenantId, _tenantInstallationName, teamCreateRequest, cancellationToken);
            }
            finally
            {
                _client.ReadResponseAsString = resposne;
            }
        }

        /// <summary>
        /// Returns the boolean from AddTeamChannelsAsync. Like the external collection calls, it
        /// skips the mock slot.
        /// </summary>
        public async Task<bool> CreateChannelsAsync(
            Guid teamId, List<ChannelRequest> channelRequests,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            bool resposne = _client.ReadResponseAsString;
            _client.ReadResponseAsString = true;
            try
            {
                return await _client.AddTeamChannelsAsync(GenerateToken(), _tenantId, _tenantInstallationName, teamId, channelRequests, cancellationToken);
            }
            finally
            {
                _client.ReadResponseAsString = resposne;
            }
        }

        /// <summary>
        /// Uploads into a channel with no folder argument via UploadFileToTeamsAsync. The variant
        /// below adds folderName and calls UploadFileToTeams2Async.
        /// </summary>
        public async Task<Blob> UploadTransactionBlobInAsync(
            Guid transactionid, string channelId, string externalId, FileParameter file,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            if (ProcessMockResponse(out Blob result)) return result;
            bool resposne = _client.ReadResponseAsString;
            _client.ReadResponseAsString = true;
            try
            {
                return await _client.UploadFileToTeamsAsync(GenerateToken(), _tenantId, _tenantInstallationName, transactionid, channelId, externalId, file, cancellationToken);
            }
            finally
            {
                _client.ReadResponseAsString = resposne;
            }
        }

        /// <summary>
        /// Same flow as the upload above, with folderName passed between channelId and externalId.
        /// </summary>
        public async Task<Blob> UploadTransactionBlobInFolderAsync(
            Guid transactionid, string channelId, string folderName, string externalId, FileParameter file,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            if (ProcessMockResponse(out Blob result)) return result;
            bool resposne = _client.ReadResponseAsString;
            _client.ReadResponseAsString = true;
            try
            {
                return await _client.UploadFileToTeams2Async(GenerateToken(), _tenantId, _tenantInstallationName, transactionid, channelId, folderName, externalId, file, cancellationToken);
            }
            finally
            {
                _client.ReadResponseAsString = resposne;
            }
        }

        #endregion
    }
}
