/*
 * Initialises the APM agent for this web application under the name stufzkn-receptionsvc.
 */
using Dorneno.Integrations.Apm;

namespace Dorneno.Integration.StUFZKN.ReceptionService
{
    public class PreApplicationStart
    {
        public static void Start()
        {
            Agent.InitAgentForWebApplication("stufzkn-receptionsvc");
        }
    }
}
