namespace Dorneno.Integrations.StUFZKN.Messages
{
    using System;
    using System.Runtime.Serialization;

    using Dorneno.Integrations.Base.Messages;
    using Dorneno.Integrations.Messaging;
    using Dorneno.Integrations.StUF.ZDS.v0120;

    /// <summary>
    /// A request message for StUF ZDS Creating a besluit.
    /// </summary>
    [Serializable]
    [DataContract]
    [Route(RoutePolicy.ASYNCHRONOUS_QUEUE)]
    public class CreateBesluitBSLRequest : RequestMessage
    {
        /// <summary>
        /// Gets or sets the StUF message body.
        /// </summary>
        [DataMember]
        public VoegBesluitToe_object @object { get; set; }

        /// <summary>
        /// Control data for the asynchronous create-besluit message; this request type is the only
        /// one here that carries the Di01 ZDS stuurgegevens.
        /// </summary>
        [DataMember]
        public Di01Stuurgegevensoz stuurgegevens { get; set; }
    }
}
