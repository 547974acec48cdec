/*
 * Configures the ASP.NET application at startup: a Web API route, the CORS and formatter setup,
 * and an optional SignalR connect timeout. It then hands over to the base class's start logic
 * last, so that runs only if these steps succeed.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Web;
using Microsoft.AspNet.SignalR;
using System;
using System.Net.Http.Formatting;
using System.Web.Http;
using System.Web.Routing;

namespace Dorneno.Kcs.SystemComponents.Web
{
    public class Global : RebusWeb
    {
        protected override void Application_Start(object sender, EventArgs e)
        {
            // Controller and action both come from the path, so "Items/Get/5" calls Get on Items,
            // and "Items/List" works without an id.
            RouteTable.Routes.MapHttpRoute(
               name: "DefaultApi",
               routeTemplate: "{controller}/{action}/{id}",
               defaults: new { id = RouteParameter.Optional }
           );

            GlobalConfiguration.Configure(Register);

            // The setting is in seconds. A missing or empty value keeps SignalR's default, while a
            // non-numeric value makes int.Parse throw before base.Application_Start runs.
            if (!string.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["TransportConnectTimeout"]))
            {
                GlobalHost.Configuration.TransportConnectTimeout = TimeSpan.FromSeconds(int.Parse(System.Configuration.ConfigurationManager.AppSettings["TransportConnectTimeout"]));
            }
            base.Application_Start(sender, e);
        }

        public static void Register(HttpConfiguration config)
        {
            config.EnableCors();

            // Only XML and JSON remain, and XML is added first, so it is chosen when the Accept
            // header matches neither.
            config.Formatters.Clear();
            config.Formatters.Add(new XmlMediaTypeFormatter());
            config.Formatters.Add(new JsonMediaTypeFormatter());
        }

        protected void Session_Start(object sender, EventArgs e)
        {

        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {

        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {

        }

        protected void Application_Error(object sender, EventArgs e)
        {

        }

        protected void Session_End(object sender, EventArgs e)
        {
            
        }

        protected override void Application_End(object sender, EventArgs e)
        {
            base.Application_End(sender, e);
        }
    }
}
