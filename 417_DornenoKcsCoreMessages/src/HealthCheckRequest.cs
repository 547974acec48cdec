/*
 * Health check request that derives from SchedulerMessage rather than directly from Message and
 * adds no fields.
 */
using Dorneno.Kcs.Core;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Messages {
    [Serializable]
    [Schema(ClassType.Message)]
    [NoAuthenticationRequired, NoTransaction]
    public class HealthCheckRequest : SchedulerMessage { 
        public HealthCheckRequest() {
            
        }
    }
}
