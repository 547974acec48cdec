/*
 * Sets up the web application at start. It maps a default Web API route, limits Web API to XML and
 * JSON formatters, applies an optional SignalR connect timeout from app settings and adds the hub
 * error-logging module, then hands over to the base RebusWeb start-up. Unhandled request
 * exceptions are logged in Application_Error, and the other event handlers are empty.
 */
namespace Dorneno.Kcs.Tickets.Web
{
    using System;
    using System.Configuration;
    using System.Web;
    using System.Web.Http;
    using System.Web.Routing;
    using log4net;
    using Microsoft.AspNet.SignalR;
    public class Global : RebusWeb
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(Global));

        protected override void Application_Start(object sender, EventArgs e)
        {
            // A path a/b/7 binds controller a, action b and id 7; a/b alone also matches because
            // id is optional.
            RouteTable.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "{controller}/{action}/{id}",
                defaults: new { id = RouteParameter.Optional }
            );

            GlobalConfiguration.Configure(Register);

            //for eventing, set connection timeout
            if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["TransportConnectTimeout"]))
            {
                // The setting is read as whole seconds, so "30" gives 30 seconds; a non-numeric
                // value makes int.Parse throw during start-up.
                GlobalHost.Configuration.TransportConnectTimeout =
                TimeSpan.FromSeconds(int.Parse(ConfigurationManager.AppSettings["TransportConnectTimeout"]));
            }

            // Register signalr hub event handler for handling exceptions in case of hub
            GlobalHost.HubPipeline.AddModule(new ExceptionLoggerHubPipelineModule());

            base.Application_Start(sender, e);
        }

        public static void Register(HttpConfiguration config)
        {
            config.EnableCors();
            // With the defaults cleared, XML is listed before JSON, so XML is chosen when the
            // request's Accept header does not select either.
            config.Formatters.Clear();
            config.Formatters.Add(new System.Net.Http.Formatting.XmlMediaTypeFormatter());
            config.Formatters.Add(new System.Net.Http.Formatting.JsonMediaTypeFormatter());
        }

        protected void Session_Start(object sender, EventArgs e)
        {

        }

        protected void Application_BeginRequest(Object sender, EventArgs e)
        {

        }

        protected void Application_AuthenticateRequest(Object sender, EventArgs e)
        {

        }

        protected void Application_Error(Object sender, EventArgs e)
        {
            // The error is only logged, not cleared, so ASP.NET's normal error handling still
            // follows.
            Exception exc = Server.GetLastError();
            _logger.Error("Application error occured", exc);
        }

        protected void Session_End(Object sender, EventArgs e)
        {

        }

        protected override void Application_End(Object sender, EventArgs e)
        {
            base.Application_End(sender, e);
        }
    }
}
