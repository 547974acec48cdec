/*
 * Downloads a session's audit file from the audit API: DownloadAuditFileAsync fills the
 * '{0}?format={1}' template with the session id and format, hands it with 'auditfiles' to the
 * inherited PrepareUrlString, and returns the bytes from the inherited GetFileAsync.
 */
using Dorneno.Platform.Client;
using Dorneno.Platform.Identity;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Dorneno.Collaboration.AuditLog.Client
{
    public class AuditApiClient : BaseApiClient
    {
        protected override string ApiBasePath => apiBasePath;
        private readonly string apiBasePath = "external/col-audit/api/v1";
        private readonly string endpointPath = "auditfiles";
        private readonly string endpointSubPath = "{0}?format={1}";
        public AuditApiClient(string platformBaseUrl, IPlatformAuthentication platformAuthentication, IHttpClientFactory clientFactory)
                                  : base(platformBaseUrl, platformAuthentication, clientFactory)
        {

        }
        public async Task<byte[]> DownloadAuditFileAsync(Guid sessionId, string format)
        {
            // The format string goes into the query as given, with no URL encoding, so a value of
            // 'pdf' yields '{sessionId}?format=pdf'.
            byte[] fileBytes = await base.GetFileAsync(PrepareUrlString(endpointPath, string.Format(endpointSubPath, sessionId, format)));
            return fileBytes;
        }
    }
}
