/*
 * Starts collaboration sessions through the session-init API and builds the browser URL that opens
 * one. InitiateSessionAsync stamps the request with this client's source, posts it to 'sessions'
 * and parses the reply as a SessionDto. GetSessionInitiateApplicationUrl then turns that reply's
 * TransactionId into a link built from the platform base URL.
 */
using Dorneno.Collaboration.SessionInit.Dto;
using Dorneno.Collaboration.SessionInit.Dto.Models;
using Dorneno.Platform.Client;
using Dorneno.Platform.Identity;
using Newtonsoft.Json;
using System.Net.Http;
using System.Threading.Tasks;

namespace Dorneno.Collaboration.SessionInit.Client
{
    public class SessionInitApiClient : BaseApiClient
    {
        protected override string ApiBasePath => apiBasePath;
        private readonly string apiBasePath = "external/session-init/api/v1";
        private readonly string endpointPath = "sessions";
        private readonly string sessionInitUIPath = "collaboration/sessioninit?transactionId={0}";
        private readonly string sourceFriendlyName;
        public SessionInitApiClient(string platformBaseUrl, string sourceFriendlyName, IPlatformAuthentication platformAuthentication, IHttpClientFactory clientFactory)
                                    : base(platformBaseUrl, platformAuthentication, clientFactory)
        {
            this.sourceFriendlyName = sourceFriendlyName;
        }

        public async Task<SessionDto> InitiateSessionAsync(InitiateSessionRequest request)
        {
            if(request != null)
            {
                // Any Source the request held is replaced, always marked ThirdPartySystem with the
                // friendly name given at construction.
                request.Source = new SessionSourceDto() { SourceType = SessionSourceType.ThirdPartySystem, SourceFriendlyName = sourceFriendlyName };
            }
            var data = await base.PostAsync(endpointPath, request,false);
            SessionDto sessionItem = JsonConvert.DeserializeObject<SessionDto>(data);
            return sessionItem;
        }

        public string GetSessionInitiateApplicationUrl(SessionDto sessionItem)
        {
            if (sessionItem == null) return null;
            if (sessionItem.TransactionId == null) return null;

            // The TransactionId is written by Guid.ToString() in its hyphenated form into
            // 'collaboration/sessioninit?transactionId=…', which is passed with PlatformBaseUrl to
            // PrepareUrlString.
            var sessionInitUrl = base.PrepareUrlString(PlatformBaseUrl, string.Format(sessionInitUIPath, sessionItem.TransactionId.ToString()));
            return sessionInitUrl;
        }
    }
}
