/*
 * Sets up the OWIN pipeline: when HubHelper supplies a CORS option, applies it and serves SignalR
 * under /signalr with JSONP off; otherwise neither is set up.
 */
namespace Dorneno.Kcs.SocialMedia.Web
{
    using Dorneno.Kcs.Core.Web;
    using Microsoft.AspNet.SignalR;
    using Microsoft.Owin.Cors;
    using Owin;

    /// <summary>
    /// Owin startup class.
    /// </summary>
    public class Startup
    {
        /// <summary>
        /// Configurations the specified application.
        /// </summary>
        /// <param name="app">The application.</param>
        public void Configuration(IAppBuilder app)
        {
            var corsOption = HubHelper.GetCorsOption();
            if (corsOption == null)
            {
                // Returning here leaves no /signalr endpoint, so hub clients cannot connect.
                return;
            }

            // Registered before the map so CORS also covers SignalR requests.
            app.UseCors(corsOption);

            app.Map("/signalr", map =>
            {
                var hubConfiguration = new HubConfiguration()
                {
                    EnableJSONP = false
                };

                map.RunSignalR(hubConfiguration);
            });
        }
    }
}
