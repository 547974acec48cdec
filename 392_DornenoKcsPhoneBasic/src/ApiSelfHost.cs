using log4net;
using System;
using System.Threading;
using Dorneno.Kcs.Core.Global;
using System.Web.Http;
using System.Web.Http.SelfHost;

namespace Dorneno.Kcs.Phone.Basic
{
    /// <summary>
    /// Hosts the local Web API endpoint and keeps this thread busy for as long as the process runs,
    /// so the caller never returns from Start.
    /// </summary>
    public static class ApiSelfHost
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(ApiSelfHost));
        public static void Start()
        {
            try
            {
                // Modified to accommodate multiple environment with single config file, post containerisation
                // When executed in container we are setting up hostname and port number
                HttpSelfHostConfiguration config = EnvironmentVariablesManager.IsContainerEnvironment == false ?
                    new HttpSelfHostConfiguration($"http://localhost:{HandlerSettings.PortNumber}") :
                    new HttpSelfHostConfiguration("http://localhost:81");

                // Don't enable attribute based routing (using route config table)
                config.Routes.MapHttpRoute(
                      name: "API Default",
                      routeTemplate: "api/{controller}/{action}/{id}",
                      defaults: new { id = System.Web.Http.RouteParameter.Optional });

                using (var server = new HttpSelfHostServer(config))
                {
                    // The server must be open before the loop starts, and the loop keeps the using
                    // block from disposing it. Leaving the loop would close the endpoint.
                    server.OpenAsync().Wait();
                    while (true)
                    {
                        Thread.Sleep(2000);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure to open the server is only logged and Start returns, so the process
                // can carry on with no web endpoint.
                _logger.Error(ex);
            }
        }
    }
}
