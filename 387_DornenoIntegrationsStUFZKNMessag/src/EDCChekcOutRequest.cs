/*
 * Defines a serializable request message, routed to "synchronous_queue", that carries StUF ZDS
 * control data and a VraagEDC query as its two data members.
 */
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.Messaging;
using Dorneno.Integrations.StUF;
using System;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.StUFZKN.Messages
{
    [Serializable]
    [DataContract]
    [Route("synchronous_queue")]
    public class EDCChekcOutRequest : RequestMessage
    {
        /// <summary>
        /// Without a Name argument, DataMember serializes each property under its own lowercase
        /// name.
        /// </summary>
        [DataMember]
        public StUF.ZDS.Di02Stuurgegevensgzdb stuurgegevens { get; set; }

        [DataMember]
        public Dorneno.Integrations.StUF.ZDS.VraagEDC edcLv01 { get; set; }
    }
}
