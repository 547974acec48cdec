/*
 * Hooks into the ASP.NET application lifecycle. At start it registers the Web API configuration
 * and loads the log4net XML settings. On each request it adds a CORS origin header taken from the
 * configured application URL and ends preflight OPTIONS requests early.
 */
using static Dorneno.Kcs.Configuration.ApplicationSettings;
using log4net;
using System;
using System.Web;
using System.Web.Http;

namespace Dorneno.Kcs.SystemComponents.WebApi
{
    public class WebApiApplication : HttpApplication
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(WebApiApplication));
        protected void Application_Start()
        {
            _logger.Debug("[Start] Webapi: Application_Start");

            // A startup exception is logged and swallowed, so the application keeps running even
            // if registration failed part-way.
            try
            {
                GlobalConfiguration.Configure(WebApiConfig.Register);

                // load the XML config
                log4net.Config.XmlConfigurator.Configure();
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            _logger.Debug("[End] Webapi: Application_Start");
        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {
            try
            {
                // Read Cors url
                string headers = EnvironmentVariable.ApplicationUrl;

                // When the URL is empty, no CORS header is added and OPTIONS requests go on into
                // the normal pipeline.
                if (!string.IsNullOrEmpty(headers))
                {
                    // Cors setting
                    HttpContext.Current.Response.AddHeader("Access-Control-Allow-Origin", headers);

                    // This means browser wants to check if the server allows CORS
                    if (HttpContext.Current.Request.HttpMethod == "OPTIONS")
                    {
                        // Preflight answers allow only GET and the sessionToken and Accept
                        // headers; Response.End then stops processing, so no controller runs.
                        HttpContext.Current.Response.AddHeader("Access-Control-Allow-Methods", "GET");
                        HttpContext.Current.Response.AddHeader("Access-Control-Allow-Headers", "sessionToken, Accept");

                        // tell browser to stop after get response
                        HttpContext.Current.Response.End();
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }
    }
}
