/*
 * Returns the services in ServiceList, a plain auto-property with no checks that stays null until
 * the handler assigns a list.
 */
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Tasks.Messages
{
    /// <summary>
    /// The SmartCJM services.
    /// </summary>
    [System.Serializable]
    public class FetchSmartCJMServiceResponse : Message
    {
        public FetchSmartCJMServiceResponse()
        {
        }

        public System.Collections.Generic.List<Dorneno.Kcs.Tasks.Dtos.SmartCJMServicesDto> ServiceList { get; set; }
    }
}
