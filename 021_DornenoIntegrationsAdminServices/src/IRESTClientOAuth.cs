/*
 * Declares an OAuth REST client that builds login and logout URLs from a relative callback,
 * exchanges an authorization code for a token, refreshes a token, checks a token's validity and
 * admin rights, reads the user name, fetches an entity or its linked entities, and gives the ZGW
 * audit URL.
 */
using Dorneno.Integrations.Admin.Dtos.RESTAPI;
using System.Net.Http;

namespace Dorneno.Integrations.Admin.Services
{
    public interface IRESTClientOAuth
    {
        string GetLogoutUrl(string relativeCallbackUrl);

        string GetAuthorizationUrl(string relativeCallbackUrl);

        RESTToken GetToken(string code, string relativeCallbackUrl);

        RESTToken RefreshToken(string localToken, string relativeCallbackUrl);

        bool VerifyAccessToken(RESTToken Token);

        bool IsAdminUser(RESTToken Token);

        string GetCurrentUserName(RESTToken Token);

        HttpResponseMessage GetLinkedEntities(RESTToken Token, string itemKey, string relType);

        HttpResponseMessage GetEntity(RESTToken Token, string itemKey);

        string ZgwAuditUrl();
    }
}
