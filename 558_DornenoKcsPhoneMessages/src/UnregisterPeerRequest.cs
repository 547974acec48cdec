using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Organizations.Dtos;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Phone.Dtos;

namespace Dorneno.Kcs.Phone.Messages
{
    [Serializable]
    public class UnregisterPeerRequest : Message
    {
        public ExtensionDto Extension { get; set; }
        /// <summary>Set on the connector's own daily message that releases every extension.</summary>
        public bool IsFromScheduler { get; set; }
    }
}
