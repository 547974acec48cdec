/*
 * Reply carrying one HealthCheckDto, which stays null until a handler sets it; the constructor
 * initialises nothing.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class HealthCheckResponse : Message
    {
        public HealthCheckDto HealthCheckDto { get; set; }
        public HealthCheckResponse() { }
    }
}
