/*
 * Message carrying a load-balance configuration as one opaque string; nothing here parses or
 * validates it.
 */
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class LoadBalanceConfigurationUpdated : Message
    {
        public String LoadBalanceConfig { get; set; }
        public LoadBalanceConfigurationUpdated() 
        {
            
        }
    }
}
