/*
 * Starts a self-hosted Web API server on localhost that routes api/{controller}/{action}/{id} to
 * controllers, and blocks the calling thread while it runs.
 */
using System;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.SelfHost;
using log4net;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Phone.Anywhere365
{
	public static class ApiSelfHost
	{
		private static readonly ILog _logger = LogManager.GetLogger(typeof(ApiSelfHost));

		public static void Start()
		{
			try
			{
				// Outside a container the port comes from HandlerSettings.PortNumber; inside one
				// it is fixed at 81.
				HttpSelfHostConfiguration config = (EnvironmentVariablesManager.IsContainerEnvironment == false) ? new HttpSelfHostConfiguration(string.Format("http://localhost:{0}", HandlerSettings.PortNumber)) : new HttpSelfHostConfiguration("http://localhost:81");

				config.Routes.MapHttpRoute(
					name: "API Default",
					routeTemplate: "api/{controller}/{action}/{id}",
					defaults: new { id = RouteParameter.Optional });

				using (HttpSelfHostServer server = new HttpSelfHostServer(config))
				{
					server.OpenAsync().Wait();
					// The loop never ends, so Start returns only if building or opening the server
					// fails, after logging the error.
					while (true)
					{
						System.Threading.Thread.Sleep(2000);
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
