/*
 * Serves liveness and readiness endpoints over a self-hosted Web API.
 * HealthServer.StartHealthServer stores the app in HealthController's static field before opening
 * a listener on the configured health port, so readiness can reflect the app's database
 * connection.
 */
using System.Web.Http.Results;
using Newtonsoft.Json;

namespace Dorneno.BackgroundServices.ContinuousBackgroundServices
{
    using System;
    using System.Diagnostics;
    using System.Web.Http;
    using System.Web.Http.SelfHost;
    using Dorneno.DornenoApp;
    using Dorneno.EvdaBex;


    /// <summary>
    /// HealthController implementing health endpoint for k8s probes
    /// Note this controller does not inherit from BaseController because no Dorneno auth vars will be passed.
    /// </summary>
    public class HealthController : ApiController
    {
        /// <summary>
        /// Static and set by StartHealthServer; until then IsReady answers false.
        /// </summary>
        internal static App DornenoApp;

        /// <summary>
        /// Called by k8s liveness probe
        /// </summary>
        [System.Web.Http.HttpGet]
        public bool IsAlive()
        {
            // Answers true whenever the listener can serve a request at all.
            return true;
        }

        /// <summary>
        /// Called by k8s readiness probe
        /// </summary>
        [System.Web.Http.HttpGet]
        public bool IsReady()
        {
            try
            {
                if (DornenoApp == null)
                {
                    return false;
                }

                // Ready only while the data connection validates; any exception is traced and
                // reported as not ready.
                return DornenoApp.DataConn.ValidConnection();
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return false;
        }
    }

    /// <summary>
    /// HealthServer
    /// </summary>
    public class HealthServer
    {
        private App m_App;

        public HealthServer(App oApp)
        {
            m_App = oApp;
        }

        public void StartHealthServer()
        {
            try
            {
                HealthController.DornenoApp = m_App;

                HttpSelfHostConfiguration config = new HttpSelfHostConfiguration(string.Format("http://localhost:{0}", DornenoGlobal.HealthApiPort));
                // Replaces the JSON formatter's settings with a fresh default instance.
                config.Formatters.JsonFormatter.SerializerSettings = new JsonSerializerSettings();
                // With this template the probes reach the actions as Health/IsAlive and
                // Health/IsReady.
                config.Routes.MapHttpRoute(
                    name: "HealthApi",
                    routeTemplate: "{controller}/{action}/{id}",
                    defaults: new { id = RouteParameter.Optional }
                );

                HttpSelfHostServer server = new HttpSelfHostServer(config);
                // Blocks until the listener is open; a failure is traced and swallowed, so the
                // caller carries on without health endpoints.
                server.OpenAsync().Wait();
                Trace.WriteLine("Health api started on " + config.BaseAddress?.ToString());
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
        }
    }
}
