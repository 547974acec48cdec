namespace Dorneno.Kcs.SocialMedia.Web
{
    using Dorneno.Kcs.Core.Web;
    using Microsoft.AspNet.SignalR;
    using System;
    using System.Configuration;
    using System.Net.Http.Formatting;
    using System.Web.Http;
    using System.Web.Routing;

    /// <summary>
    /// Global Application.
    /// </summary>
    public class Global : RebusWeb
    {
        /// <summary>
        /// Handles the start application method of the Http application.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        protected override void Application_Start(object sender, EventArgs e)
        {
            // Routes include the action name, so Web API controllers are called by action rather
            // than only by HTTP verb.
            RouteTable.Routes.MapHttpRoute(
                "DefaultApi",
                "{controller}/{action}/{id}",
                new { id = RouteParameter.Optional });

            // Register runs inside Configure, which finalizes the Web API configuration once
            // Register returns.
            GlobalConfiguration.Configure(Register);

            // Set SignalR TransportConnectTimeout.
            if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["TransportConnectTimeout"]))
            {
                // The setting is read as whole seconds; a value that is not an integer makes
                // int.Parse throw and stops application start. When the setting is missing or
                // empty, the SignalR default stays in place.
                GlobalHost.Configuration.TransportConnectTimeout =
                    TimeSpan.FromSeconds(int.Parse(ConfigurationManager.AppSettings["TransportConnectTimeout"]));
            }

            // The base start runs last, after routes, Web API and the SignalR timeout are already
            // set.
            base.Application_Start(sender, e);
        }

        /// <summary>
        /// Registers the specified configuration.
        /// </summary>
        /// <param name="config">The configuration.</param>
        public static void Register(HttpConfiguration config)
        {
            // Enables attribute-based cross-origin support for Web API controllers. This is
            // separate from the OWIN CORS set up for SignalR in Startup.
            config.EnableCors();

            // Clearing removes the default formatters, so only the two added below are used for
            // content negotiation.
            config.Formatters.Clear();
            // XML is added before JSON, so it is the first formatter tried when a request does not
            // settle which format it wants.
            config.Formatters.Add(new XmlMediaTypeFormatter());
            config.Formatters.Add(new JsonMediaTypeFormatter());
        }

        /// <summary>
        /// Called when the application session starts.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void Session_Start(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Called when a new request comes in for the application.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void Application_BeginRequest(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Called when an attempt to authenticate the use is made.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Called when an unhandled exception occurs in the application.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void Application_Error(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Called when the session ends.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void Session_End(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Called when the application ends.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected override void Application_End(object sender, EventArgs e)
        {
            base.Application_End(sender, e);
        }
    }
}
