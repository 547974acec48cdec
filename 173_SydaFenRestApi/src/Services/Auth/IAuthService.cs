/*
 * Contract behind AuthController's flow. It validates clients and redirect URIs for Authorize and
 * issues tokens for the authorization_code, refresh_token and client_credentials grants. When a
 * token method returns null, the out AuthRequestErrors holds the reason that AuthController maps
 * to a response.
 */
using SydaFen.RestApi.Model;

namespace SydaFen.RestApi.Services.Auth
{
    public interface IAuthService : IBaseApiService
    {
        string GetUser(string sAccessToken, string sHostName, out string sClientId);
        bool IsValidAuthToken(string sAuthToken, string sHostName);
        bool IsValidAccessToken(string sAccessToken, string sHostName);
        AuthRequestErrors ValidateClientApp(string sClientId, string sClientSecret);
        string AuthRedirectUrl(bool bRedirectThroughLoggedOutPage = false);
        /// <summary>
        /// JoniAiExchangeToken Base64-encodes this code, as code page 1252 bytes, before passing it
        /// to GetAccessAndRefreshToken.
        /// </summary>
        string GetAuthorizationCode(string sUserName, string sClientId, string sHostName);
        AuthorizationResponse GetAccessToken(string sRefreshToken, string sClientId, string sClientSecret, string sHostName,out AuthRequestErrors oAuthRequestError);
        AuthorizationResponse GetAccessTokenByClientSecret(TokenRequest oTokenRequest, string sHostName, out AuthRequestErrors oAuthRequestError);
        AuthorizationResponse GetAccessAndRefreshToken(TokenRequest oTokenRequest, string sHostName, out AuthRequestErrors oAuthRequestError);
        bool RevokeToken(TokenRevokeRequest oRevokeRequest, string sClientId, string sClientSecret, string sHostName);
        bool ValidateRedirectURL(string sRedirectURL, string sClientId);
    }
}
