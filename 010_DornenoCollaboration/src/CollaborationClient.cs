/*
 * Serves as a single entry point that holds the platform URL, source name, authentication and HTTP
 * client factory, and creates each API client lazily the first time its property is read. Every
 * later read of a property returns the same cached instance, so callers share one client per kind.
 * The Session client is built from the platform client's WebhookApi and from the AuditMgmt
 * property, so reading Session also creates the audit client and shares it.
 */
using Dorneno.Collaboration.AuditLog.Client;
using Dorneno.Collaboration.FileMgmt.Client;
using Dorneno.Collaboration.Session.Client;
using Dorneno.Collaboration.SessionInit.Client;
using Dorneno.Platform.Client;
using Dorneno.Platform.Identity;
using System.Net.Http;

namespace Dorneno.Collaboration
{
    public class CollaborationClient
    {
        private readonly string platformUrl;
        private readonly string sourceFriendlyName;
        private IHttpClientFactory httpClientFactory;
        private IPlatformAuthentication platformAuthentication;
        private PlatformClient platformClient;
        private SessionInitApiClient sessionInitApiClient;
        private SessionApiClient sessionApiClient;
        private FileMgmtApiClient fileMgmtApiClient;
        private AuditApiClient auditApiClient;
        /// <summary>
        /// Only stores its arguments; no client is created and nothing is checked for null until a
        /// property is read.
        /// </summary>
        public CollaborationClient(string platformBaseUrl, string sourceFriendlyName, IPlatformAuthentication platformAuthentication, IHttpClientFactory clientFactory, PlatformClient platformClient)
        {
            platformUrl = platformBaseUrl;
            this.sourceFriendlyName = sourceFriendlyName;
            this.platformAuthentication = platformAuthentication;
            httpClientFactory = clientFactory;
            this.platformClient = platformClient;
        }
        public SessionInitApiClient SessionInit
        {
            get
            {
                if (sessionInitApiClient is null)
                {
                    // sourceFriendlyName is passed only to this client, which stamps it on each
                    // non-null session request it initiates.
                    sessionInitApiClient = new SessionInitApiClient(platformUrl, sourceFriendlyName, platformAuthentication, httpClientFactory);
                }
                return sessionInitApiClient;
            }
        }
        public SessionApiClient Session
        {
            get
            {
                if (sessionApiClient == null)
                {
                    // platformClient must be non-null here, since its WebhookApi is read on first
                    // access to Session.
                    sessionApiClient = new SessionApiClient(platformUrl, platformAuthentication, httpClientFactory, platformClient.WebhookApi, AuditMgmt);
                }
                return sessionApiClient;
            }
        }
        public FileMgmtApiClient FileMgmt
        {
            get
            {
                if (fileMgmtApiClient is null)
                {
                    fileMgmtApiClient = new FileMgmtApiClient(platformUrl, platformAuthentication, httpClientFactory);
                }
                return fileMgmtApiClient;
            }
        }
        public AuditApiClient AuditMgmt
        {
            get
            {
                if (auditApiClient is null)
                {
                    auditApiClient = new AuditApiClient(platformUrl, platformAuthentication, httpClientFactory);
                }
                return auditApiClient;
            }
        }
    }
}
