/*
 * Sets up the OWIN pipeline. CORS options are fetched from HubHelper, and if none are returned the
 * method exits before registering anything, so neither CORS nor SignalR is mapped.
 */
namespace Dorneno.Kcs.Issues.Web
{
    using Dorneno.Kcs.Core.Web;
    using Microsoft.AspNet.SignalR;
    using Microsoft.Owin.Cors;
    using Owin;

    /// <summary>
    ///  Startup class
    /// </summary>
    public class Startup
    {
        /// <summary>
        ///  Defines Start Configuration
        /// </summary>
        /// <param name="app">IAppBuilder type</param>
        public void Configuration(IAppBuilder app)
        {
            CorsOptions corsOption = HubHelper.GetCorsOption("");
            if (corsOption == null)
            {
                return;
            }

            app.UseCors(corsOption);
            // SignalR is mounted under /signalr with JSONP disabled and detailed errors sent to
            // clients.
            app.Map("/signalr", map =>
            {
                var hubConfiguration = new HubConfiguration();
                hubConfiguration.EnableJSONP = false;
                hubConfiguration.EnableDetailedErrors = true;
                map.RunSignalR(hubConfiguration);
            });
        }
    }
}
