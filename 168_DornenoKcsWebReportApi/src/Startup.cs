/*
 * OWIN startup that turns on log4net and JWT bearer authentication. The configured API users are
 * read once and shared by two delegates. The key resolver offers every client secret as a signing
 * key. The audience validator accepts a token only if each of its audiences names a client whose
 * secret is the very key that verified the token.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dorneno.Kcs.Reports.ApiDataSource.Helper;
using Dorneno.Kcs.Reports.ApiDataSource.Models;
using log4net.Config;
using Microsoft.IdentityModel.Tokens;
using Microsoft.Owin.Security;
using Microsoft.Owin.Security.Jwt;
using Owin;

namespace Dorneno.Kcs.Web.ReportApi
{
    /// <summary>
    /// Startup
    /// </summary>
    public class Startup
    {
        /// <summary>
        /// Configuration
        /// </summary>
        /// <param name="app"></param>
        public void Configuration(IAppBuilder app)
        {
            XmlConfigurator.Configure(); // Initialize log4net

            // This list is read once, at startup, and both validation delegates below close over
            // it.
            List<ApiUserOptions> apiUserSecrets = ApiHelper.Instance.GetApiUsers();

            app.UseJwtBearerAuthentication(
                new JwtBearerAuthenticationOptions
                {
                    AuthenticationMode = AuthenticationMode.Active,
                    TokenValidationParameters = new TokenValidationParameters
                    {
                        ValidateIssuerSigningKey = true,
                        ValidateLifetime = true,
                        ValidateAudience = true,
                        ValidateIssuer = true,
                        ValidIssuer = "dorneno",
                        AudienceValidator = (audiences, securityToken, validationParameters) =>
                        {
                            // SigningKey is the key that checked the signature. A null or
                            // non-symmetric key makes the audience check fail.
                            var signingKey = securityToken.SigningKey as SymmetricSecurityKey;
                            // For example, a token with audience "clientA" passes only if
                            // clientA's secret, taken as UTF-8 bytes, equals the key bytes byte
                            // for byte. A token with no audience fails.
                            return signingKey != null && audiences.Any() && audiences.All(aud => apiUserSecrets.Any(cfg =>
                                cfg.ClientId == aud && Encoding.UTF8.GetBytes(cfg.ClientSecret).SequenceEqual(signingKey.Key)));
                        },
                        IssuerSigningKeyResolver = (token, securityToken, kid, validationParameters) =>
                        {
                            // Every client secret is offered as a candidate key; the audience check
                            // then takes only a token signed with its audience's own secret.
                            return apiUserSecrets
                                .Select(cfg => new SymmetricSecurityKey(Encoding.UTF8.GetBytes(cfg.ClientSecret)));
                        }
                    }
                }
            );
        }
        
    }
}
