/*
 * Application-wide event handlers. Application_Start runs once and sets up tracing, optional
 * SignalR hubs, configuration sync, the validation mode, optional ADFS, login settings, and the
 * Web API routes and JSON formatting. On each request, BeginRequest maps "~/aspx/" paths to the
 * application root. AuthenticateRequest applies ADFS and rejects requests that fail the XSRF
 * check. PreSendRequestHeaders adds security headers and cookie settings, and EndRequest secures
 * cookies again and removes a per-request cache entry. The static settings object is shared by all
 * requests and decides, through UseAdfs, whether the ADFS steps run.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using Microsoft.AspNet.SignalR;
using System.Web.Routing;
using System.Web.SessionState;
using Microsoft.Security.Application;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Dorneno.DornenoApp;
using Dorneno.TorraDex;
using Dorneno.EvdaBex;
using Dorneno.Zgw.Zrc.Web;
using Dorneno.Zgw.Drc.Web;
using Dorneno.Zgw.Brc.Web;
using SydaFen.RestApi;
using System.Web.Http;
using Dorneno.ADFS;
using WelteRia;



namespace Dorneno.SydaFen
{
    public class Global : System.Web.HttpApplication
    {
        /// <summary>
        /// Key of the per-request flag that is set once the response headers have gone out.
        /// </summary>
        private const string HeadersSent = "HeadersSent";
        /// <summary>
        /// Pipe-delimited list of file names that are rewritten internally instead of redirected.
        /// The outer pipes let a lookup of "|name|" match whole names only.
        /// </summary>
        private const string URLREWRITEPATHFILES = @"|decosdirect.asmx|ddcstream.axd|";
        private static DornenoEnvironmentAppSettings m_AppSettings = new DornenoEnvironmentAppSettings();
        /// <summary>
        /// When ADFS is enabled, each read first initializes the global ADFS configuration. The
        /// global configuration is returned in either case.
        /// </summary>
        public static AdfsConfig AdfsConfig 
        { 
            get {
                if (UseAdfs) CommonShared.InitializeAdfsGlobalConfig();
                return AdfsConfig.GlobalConfig; 
            } 
        }       
        /// <summary>
        /// Evaluated on every access and used by every ADFS branch in this class.
        /// </summary>
        private static bool UseAdfs
        {
            get
            {
                return DornenoGlobal.ConvertNullToBool(m_AppSettings["USEADFS"]);
            }
        }

        protected void Application_Start(object sender, EventArgs e)
        {
            App.ConfigureTracing();
            if (Config.UseSignalR())
			{
                // Hubs are mapped only when the configuration enables SignalR, with cross-domain
                // calls allowed.
                var config = new HubConfiguration();
                config.EnableCrossDomain = true;
                RouteTable.Routes.MapHubs(config);
            }

            CommonShared.UpdateWebConfigFromAppSettings();

            // The call goes through a separate method, so a runtime without the validation
            // settings type fails when that method is compiled, inside this try, and not when
            // Application_Start itself is compiled.
            try
            {
                SetUnobtrusiveValidationModeNone();
            }
            catch (TypeLoadException)
            {
                // Mono's System.Web has no ValidationSettings: its validators never use the unobtrusive mode.
            }

            if (UseAdfs)
            {
                CommonShared.AdfsApplicationStart();
            }

            RegisterLogin.InitializeFromAppSettings();

            // Register route table for ZGW (REST) Web API.
            Dorneno.Zgw.Zrc.Web.WebApiConfig.Register(GlobalConfiguration.Configuration);
            Dorneno.Zgw.Drc.Web.WebApiConfig.Register(GlobalConfiguration.Configuration);
            Dorneno.Zgw.Brc.Web.WebApiConfig.Register(GlobalConfiguration.Configuration);
            // The application's own REST API is registered through Configure, which also
            // initializes the configuration. The three registrations above go into the same
            // configuration first.
            GlobalConfiguration.Configure(global::SydaFen.RestApi.WebApiConfig.Register);

            // Configure serialization formatters for converting Json responses to strongly written .net objects
            GlobalConfiguration.Configuration.Formatters.JsonFormatter.SerializerSettings.ReferenceLoopHandling = ReferenceLoopHandling.Ignore;
            // Together with the lines around it, replies omit null properties, ignore reference
            // loops and use camelCase names, so ItemKey is written as itemKey.
            GlobalConfiguration.Configuration.Formatters.JsonFormatter.SerializerSettings.NullValueHandling = NullValueHandling.Ignore;
            GlobalConfiguration.Configuration.Formatters.JsonFormatter.SerializerSettings.ContractResolver = new CamelCasePropertyNamesContractResolver();

            GlobalConfiguration.Configuration.EnsureInitialized();
        }

        /// <summary>
        /// NoInlining keeps this method compiled separately, which the TypeLoadException handling
        /// in Application_Start depends on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void SetUnobtrusiveValidationModeNone()
        {
            ValidationSettings.UnobtrusiveValidationMode = UnobtrusiveValidationMode.None;
        }

        /// <summary>
        /// ADFS handling runs before the XSRF check, which applies to every request. A failed check
        /// ends the request with a 401 HttpException.
        /// </summary>
        protected void Application_AuthenticateRequest(Object sender, EventArgs e)
        {
            if (UseAdfs)
            {
                CommonShared.HandleAdfsAuthenticateRequest(AdfsConfig, Request, Response, User);
            }
            
            if (!CommonShared.VerifyXSRFTokens())
            {
                // Sleep takes a long time(250ms) now, but normally this is OK.
                // In the following case for example we want it to avoid more XSRF failures:
                // - A lot of requests are being done when the application goes to new tab.
                // - The request in this case also is causing redirect for actions
                // - including the redirect() method for changing SameSite cookies attribute.
                // When the status is redirected, it will cause in the next step to redirect between login and portal pages 
                // while our client side JS redirects back to portal as there are some inconsistencies.
                Thread.Sleep(250);
                throw new HttpException(401, "Unauthorized");
            }
        }

        /// <summary>
        /// Logs unhandled errors unless ADFS is enabled and ClassicPipelineRedirect reports that it
        /// handled the request. HTTP errors are logged with the URL and file path, and other errors
        /// with the innermost exception's message. The error is not cleared here.
        /// </summary>
        protected void Application_Error(object sender, EventArgs e)
        {
            if (!UseAdfs || !CommonShared.ClassicPipelineRedirect(Request, Response, User, true))
            {
                Exception lastError = Server.GetLastError();
                if (lastError != null)
                {
                    Exception baseException = lastError.GetBaseException();
                    if (baseException is HttpException)
                    {
                        String filePath = Context.Request.FilePath;
                        System.Diagnostics.Trace.WriteLine("URL: " + HttpContext.Current.Request.Url + ";" +
                                                            " FilePath: " + filePath + ";" +
                                                            " Application Error: " + baseException.Message);
                    }
                    else
                    {
                        System.Diagnostics.Trace.WriteLine("Application Error:", baseException.Message);
                    }
                }
            }
        }

        protected void Application_PreSendRequestHeaders(object source, EventArgs e)
        {
            // During a forced logout, none of the header and cookie steps below are applied.
            if (CommonWeb.ForceLogout()) return;

            DornenoGlobal.WriteHeadersForSecureConnection(Request, Response);
            CommonWeb.WriteContentSecurityPolicyHeader(Request, Response);
            DornenoGlobal.SecureAllCookies(Request, Response);
            DornenoGlobal.SetCookieSameSite(Request);
            DornenoGlobal.SetJoinNowPersistentAuthCookies(Request, Response);
            // Marks the request so that later code can tell the headers are already sent.
            if (System.Web.HttpContext.Current != null)
            {
                System.Web.HttpContext.Current.Items[HeadersSent] = true;
            }
        }

        /// <summary>
        /// Secures cookies again with the extra flag set. It then removes the "CACHEDAPP" entry
        /// keyed by this request's timestamp ticks; the key matches only when it was built from the
        /// same request's Timestamp.
        /// </summary>
        protected void Application_EndRequest(object sender, EventArgs e)
        {
            DornenoGlobal.SecureAllCookies(Request, Response, true);
            
            var key = @"CACHEDAPP" + System.Web.HttpContext.Current.Timestamp.Ticks;
            System.Web.HttpContext.Current.Items.Remove(key);
        }

        /// <summary>
        /// Requests below "~/aspx/", in any case, are sent to the same page at the application
        /// root.
        /// </summary>
        protected void Application_BeginRequest(Object sender, EventArgs e)
        {
            if (AspxPathRequested())
            {
                RedirectToParent();
            }
        }

        /// <summary>
        /// Lowercases the app-relative path, drops the "aspx/" folder and appends the query
        /// unchanged, so "~/Aspx/Item.aspx?Id=A" becomes "~/item.aspx?Id=A". Files listed in
        /// URLREWRITEPATHFILES are rewritten in place so the request continues with no round trip;
        /// every other file gets a 301 redirect.
        /// </summary>
        private void RedirectToParent()
        {
            try
            {
                string path = Request.AppRelativeCurrentExecutionFilePath.ToLower().Replace("~/aspx/", "~/");
                string fileName = string.Empty;
                if (!string.IsNullOrEmpty(Request.Url.LocalPath))
                {
                    fileName = System.IO.Path.GetFileName(Request.Url.LocalPath).ToLower().Trim();
                }
                if (!string.IsNullOrEmpty(Request.Url.Query))
                {
                    path += Request.Url.Query;
                }
                if (URLREWRITEPATHFILES.IndexOf("|" + fileName + "|") >= 0)
                {
                    System.Web.HttpContext.Current.RewritePath(path);
                }
                else
                {
                    // RedirectPermanent ends the response by throwing ThreadAbortException, and
                    // the catch below ignores it so it is not traced as an error.
                    Response.RedirectPermanent(path);
                }
            }
            catch(ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// True only for a non-null request whose app-relative path starts with "~/aspx/", ignoring
        /// case.
        /// </summary>
        private bool AspxPathRequested()
        {
            return Request != null && !string.IsNullOrEmpty(Request.AppRelativeCurrentExecutionFilePath) && Request.AppRelativeCurrentExecutionFilePath.StartsWith("~/aspx/", StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
