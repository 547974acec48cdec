/*
 * Token contract for both directions: pulling a token from an incoming Web API action context, and
 * validating it with parameters built from a client id and key. It also issues outgoing tokens
 * from client credentials and reads a single claim.
 */
using Microsoft.IdentityModel.Tokens;
using System.Web.Http.Controllers;

namespace Dorneno.Zgw.Base.Services
{
    public interface ITokenService
    {
        string RetrieveTokenString(HttpActionContext actionContext);

        void ValidateToken(string tokenString, TokenValidationParameters validationParameters);

        TokenValidationParameters GetValidationParameters(string clientId, string securityKey);

        string GetToken(string clientId, string clientSecret);

        /// <summary>
        /// By default a missing or empty claim is not accepted; pass true to allow it.
        /// </summary>
        string GetClaim(string tokenString, string claim, bool allowNullOrEmpty = false);
    }
}
