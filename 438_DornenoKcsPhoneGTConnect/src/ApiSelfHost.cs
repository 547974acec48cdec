/*
 * Hosts the Web API controllers in-process on localhost over HTTP at the configured webhook port,
 * and keeps serving until a line is read from the console.
 */
using log4net;
using System;
using System.Web.Http;
using System.Web.Http.SelfHost;

namespace Dorneno.Kcs.Phone.GTConnect
{
    public static class ApiSelfHost
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(ApiSelfHost));

        public static void Start()
        {
            try
            {
                // Configure self hosting
                var config = new HttpSelfHostConfiguration(string.Format("http://localhost:{0}", HandlerSettings.WebHookPortNumber));
                config.Routes.MapHttpRoute("API Default", "api/{controller}/{action}/{id}", new { id = RouteParameter.Optional });

                // Start web server
                using (HttpSelfHostServer server = new HttpSelfHostServer(config))
                {
                    server.OpenAsync().Wait();
                    // Blocks the calling thread; once a line arrives the using block ends, and
                    // disposing the server stops it.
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
