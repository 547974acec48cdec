/*
 * Authorizes Web API actions by Basic credentials sent in an AuthToken request header rather than
 * the standard Authorization header. The header is decoded into a user name and password, which
 * are compared with the BasicAuthUserName and BasicAuthPassword app settings, or with built-in
 * values when those settings are absent. User names match ignoring case, while passwords must
 * match exactly. A missing, malformed or mismatching header denies access.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Http;
using System.Web.Http.Controllers;

namespace Dorneno.Kcs.Web.Api.Security
{
    public class BasicAuth : AuthorizeAttribute
    {
        protected override bool IsAuthorized(HttpActionContext actionContext)
        {
            HttpContext ctx = HttpContext.Current;
            if (!ctx.Request.Headers.AllKeys.Contains("AuthToken"))
                return false;

            string[] usernamePassword = ParseAuthHeader(ctx.Request.Headers["AuthToken"]);
            if (usernamePassword != null)
            {
                // The built-in account, unless the installation's Web.config sets its own.
                string userName = ConfigurationManager.AppSettings["BasicAuthUserName"] ?? "kcs";
                string password = ConfigurationManager.AppSettings["BasicAuthPassword"] ?? "<password>";
                if (string.Compare(usernamePassword[0], userName, StringComparison.OrdinalIgnoreCase) == 0 && string.Compare(usernamePassword[1], password, StringComparison.Ordinal) == 0)
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Expects "Basic", then one separator character, then Base64 of "user:password", which is
        /// why Substring(6) skips six characters. The split limit of 2 keeps any further colons in
        /// the password, so "a:b:c" gives ["a", "b:c"]. Invalid Base64 raises FormatException, and
        /// a header shorter than six characters raises ArgumentOutOfRangeException, which is an
        /// ArgumentException; both return null.
        /// </summary>
        private static string[] ParseAuthHeader(string authHeader)
        {
            // Check this is a Basic Auth header 
            if (authHeader == null || authHeader.Length == 0 || !authHeader.StartsWith("Basic"))
                return null;

            // Pull out the Credentials with are seperated by ':' and Base64 encoded 
            string[] credentials;
            try
            {
                string base64Credentials = authHeader.Substring(6);
                credentials = Encoding.ASCII.GetString(Convert.FromBase64String(base64Credentials)).Split(new char[] { ':' }, 2);
            }
            catch (FormatException)
            {
                return null;
            }
            catch (ArgumentException)
            {
                return null;
            }

            if (credentials.Length != 2 || string.IsNullOrEmpty(credentials[0]) || string.IsNullOrEmpty(credentials[0]))
                return null;

            // Okay this is the credentials 
            return credentials;
        }
    }
}
