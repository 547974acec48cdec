namespace Dorneno.Integrations.StUFZKN.Messages
{
    using System;
    using System.Runtime.Serialization;

    using Dorneno.Integrations.Base.Messages;
    using Dorneno.Integrations.Messaging;
    using Dorneno.Integrations.StUF.ZDS;

    /// <summary>
    /// A request message for StUF ZDS EDC CancelCheckOut.
    /// </summary>
    [Serializable]
    [DataContract]
    [Route(RoutePolicy.SYNCHRONOUS_QUEUE)]
    public class EDCCancelCheckOutRequest : RequestMessage
    {
        /// <summary>
        /// Gets or sets the StUFZDS request body.
        /// </summary>
        [DataMember]
        public Di02Stuurgegevenscc stuurgegevens { get; set; }

        /// <summary>
        /// Gets or sets the StUFZDS request body.
        /// </summary>
        [DataMember]
        public BaseParameterszsdms parameters { get; set; }

        /// <summary>
        /// Gets or sets the StUFZDS request body.
        /// </summary>
        [DataMember]
        public EDCcce document { get; set; }
    }
}
