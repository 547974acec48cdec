using Dorneno.Kcs.Core.Web;
using Microsoft.Owin;
using Owin;

namespace Dorneno.Kcs.Tasks.Web
{
    using Microsoft.AspNet.SignalR;
    using Microsoft.Owin.Cors;

    public class Startup
    {
        /// <summary>
        /// OWIN startup. Sets up CORS and the SignalR endpoint under "/signalr".
        /// </summary>
        public void Configuration(IAppBuilder app)
        {
            var option = HubHelper.GetCorsOption();
            // When no CORS option is returned, neither CORS nor the SignalR endpoint is
            // registered, so browsers have no real-time connection.
            if (option == null)
                return;
            // Registered before the map so cross-origin requests to "/signalr" pass through the
            // CORS policy.
            app.UseCors(option);
            app.Map("/signalr", map =>
            {
                // JSONP stays off so cross-origin clients go through the CORS policy.
                var hubConfiguration = new HubConfiguration
                {
                    EnableJSONP = false
                };
                // Run the SignalR pipeline. We're not using MapSignalR
                // since this branch is already runs under the "/signalr"
                // path.
                map.RunSignalR(hubConfiguration);
            });
        }
    }
}
