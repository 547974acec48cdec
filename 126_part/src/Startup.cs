using Dorneno.Kcs.Core.Web;
using Microsoft.AspNet.SignalR;
using Owin;

/// <summary>
/// Owin startup: CORS and the SignalR endpoint of KcsHub under "/signalr", as the other web parts
/// have it.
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
        app.Map("/signalr", map => map.RunSignalR(new HubConfiguration { EnableJSONP = false }));
    }
}
