/*
 * Sets up OWIN startup: it applies the CORS options from HubHelper and serves SignalR hubs under
 * /signalr with JSONP disabled.
 */
using System.Web;

using Microsoft.AspNet.SignalR;
using Microsoft.Owin;
using Microsoft.Owin.Cors;
using Owin;
using Dorneno.Kcs.Core.Web;


namespace Dorneno.Kcs.Phone.Web
{
    public class Startup
    {
        public void Configuration(IAppBuilder app)
        {
            var cors = HubHelper.GetCorsOption("");

            // When no CORS option is returned, both the CORS and SignalR setup are skipped.
            if (cors == null)
                return;

            app.UseCors(cors);

            app.Map("/signalr", map => {
                var hubConfiguration = new HubConfiguration
                {
                    EnableJSONP = false
                };
                map.RunSignalR(hubConfiguration);
            });
        }
    }
}
