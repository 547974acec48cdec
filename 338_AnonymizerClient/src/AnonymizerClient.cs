/*
 * Wraps a service client (_Client) for one tenant. Each public async method first asks
 * ProcessMockResponse for a test result, and only when none is set does it call the matching
 * _Client method with a new token, the tenant id and, for some calls, the installation name. The
 * constructor picks the proxy, builds the HttpClient and configures JSON type handling. The static
 * constructor forces TLS 1.2 for the process. Original files larger than BLOCKSIZE are uploaded in
 * retried blocks. The mock state is static, so a mock set by SetMockResponse is consumed by
 * whichever instance makes the next call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Anonymizer.Shared;
using Environment = Anonymizer.Shared.Environment;

namespace Anonymizer.Client
{
    public class AnonymizerClient : IDisposable
    {
        /// <summary>
        /// Kept so the proxy settings can be applied before it is handed to the HttpClient below.
        /// </summary>
        private readonly HttpClientHandler _hch;
        private readonly HttpClient        _hc;
        private readonly _Client            _client; // Anonymizer Service Client 
        private readonly Guid              _tenantId;
        private readonly string            _tenantInstallationName;
        private readonly string            _tenantHash;
        /// <summary>
        /// Static, so the proxy decision is traced once per process, by the first instance
        /// constructed, not once per client.
        /// </summary>
        private static   bool              _proxyMsgTraced;

        /// <summary>
        /// Files with a stream longer than this many bytes are uploaded in blocks, and it is also
        /// the size of each read buffer.
        /// </summary>
        const int BLOCKSIZE = 8000000;

        static AnonymizerClient()
        {
            // Sets ServicePointManager process-wide, so it affects every other HTTP connection in
            // the application, not just this client.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
        }

        public AnonymizerClient(Guid tenantId, string tenantInstallationName, string tenantHash, DcpEnv? dcpEnvironment = null)
        {
            // Environment.DcpEnvironment is shared state, and changing it here also changes the
            // URLs read a few lines below for this and later instances.
            if ( dcpEnvironment.HasValue )
                Environment.DcpEnvironment = dcpEnvironment.Value;

            _hch         = new HttpClientHandler();
            var defProxy = WebRequest.DefaultWebProxy;
            string proxyMsg;

            if(defProxy != null)
            {
                // The proxy is used only when the default proxy does not bypass the DCP web host
                // URL; otherwise the handler keeps its own default proxy settings.
                if(!defProxy.IsBypassed(new Uri(Environment.DcpWebHostUrl)))
                {
                    _hch.DefaultProxyCredentials = CredentialCache.DefaultCredentials;
                    _hch.UseProxy                = true;
                    _hch.Proxy                   = defProxy;
                    proxyMsg                     = "AnonymizerClient: using web proxy.";
                }
                else
                    proxyMsg = "AnonymizerClient: not using web proxy.";
            }
            else
                proxyMsg = "AnonymizerClient: no default proxy is set.";

            _tenantId               = tenantId;
            _tenantInstallationName = tenantInstallationName;
            _tenantHash             = tenantHash;
            _hc                     = new HttpClient(_hch);
            // The ten-minute limit applies to each request separately, including each block
            // upload.
            _hc.Timeout             = TimeSpan.FromMinutes(10);
            _client                 = new _Client(Environment.AnonymizerServiceUrl, _hc);
            // TypeNameHandling.All makes Newtonsoft.Json write and read $type metadata, so derived
            // types survive the round trip.
            _client.JsonSerializerSettings.TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All;

            if(!_proxyMsgTraced)
            {
                _proxyMsgTraced = true;
                System.Diagnostics.Trace.WriteLine(proxyMsg);
            }
        }

        #region IDispose
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The HttpClient was created with the one-argument constructor, which disposes the
            // handler along with it.
            if ( disposing && _hc != null )
            {
                _hc.Dispose();
            }
        }

        #endregion IDispose

        /// <summary>
        /// Generate the authentication token 
        /// </summary>
        private string GenerateToken() => Token.Generate(_tenantHash, default(DateTime));

        /// <summary>
        /// Return all of the transactions for the tenant
        /// </summary>
        public async Task<ICollection<Transaction>> GetAllTransactionsAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            // ProcessMockResponse throws any pending mock ApiException, and it returns true only
            // when a non-null mock object was set, in which case the service is not called.
            if ( !ProcessMockResponse(out ICollection<Transaction> result) )
                result = await _client.GetAllTransactionsAsync(GenerateToken(), _tenantId, _tenantInstallationName, cancellationToken);

            return result;
        }

        /// <summary>
        /// Start a transaction
        /// </summary>
        public async Task<Transaction> StartTransactionAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            if ( !ProcessMockResponse(out Transaction result) )
                result = await _client.StartTransactionAsync(GenerateToken(), _tenantId, _tenantInstallationName, cancellationToken);

            return result;
        }

        public async Task<Transaction> CommitTransactionAsync(Transaction transaction, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The caller's transaction object is stamped with local time before sending, even when
            // a mock response is then returned; for example, UTC+2 gives TimeZoneOffsetMinutes =
            // 120.
            transaction.Committed             = DateTimeOffset.Now;
            transaction.TimeZoneOffsetMinutes = Convert.ToInt32(DateTimeOffset.Now.Offset.TotalMinutes);

            if ( !ProcessMockResponse(out Transaction result) )
                result = await _client.CommitTransactionAsync(GenerateToken(), _tenantId, transaction, cancellationToken);

            return result;
        }

        /// <summary>
        /// Add documents to a transaction.
        ///
        /// A valid transaction ID and document IDs are required.  
        ///
        /// Each of the documents must have a unique file name.
        /// </summary>
        public async Task<ICollection<Document>> AddDocumentsAsync(
            Guid                              transactionId,
            ICollection<Document>             documents,
            CancellationToken                 cancellationToken = default(CancellationToken))
        {
            if ( !ProcessMockResponse(out ICollection<Document> result) )
                result = await _client.AddDocumentsAsync(GenerateToken(), _tenantId, transactionId, documents, cancellationToken);

            return result;
        }

        /// <summary>
        /// Upload an original file to a document.
        ///
        /// This is normally the first step after having created an empty document. The file is kept as provided.
        /// </summary>
        public async Task<Document> UploadOriginalFileAsync(
            Guid              transactionId,
            Guid              documentId,
            FileParameter     file,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            if ( !ProcessMockResponse(out Document result) )
            {
                // Chunking needs a stream whose Length is known and which supports Seek. A null or
                // short stream goes through the single-request path below.
                if ( file.Data != null && file.Data.Length > BLOCKSIZE )
                {
                    // perform the upload in blocks (chunks)
                    var blockBytes = new byte[BLOCKSIZE];
                    // Size carries the total file length, and the (int) cast limits chunked
                    // uploads to files under about 2 GB.
                    var block      = new BlobBlock {Size = (int) file.Data.Length, Offset = 0};
                    file.Data.Seek(0, SeekOrigin.Begin);
                    int iBlock  = 1;
                    // Used only for trace messages; e.g. 20,000,000 bytes gives 1 + 2 = 3, sent as
                    // blocks of 8,000,000, 8,000,000 and 4,000,000 bytes.
                    int iBlocks = 1 + (int) file.Data.Length / BLOCKSIZE;

                    // The loop ends when the offset reaches the stream length, or when block is
                    // null.
                    while ( block != null && block.Offset < file.Data.Length )
                    {
                        // ReadAsync may return fewer bytes than asked for, so only bytesRead is
                        // encoded and later added to the offset.
                        var bytesRead = await file.Data.ReadAsync(blockBytes, 0, BLOCKSIZE, cancellationToken);

                        System.Diagnostics.Trace.WriteLine(
                            $"Uploading block {iBlock} of {iBlocks} for file '{Path.GetFileName(file.FileName)}' ({bytesRead} bytes)...");

                        // Only the bytes read in this pass are encoded, so stale bytes left in the
                        // reused buffer from the previous block are not sent.
                        block.Base64Content = Convert.ToBase64String(blockBytes, 0, bytesRead);
                        BlobBlock blockResult = null;
                        bool      error       = false;

                        // Up to six attempts per block; after each failure it waits 1000 + 200*i
                        // ms, i.e. 1000, 1200, 1400, 1600, 1800, then 2000 ms.
                        for ( int i = 0; i < 6; i++ )
                        {
                            try
                            {
                                // Reset on each attempt so that a later success clears an earlier
                                // failure.
                                error       = false;
                                blockResult = await _client.UploadOriginalFileBlockAsync(GenerateToken(), _tenantId, transactionId, documentId, block, cancellationToken);

                                if ( i > 0 && blockResult != null )
                                    System.Diagnostics.Trace.WriteLine($"Upload of block {iBlock} succeeded after {i} {(i==1?"retry":"retries")}.");

                                // A fixed half-second pause after each successful block spaces out
                                // requests to the service.
                                await Task.Delay(500); // throttle!
                                break;
                            }
                            catch (Exception e)
                            {
                                error = true;
                                System.Diagnostics.Trace.WriteLine(e);
                                await Task.Delay(1000 + 200 * i);
                            }
                        }

                        // If all attempts threw, or the service returned no block, the whole
                        // upload returns null instead of throwing.
                        if ( error || blockResult == null )
                        {
                            System.Diagnostics.Trace.WriteLine($"Upload of block {iBlock} failed.");
                            return null;
                        }
                        // The returned block becomes the next request, so whatever the service set
                        // on it, such as Id, is sent back; only Offset is advanced locally.
                        block        =  blockResult;
                        block.Offset += bytesRead;
                        iBlock++;
                        blockResult = null;
                    }

                    // The result is built from the last returned block rather than fetched again,
                    // so it holds only these five fields.
                    result = new Document
                    {
                        Id                  = documentId,
                        BlobId              = block.Id,
                        OriginalFileName    = block.FileName,
                        OriginalContentType = block.ContentType,
                        Uploaded            = block.LastUpdated
                    };
                }
                else
                    result = await _client.UploadOriginalFileAsync(GenerateToken(), _tenantId, transactionId, documentId,
                        file, cancellationToken);
            }

            return result;
        }

        public async Task<Transaction> GetTransactionByIdAsync(Guid transactionId, CancellationToken cancellationToken = default(CancellationToken))
        {
            if ( !ProcessMockResponse(out Transaction result) )
                result = await _client.GetTransactionByIdAsync(GenerateToken(), _tenantId, transactionId, cancellationToken);

            return result;
        }

        public async Task<Document> GetDocumentByIdAsync(
            Guid              transactionId,
            Guid              documentId,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            if ( !ProcessMockResponse(out Document result) )
                result = await _client.GetDocumentByIdAsync(GenerateToken(), _tenantId, transactionId, documentId, cancellationToken);

            return result;
        }

        public async Task<FileResponse> DownloadDefaultFileAsync(Guid transactionId, Guid documentId, CancellationToken cancellationToken = default(CancellationToken))
        {
            if ( !ProcessMockResponse(out FileResponse result) )
                result = await _client.DownloadDefaultFileAsync(GenerateToken(), _tenantId, transactionId, documentId, cancellationToken);

            return result;
        }

        public async Task<FileResponse> DownloadFileAsync(Guid transactionId, Guid documentId, Guid blobId, CancellationToken cancellationToken = default(CancellationToken))
        {
            if ( !ProcessMockResponse(out FileResponse result) )
                result = await _client.DownloadFileAsync(GenerateToken(), _tenantId, transactionId, documentId, blobId.ToString(), cancellationToken);

            return result;
        }

        /// <summary>
        /// Download a specific blob of a document for a transaction
        /// </summary>
        public async Task<FileResponse> DownloadFileAsync(Guid transactionId, Guid documentId, BlobType blobType, CancellationToken cancellationToken = default(CancellationToken))
        {
            if ( !ProcessMockResponse(out FileResponse result) )
                result = await _client.DownloadFileAsync(GenerateToken(), _tenantId, transactionId, documentId, blobType.ToString(), cancellationToken);

            return result;
        }

        public async Task<ICollection<Blob>> GetAllDocumentBlobsAsync(Guid transactionId, Guid documentId, CancellationToken cancellationToken = default(CancellationToken))
        {
            if ( !ProcessMockResponse(out ICollection<Blob> result) )
                result = await _client.GetAllDocumentBlobsAsync(GenerateToken(), _tenantId, transactionId, documentId, cancellationToken);

            return result;
        }

        public async Task<Tenant> GetTenantInformationAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            if ( !ProcessMockResponse(out Tenant result) )
            {
                // _client is shared by every method of this instance, so the flag is saved and
                // restored in finally even when the call throws.
                bool saveReadResponseAsString = _client.ReadResponseAsString;
                _client.ReadResponseAsString = true;
                try
                {
                    result = await _client.GetTenantInformationAsync(GenerateToken(), _tenantId, _tenantInstallationName, cancellationToken);
                }
                finally
                {
                    _client.ReadResponseAsString = saveReadResponseAsString;
                }
            }

            return result;
        }

        #region Responses For Testing

        /// <summary>
        /// Static fields shared across all instances and threads; they hold at most one pending
        /// mock at a time.
        /// </summary>
        public static object        MockResponseObject;
        public static ApiException MockApiException;

        /// <summary>
        /// For testing: sets up the simulated response for the next API call.
        /// 
        /// NOTE! SetMockResponse should be followed by exactly ONE call to an API method,
        /// as the simulated response is consumed and reset by that call.
        /// </summary>
        /// <param name="mockResponseObject">the object to be returned by the next API call</param>
        /// <param name="httpErrorStatusCode">the http status code for the server response</param>
        /// <param name="httpErrorStatusMsg">the http status message for the server response</param>
        public static void SetMockResponse<T>(T mockResponseObject, int httpErrorStatusCode = 0, string httpErrorStatusMsg = null)
        {
            // A status code of zero sets only the object, while a non-zero code clears the object
            // and prepares an ApiException built from the message and code.
            if ( httpErrorStatusCode == 0 )
            {
                MockResponseObject = mockResponseObject;
            }
            else
            {
                MockResponseObject = null;
                MockApiException   = new ApiException(httpErrorStatusMsg, httpErrorStatusCode, null, null, null);
            }
        }

        /// <summary>
        /// Injects the mock object as the API result, if any.
        /// </summary>
        /// <typeparam name="T">the result type</typeparam>
        /// <param name="result">the result, if a mock object has been set, or default(T) otherwise</param>
        /// <returns>true if a mock object has been set, false otherwise</returns>
        /// <exception cref="ApiException">if a mock exception object has been set</exception>
        private bool ProcessMockResponse<T>(out T result)
        {
            // A mock object of the wrong type for this call throws InvalidCastException here, and
            // the mock is then not cleared.
            result = (T) MockResponseObject;
            var apiException = MockApiException;
            // Cleared before throwing, so a mock exception is raised once, by exactly one call.
            ResetMockResponse();
            if ( apiException != null )
                throw apiException;

            // A null mock object counts as "no mock", so the real service is called.
            return result != null;
        }

        private static void ResetMockResponse()
        {
            MockResponseObject = null;
            MockApiException   = null;
        }
        #endregion Responses For Testing
    }
}
