/*
 * Configures OWIN at start-up. It applies CORS options obtained from HubHelper, then mounts
 * SignalR at /signalr with JSONP off and detailed hub errors sent to clients.
 */
namespace Dorneno.Kcs.Tickets.Web
{
    using System.Configuration;
    using Owin;
    using Microsoft.AspNet.SignalR;
    using Microsoft.Owin.Cors;
    using Dorneno.Kcs.Core.Web;

    /// <summary>
    /// Note: the name of Startup class has to be 'Startup'
    /// </summary>
    public class Startup
    {
        public void Configuration(IAppBuilder app)
        {

            CorsOptions corsOptions = HubHelper.GetCorsOption("");
            // Without CORS options the method returns before mapping, so no /signalr endpoint is
            // set up.
            if (corsOptions == null)
            {
                return;
            }

            app.UseCors(corsOptions);

            app.Map("/signalr", map =>
            {
                var hubConfiguration = new HubConfiguration { EnableJSONP = false };
                hubConfiguration.EnableDetailedErrors = true;
                map.RunSignalR(hubConfiguration);
            });
        }
    }
}
