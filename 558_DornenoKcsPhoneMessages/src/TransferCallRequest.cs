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
    public class TransferCallRequest : Message
    {
        public string Target { get; set; }
        public CallDto CallDto { get; set; }
        public bool Attended { get; set; }
        public TransferSessionManagerDto TransferSessionManagerDto { get; set; }
    }
}
