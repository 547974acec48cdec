/*
 * Routes message types to a destination endpoint; every type resolves to the one endpoint passed
 * at construction.
 */
using Rebus;
using System;

namespace Dorneno.Integrations.Admin.Services 
{
     public class RebusConfig
     {
        private string m_sWorkerRoleEndpoint;
        public RebusConfig(string sWorkerRoleEndpointId)
        {
            m_sWorkerRoleEndpoint = sWorkerRoleEndpointId;
        }

        public string GetEndpointFor(Type messageType)
        {         
            // messageType is ignored here; a null constructor argument yields null for every type.
            return m_sWorkerRoleEndpoint; 
        }
     }
}
