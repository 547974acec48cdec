/*
 * Starts the APM agent for this web application under a fixed service name.
 */
using Dorneno.Integrations.Apm;
using System.Web;

namespace Dorneno.Integrations.ExternalData.EventReceptionService
{
    public class PreApplicationStart
    {
        public static void Start()
        {
            Agent.InitAgentForWebApplication("stufbg-eventreceptionsvc");
        }
    }
}
