/*
 * Hosts an in-process Web API over HTTP on localhost, routing requests of the form
 * api/{controller}/{action}/{id} with an optional id. Start builds the URL, opens the server and
 * then blocks its calling thread for good, so it needs a thread that may be tied up. Any exception
 * during setup is logged and Start then returns.
 */
using System;
using System.Threading;
using log4net;
using System.Web.Http;
using System.Net.Http;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json;
using System.Net.Http.Formatting;
using System.Web.Http.SelfHost;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.SocialMedia.WhatsApp
{
    public static class ApiSelfHost
    {
        static readonly ILog _logger = LogManager.GetLogger(typeof(ApiSelfHost));

        public static void Start()
        {
            try
            {
                string url = (EnvironmentVariablesManager.IsContainerEnvironment == false)
                     ? string.Format("http://localhost:{0}", HandlerSettings.WebHookPortNumber) : "http://localhost:81";

                HttpSelfHostConfiguration httpConfiguration = new HttpSelfHostConfiguration(url);

                httpConfiguration.Routes.MapHttpRoute(
                    name: "API Default",
                    routeTemplate: "api/{controller}/{action}/{id}",
                    defaults: new { id = RouteParameter.Optional }
                );

                _logger.DebugFormat("Hosting URL: {0}", url);
                using (HttpSelfHostServer server = new HttpSelfHostServer(httpConfiguration))
                {
                    server.OpenAsync().Wait();
                    // The endless sleep keeps execution inside the using block, because leaving it
                    // would dispose the server and stop it listening.
                    while (true)
                    {
                        Thread.Sleep(2000);
                    }
                };
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }
    }
}
