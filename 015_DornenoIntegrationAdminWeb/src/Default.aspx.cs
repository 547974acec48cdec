/*
 * Serves the entry page that hosts the Angular application. Page_Load first checks the user by
 * using the Token cookie's value as a cache key for a RESTToken. Without a valid token, the
 * browser is sent to the OAuth authorization URL with Login.aspx as the return path, and a valid
 * non-admin user goes to NotAuthorizedError.aspx. For users who pass, it scans the built Angular
 * output folder and fills AngularScripts and AngularStyles with tag markup for the page to emit.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dorneno.Integrations.Admin.Services;
using Dorneno.Integrations.Common.Caching;
using Dorneno.Integrations.Admin.Dtos.RESTAPI;
using log4net;

namespace Dorneno.Integration.Admin.Web
{
    public partial class Default : System.Web.UI.Page
    {
        private static ILog logger = LogManager.GetLogger(typeof(Default));
        /// <summary>
        /// These stay empty when the build folder is missing or the scan fails, so the page then
        /// renders without the app.
        /// </summary>
        protected string AngularScripts = "";
        protected string AngularStyles = "";
        protected void Page_Load(object sender, EventArgs e)
        {

            using (var ctx = new ServiceContext())
            {
                string accessToken = CookieService.GetCookie("Token");
                IRESTClientOAuth client = new RestClientOAuth(ctx);
                RESTToken restToken = CacheManager.Get<RESTToken>(accessToken);
                if (string.IsNullOrWhiteSpace(accessToken) || restToken == null || !client.VerifyAccessToken(restToken))
                {
                    logger.Debug("Sending authorization request");

                    // Response.Redirect with one argument ends the response, so nothing below runs
                    // after a redirect.
                    Response.Redirect(ResolveClientUrl(client.GetAuthorizationUrl("DIAWeb/Login.aspx")));
                }
                else if (!client.IsAdminUser(restToken))
                    Response.Redirect("NotAuthorizedError.aspx");
            }

            // Load Angular scripts dynamically
            try
            {
                var angularDistPath = Server.MapPath("~/AngularApp/dist/angular-app/browser");
                if (Directory.Exists(angularDistPath))
                {
                    // Each bundle is found by its name prefix, skipping source maps; if several
                    // files match, whichever Directory.GetFiles returns first is taken.
                    var polyfillFiles = Directory.GetFiles(angularDistPath, "polyfills*.js")
                        .Where(f => !f.EndsWith(".map"))
                        .FirstOrDefault();
                    var scriptsFiles = Directory.GetFiles(angularDistPath, "scripts*.js")
                        .Where(f => !f.EndsWith(".map"))
                        .FirstOrDefault();
                    var mainFiles = Directory.GetFiles(angularDistPath, "main*.js")
                        .Where(f => !f.EndsWith(".map"))
                        .FirstOrDefault();

                    // Tags are emitted as polyfills, then the deferred scripts bundle, then main;
                    // any bundle that was not found is left out.
                    string scripts = "";
                    if (polyfillFiles != null)
                        scripts += "<script src=\"AngularApp/dist/angular-app/browser/" + Path.GetFileName(polyfillFiles) + "\" type=\"module\"></script>";

                    // Scripts bundle (defer)
                    if (scriptsFiles != null)
                        scripts += "<script src=\"AngularApp/dist/angular-app/browser/" + Path.GetFileName(scriptsFiles) + "\" defer></script>";

                    // Load main application script
                    if (mainFiles != null)
                        scripts += "<script src=\"AngularApp/dist/angular-app/browser/" + Path.GetFileName(mainFiles) + "\" type=\"module\"></script>";

                    AngularScripts = scripts;

                    // Load Angular styles
                    var cssFiles = Directory.GetFiles(angularDistPath, "*.css")
                        .OrderBy(f => f)
                        .Select(f => "<link rel=\"stylesheet\" href=\"AngularApp/dist/angular-app/browser/" + Path.GetFileName(f) + "\" />");

                    // Stylesheets are sorted by path and emitted one link tag per line.
                    AngularStyles = string.Join(Environment.NewLine, cssFiles);

                }
            }
            catch (Exception ex)
            {
                logger.Error("Error while loading Angular scripts and styles.", ex);
            }

        }
    }
}
