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
            // Logging is set up before the user lookup so that it can log.
            XmlConfigurator.Configure(); // Initialize log4net

            // Clients are read once at startup; later changes need a restart.
            List<ApiUserOptions> apiUserSecrets = ApiHelper.Instance.GetApiUsers();

            // Active mode checks the token on each request without being asked by the controllers.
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
                            apiUserSecrets.Any(cfg => audiences.Contains(cfg.ClientId)),
                        IssuerSigningKeyResolver = (token, securityToken, kid, validationParameters) =>
                        {
                            // Every client secret is offered as a candidate key, so a token signed
                            // with any client's secret passes the signature check whatever its
                            // audience says.
                            return apiUserSecrets
                                .Select(cfg => new SymmetricSecurityKey(Encoding.UTF8.GetBytes(cfg.ClientSecret)));
                        }
                    }
                }
            );
        }
        
    }
}
