/*
 * Builds the OWIN pipeline by applying the CORS policy from HubHelper and then serving SignalR
 * under /signalr. CORS is registered first so it covers those requests.
 */
using Microsoft.AspNet.SignalR;
using Microsoft.Owin.Cors;
using Dorneno.Kcs.Core.Web;
using Microsoft.Owin;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Owin;

namespace Dorneno.Kcs.SystemComponents.Web
{
    public class Startup
    {
        public void Configuration(IAppBuilder app)
        {
            var corsOption = HubHelper.GetCorsOption("");
            // Without a policy, the method returns before SignalR is mapped, so no hub endpoint
            // exists at all.
            if (corsOption == null)
            {
                return;
            }
            app.UseCors(corsOption);

            app.Map("/signalr", map =>
            {
                // JSONP stays off so cross-origin clients go through the CORS policy.
                var hubConfiguration = new HubConfiguration { EnableJSONP = false };
                map.RunSignalR(hubConfiguration);
            });
        }
    }
}
