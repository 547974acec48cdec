/*
 * Intermediate base under Message that adds no members; HealthCheckRequest derives from it.
 */
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Messages {
    [Serializable]
    [Schema(ClassType.Message)]
    public class SchedulerMessage : Message {
        public SchedulerMessage() {
            
        }
    }
}
