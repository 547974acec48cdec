namespace Dorneno.Kcs.Themes.Web
{
    using Dorneno.Kcs.Core.Web;
    using Microsoft.AspNet.SignalR;
    using Owin;

    /// <summary>
    /// Owin startup: CORS and the SignalR endpoint of the hubs under "/signalr".
    /// </summary>
    public class Startup
    {
        public void Configuration(IAppBuilder app)
        {
            var corsOption = HubHelper.GetCorsOption();
            if (corsOption == null)
            {
                return;
            }

            app.UseCors(corsOption);

            app.Map("/signalr", map =>
            {
                var hubConfiguration = new HubConfiguration { EnableJSONP = false };
                map.RunSignalR(hubConfiguration);
            });
        }
    }
}
