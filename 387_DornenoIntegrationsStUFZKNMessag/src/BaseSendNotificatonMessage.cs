/*
 * Carries the sender organization, sender application and vendor as data-contract members for the
 * case, document and response notification messages that derive from it.
 */
using System;
using System.Runtime.Serialization;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Base.Messages;

namespace Dorneno.Integrations.StUFZKN.Messages
{
    [Serializable]
    [DataContract]
    public class BaseSendNotificatonMessage : BaseMessage
    {
        [DataMember]
        public string SenderOrganization { get; set; }
        [DataMember]
        public string SenderApplication { get; set; }
        [DataMember]
        public Vendor Vendor { get; set; }
    }
}
