/*
 * Sets up the web application at startup: it maps one Web API route, enables CORS, limits
 * formatters to XML and JSON, optionally sets the SignalR transport connect timeout from app
 * settings, then runs the RebusWeb base startup. Shutdown defers to the base class, and the other
 * event handlers do nothing.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using System.Web.Routing;

namespace Dorneno.Kcs.Tasks.Web
{
    using System.Net.Http.Formatting;

    using Microsoft.AspNet.SignalR;

    using Rebus.Config;
    using Rebus.Handlers;
    using Rebus.Log4Net;
    using Rebus.Logging;
    using Rebus.Messages;
    using Rebus.Subscriptions;
    using Rebus.Transport;
    using Rebus.Transport.InMem;
    using Dorneno.Kcs.Core.Web;
	using Dorneno.Kcs.Tasks.Messages;
	using Dorneno.Kcs.Tasks.Dtos;
	using Dorneno.Kcs.Core.Messages;
	using Dorneno.Kcs.Sessions.Messages;
	using Dorneno.Kcs.Sessions.Dtos;
	using Dorneno.Kcs.Core.Dtos;
    using Dorneno.Kcs.Core.Global;

    public class Global : RebusWeb
	{
		protected override void Application_Start(object sender, EventArgs e)
		{
			// For example "tasks/list/5" gives controller tasks, action list and id 5, and the id
			// segment may be left off.
			RouteTable.Routes.MapHttpRoute(
				name: "DefaultApi",
				routeTemplate: "{controller}/{action}/{id}",
				defaults: new { id = RouteParameter.Optional }
			);

            GlobalConfiguration.Configure(Register);

            // A missing or empty setting keeps the SignalR default. A value that is not a whole
            // number of seconds makes int.Parse throw during startup.
            if(!string.IsNullOrEmpty(ConfigurationManager.AppSettings["TransportConnectTimeout"]))
            {
                GlobalHost.Configuration.TransportConnectTimeout = TimeSpan.FromSeconds(
                    int.Parse(ConfigurationManager.AppSettings["TransportConnectTimeout"]));
            }

            // The base startup runs only after routes and the SignalR timeout are in place.
            base.Application_Start(sender, e);
		}

		public static void Register(HttpConfiguration config)
		{
			config.EnableCors();

			// Clearing first leaves exactly these two formatters, with XML ahead of JSON.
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
