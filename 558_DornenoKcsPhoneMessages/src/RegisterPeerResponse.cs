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
    public class RegisterPeerResponse : Message
    {
        public bool Success { get; set; }

        /// <summary>The call features the connector's exchange does not offer; empty when it offers all.</summary>
        public string NotSupportedFeatures { get; set; }
    }
}
