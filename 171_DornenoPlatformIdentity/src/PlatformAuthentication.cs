/*
 * Obtains an OAuth 2.0 client-credentials access token from the platform's token endpoint and
 * caches it on the instance for reuse. GetAuthenticationToken is the only entry point. It requests
 * a new token when none is cached or when the cached JWT's exp claim is within 60 seconds of now;
 * otherwise it returns the cached value. Credentials come from the PlatformClientApplication
 * passed to the constructor, and the HTTP client comes from the injected factory.
 */
using IdentityModel.Client;
using System;
using System.Diagnostics;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace Dorneno.Platform.Identity
{
    public class PlatformAuthentication : IPlatformAuthentication
    {
        private const string IdentityServerPath = "login";
        private const string IdentityServerTokenEndPoint = "/connect/token";
        private readonly Uri baseUrl;
        private readonly PlatformClientApplication client;
        private readonly IHttpClientFactory httpClientFactory;

        /// <summary>
        /// Cached token, null until the first call and replaced by each new request.
        /// </summary>
        private string accessToken = null;
        /// <summary>
        /// Space-separated scope list, sent unchanged in every token request.
        /// </summary>
        private readonly string Scopes = "sampleapi.all collaboration.all col-gw-agg-svc.all col-proj-mgmt-svc-api.all plt-webhook-svc-api.all col-session-init-svc-api.all col-session-mgmt-svc-api.all user-management.all col-file-handler-api.all col-file-mgmt-svc-api.all col-audit-report-svc-api.all";

        public PlatformAuthentication(string platformBaseUrl, PlatformClientApplication client, IHttpClientFactory clientFactory)
        {
            if(string.IsNullOrEmpty(platformBaseUrl))
                throw new ArgumentNullException(nameof(platformBaseUrl));

            baseUrl = new Uri(platformBaseUrl);
            this.client = client ?? throw new ArgumentNullException(nameof(client));
            this.httpClientFactory = clientFactory;
        }

        public async Task<string> GetAuthenticationToken()
        {
            // A failed request stores null or empty, so the next call requests again instead of
            // checking expiry.
            if (string.IsNullOrEmpty(accessToken))
            {
                accessToken = await GetNewAccessToken();
            }
            else if (IsAccessTokenExpired())
            {
                accessToken = await GetNewAccessToken();
            }

            return accessToken;
        }

        private async Task<string> GetNewAccessToken()
        {
            var httpFactoryClient = httpClientFactory.CreateClient();
            // Relative resolution: a base URL ending in a slash keeps its last path segment before
            // "login", and without the slash that segment is replaced.
            var identityServerUrl = new Uri(baseUrl, IdentityServerPath);
            // Appended as text, so the endpoint path always follows "login" directly.
            var tokenEndpointAddress = identityServerUrl.ToString() + IdentityServerTokenEndPoint;

            var clientCredentialsTokenRequest = new ClientCredentialsTokenRequest
            {
                Address = tokenEndpointAddress,
                ClientId = client.ID,
                ClientSecret = client.Secret,
                Scope = Scopes
            };

            Trace.TraceInformation("Requesting token with :");
            Trace.TraceInformation("url : " + clientCredentialsTokenRequest.Address);
            Trace.TraceInformation("client id : " + clientCredentialsTokenRequest.ClientId);
            // Logs only whether a secret is present, never its value.
            Trace.TraceInformation("secret : " + !string.IsNullOrEmpty(clientCredentialsTokenRequest.ClientSecret));
            Trace.TraceInformation("scopes : " + clientCredentialsTokenRequest.Scope);

            TokenResponse tokenResponse = await httpFactoryClient.RequestClientCredentialsTokenAsync(clientCredentialsTokenRequest);
            Trace.WriteLine($"Token request Success : {tokenResponse.HttpResponse?.IsSuccessStatusCode ?? false}");

            Trace.WriteLine($"Token received : {!string.IsNullOrEmpty(tokenResponse.AccessToken)}");
            
            // Null when the server returns an error, and the caller receives it unchanged.
            return tokenResponse.AccessToken;
        }

        private bool IsAccessTokenExpired()
        {
            var expireTime = ReadTokenExpireTime(accessToken);
            return IsExpired(expireTime);
        }

        /// <summary>
        /// Treats a token as expired 60 seconds early, so it is not sent just before it lapses. For
        /// example, exp 1000 at current time 950 leaves 50 seconds and counts as expired. A missing
        /// or non-numeric exp returns false, which keeps the cached token.
        /// </summary>
        private bool IsExpired(string timeStamp)
        {
            if (long.TryParse(timeStamp, out var exp))
            {
                var endtime = DateTimeOffset.FromUnixTimeSeconds(exp);
                if ((endtime - DateTime.UtcNow).TotalSeconds <= 60)
                {
                    // Expired.
                    return true;
                }
            }

            return false;
        }

        private static string ReadTokenExpireTime(string jwtInput)
        {
            var handler = new JwtSecurityTokenHandler();
            // A token that is not a readable JWT yields null, which IsExpired treats as not
            // expired.
            if (!handler.CanReadToken(jwtInput)) return null;

            var token = handler.ReadJwtToken(jwtInput);
            return token.Claims.Where(item => item.Type == "exp").FirstOrDefault()?.Value;
        }
    }
}
