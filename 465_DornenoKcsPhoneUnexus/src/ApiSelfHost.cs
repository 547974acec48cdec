/*
 * Opens an HTTP self-host for Web API controllers and keeps it open by blocking the calling
 * thread. Leaving the using block disposes the server, so the webhook lives only while Start is
 * blocked.
 */
using log4net;
using System;
using System.Net.Http.Headers;
using System.Web.Http;
using System.Web.Http.SelfHost;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Phone.Unexus
{
	public static class ApiSelfHost
	{
		private static readonly ILog _logger = LogManager.GetLogger(typeof(ApiSelfHost));

		/// <summary>
		/// Blocks the calling thread until a line is read from the console (inside a container,
		/// indefinitely), keeping the webhook open until then.
		/// </summary>
		public static void Start()
		{
			try
			{
				// Inside a container the port is fixed at 81, and
				// HandlerSettings.WebHookPortNumber is not used there.
				var configuration = EnvironmentVariablesManager.IsContainerEnvironment == false
					? new HttpSelfHostConfiguration(string.Format("http://localhost:{0}", HandlerSettings.WebHookPortNumber))
					: new HttpSelfHostConfiguration("http://localhost:81");

				_logger.DebugFormat("Opening webhook @ {0}", configuration.BaseAddress);

				// A POST to api/Phone/Webhook matches this route, with id optional.
				configuration.Routes.MapHttpRoute(
					name: "API Default",
					routeTemplate: "api/{controller}/{action}/{id}",
					defaults: new { id = RouteParameter.Optional }
				);

				using (var server = new HttpSelfHostServer(configuration))
				{
					server.OpenAsync().Wait();
					if (EnvironmentVariablesManager.IsContainerEnvironment == true)
						System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
					else
						Console.ReadLine();
				}
			}
			catch (Exception ex)
			{
				_logger.Error(ex);
			}
		}
	}
}
