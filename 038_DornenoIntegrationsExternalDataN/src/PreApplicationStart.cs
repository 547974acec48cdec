/*
 * Starts the APM agent under the name stufbg-notificationreceptionsvc; the assembly attribute
 * makes ASP.NET call Start before Application_Start runs.
 */
using Dorneno.Integrations.Apm;

[assembly: System.Web.PreApplicationStartMethod(typeof(Dorneno.Integrations.ExternalData.NotificationReceptionService.PreApplicationStart), "Start")]

namespace Dorneno.Integrations.ExternalData.NotificationReceptionService
{
    public class PreApplicationStart
    {
        public static void Start()
        {
            Agent.InitAgentForWebApplication("stufbg-notificationreceptionsvc");
        }
    }
}
