namespace Dorneno.Kcs.Issues.Web
{
    using System;
    using System.Configuration;
    using System.Web.Http;
    using Dorneno.Kcs.Core.Web;
    using log4net;
    using Microsoft.AspNet.SignalR;
    using Microsoft.AspNet.SignalR.Hubs;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Serialization;

    /// <summary>
    /// Global Class derived from RebusWeb
    /// </summary>
    public class Global : RebusWeb
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(Global));
        /// <summary>
        /// Application_Start Method
        /// </summary>
        /// <param name="sender">source of event</param>
        /// <param name="e">Event argument</param>
        protected override void Application_Start(object sender, EventArgs e)
        {
            System.Web.Routing.RouteTable.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "{controller}/{action}/{id}",
                defaults: new { id = RouteParameter.Optional }
            );
            GlobalConfiguration.Configure(Register);
            if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["TransportConnectTimeout"]))
            {
                GlobalHost.Configuration.TransportConnectTimeout = TimeSpan.FromSeconds(int.Parse(ConfigurationManager.AppSettings["TransportConnectTimeout"]));
            }
            GlobalHost.HubPipeline.AddModule(new ExceptionLoggerHubPipelineModule());
            base.Application_Start(sender, e);
        }

        public static void Register(HttpConfiguration config)
        {
            // Web API configuration and services
            config.EnableCors();
            config.Formatters.Clear();
            config.Formatters.Add(new System.Net.Http.Formatting.XmlMediaTypeFormatter());
            config.Formatters.Add(new System.Net.Http.Formatting.JsonMediaTypeFormatter());
        }

        /// <summary>
        /// Session_Start Method
        /// </summary>
        /// <param name="sender">source of event</param>
        /// <param name="e">Event argument</param>
        protected void Session_Start(Object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Application_BeginRequest Method
        /// </summary>
        /// <param name="sender">source of event</param>
        /// <param name="e">Event argument</param>
        protected void Application_BeginRequest(Object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Application_AuthenticateRequest Method
        /// </summary>
        /// <param name="sender">source of event</param>
        /// <param name="e">Event argument</param>
        protected void Application_AuthenticateRequest(Object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Application_Error Method
        /// </summary>
        /// <param name="sender">source of event</param>
        /// <param name="e">Event argument</param>
        protected void Application_Error(Object sender, EventArgs e)
        {
            Exception lastError = Server.GetLastError();
            _logger.Error("Application error occured", lastError);
        }

        /// <summary>
        /// Session_End Method
        /// </summary>
        /// <param name="sender">source of event</param>
        /// <param name="e">Event argument</param>
        protected void Session_End(Object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Application_End Method
        /// </summary>
        /// <param name="sender">source of event</param>
        /// <param name="e">Event argument</param>
        protected override void Application_End(object sender, EventArgs e)
        {
            base.Application_End(sender, e);
        }
    }
}
