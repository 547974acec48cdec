/*
 * Starts a Web API self-host on the local machine with routes of the form {controller}/{action},
 * so a path such as Foo/Bar calls action Bar on FooController. It then blocks its thread for good
 * so the server stays open. Errors while setting up or opening are logged and end the method with
 * no server left running.
 */
using log4net;
using System;
using System.Net.Http;
using System.Threading;
using System.Web.Http;
using System.Web.Http.ExceptionHandling;
using System.Web.Http.SelfHost;

namespace Dorneno.Kcs.Container.Startup
{
    public static class ApiSelfHost
    {
        readonly static ILog _logger = LogManager.GetLogger(typeof(ApiSelfHost));

        public static void Start()
        {
            try
            {
                var config = new HttpSelfHostConfiguration("http://localhost");

                config.Routes.MapHttpRoute(
                    name: "API Default",
                    routeTemplate: "{controller}/{action}",
                    defaults: new { id = RouteParameter.Optional }
                );

                Console.WriteLine("Initiating Selfhosting API at http://localhost");

                using (HttpSelfHostServer server = new HttpSelfHostServer(config))
                {
                    // Wait blocks until the listener is open, so the sleep loop below starts only
                    // once requests can be served.
                    server.OpenAsync().Wait();
                    while (true)
                    {
                        Thread.Sleep(2000);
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
