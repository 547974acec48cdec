// Stand-in for Microsoft.Owin.Security.Jwt, which is not served here: the bearer token middleware validates the "Authorization: Bearer" token of each request with the served System.IdentityModel.Tokens.Jwt and the options' TokenValidationParameters, and signs its principal in; a request without a valid token stays anonymous.
using System;
using System.IdentityModel.Tokens.Jwt;
using System.Threading.Tasks;
using Microsoft.IdentityModel.Tokens;
using Microsoft.Owin;
using Microsoft.Owin.Security;
using Microsoft.Owin.Security.Jwt;

namespace Microsoft.Owin.Security.Jwt
{
    public class JwtBearerAuthenticationOptions
    {
        public AuthenticationMode AuthenticationMode { get; set; } = AuthenticationMode.Active;
        public TokenValidationParameters TokenValidationParameters { get; set; } = new TokenValidationParameters();
    }
}

namespace Owin
{
    public static class JwtBearerAuthenticationExtensions
    {
        public static IAppBuilder UseJwtBearerAuthentication(this IAppBuilder app, JwtBearerAuthenticationOptions options)
        {
            JwtSecurityTokenHandler handler = new JwtSecurityTokenHandler();
            return app.Use((context, next) =>
            {
                string authorization = context.Request.Headers["Authorization"];
                if (options.AuthenticationMode == AuthenticationMode.Active &&
                    authorization != null && authorization.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
                {
                    try
                    {
                        context.Request.User = handler.ValidateToken(authorization.Substring("Bearer ".Length).Trim(), options.TokenValidationParameters, out SecurityToken _);
                    }
                    catch (Exception ex) when (ex is SecurityTokenException || ex is ArgumentException)
                    {
                        // An invalid token signs no one in.
                    }
                }
                return next();
            });
        }
    }
}
