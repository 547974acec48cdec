namespace Dorneno.Integrations.StUFZKN.Messages
{
    using System;
    using System.Runtime.Serialization;

    using Dorneno.Integrations.Base.Messages;
    using Dorneno.Integrations.Messaging;
    using Dorneno.Integrations.StUF.ZDS;

    /// <summary>
    /// A request message for StUF ZDS EDC CheckOut.
    /// </summary>
    [Serializable]
    [DataContract]
    [Route(RoutePolicy.SYNCHRONOUS_QUEUE)]
    public class EDCCheckOutRequest : RequestMessage
    {
        /// <summary>
        /// Gets or sets the StUFZDS request body.
        /// </summary>
        [DataMember]
        public Di02Stuurgegevensgzdb stuurgegevens { get; set; }

        /// <summary>
        /// Gets or sets the StUFZDS request body.
        /// </summary>
        [DataMember]
        public VraagEDC edcLv01 { get; set; }
    }
}
