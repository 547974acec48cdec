/*
 * Answers a GET with one string chosen by the param query value. It returns the authentication
 * mode plus user name, the executing assembly's version, or the container flag. Any other value,
 * including null or empty, gives 404.
 */
using Dorneno.Kcs.Web.Api.Security;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Web.Http;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Web.Api.Controllers
{
    [KcsAuthorize]
    public class AppDataController : BaseController
    {
        [HttpGet]
        public IHttpActionResult Get(string param, string appsettingvalue = "")
        {
  
            // This stays empty when the authentication branch matches no case. The caller then
            // receives 200 with an empty string rather than 404.
            string resultValue = string.Empty;

            if (!string.IsNullOrEmpty(param) && param == "authenticationData")
            {
                // Takes the first cookie header that carries a sessionToken cookie. It is null
                // when there is none, which leaves every non-SSO branch unmatched.
                var cookieValues = base.Request.Headers.GetCookies("sessionToken").FirstOrDefault();

                // windows, ADFS, OIDC or SAML authentication
                if(EnvironmentVariablesManager.ALDEVIKAuthenticationMode == ALDEVIKAuthenticationMode.SSO)
                {
                    // SSO takes the name from the request principal, not from cookies.
                    // Concatenation turns the enum into its name, giving for example "SSO|user".
                    resultValue = Core.Global.ALDEVIKAuthenticationMode.SSO + "|" + base.User.Identity.Name;
                }
                else if (cookieValues != null && !cookieValues.Cookies.Any(c => string.Equals(c.Name, "IsAdmin", StringComparison.OrdinalIgnoreCase)))
                {
                    if (EnvironmentVariablesManager.ALDEVIKAuthenticationMode == ALDEVIKAuthenticationMode.ADFS)
                    {
                        // The user name is read from a mode-specific cookie in the same header
                        // that carries sessionToken.
                        resultValue = ALDEVIKAuthenticationMode.ADFS + "|" + cookieValues["AdfsUser"].Value;
                    }
                    else if (EnvironmentVariablesManager.ALDEVIKAuthenticationMode == ALDEVIKAuthenticationMode.OIDC)
                    {
                        resultValue = ALDEVIKAuthenticationMode.OIDC + "|" + cookieValues["OidcUser"].Value;
                    }
                    else if (EnvironmentVariablesManager.ALDEVIKAuthenticationMode == ALDEVIKAuthenticationMode.SAML2)
                    {
                        resultValue = ALDEVIKAuthenticationMode.SAML2 + "|" + cookieValues["SamlUser"].Value;
                    }
                }
            }
            else if (!string.IsNullOrEmpty(param) && param == "versionNumber")
            {
                // Version of the assembly running this code, written as four dotted parts, for
                // example 1.2.0.0.
                resultValue = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
            else if (!string.IsNullOrEmpty(param) && param == "IsContainerEnvironment")
            {
                // An unset flag counts as false, so the reply is always "True" or "False".
                resultValue = EnvironmentVariablesManager.IsContainerEnvironment.GetValueOrDefault().ToString();
            }
            else 
            {
                return NotFound();
            }

            return Ok(resultValue);
        }
    }
}
