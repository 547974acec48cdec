/*
 * Starts the application monitoring agent for this web application under the fixed name passed in.
 */
using Dorneno.Integrations.Apm;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace Dorneno.Integrations.StUFZKN.SendNotificationService
{
    public class PreApplicationStart
    {
        public static void Start()
        {
            Agent.InitAgentForWebApplication("stufzkn-sendnotificationsvc");
        }
    }
}
