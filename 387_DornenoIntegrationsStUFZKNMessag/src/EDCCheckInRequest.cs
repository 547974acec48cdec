namespace Dorneno.Integrations.StUFZKN.Messages
{
    using System;
    using System.Runtime.Serialization;

    using Dorneno.Integrations.Base.Messages;
    using Dorneno.Integrations.Messaging;
    using Dorneno.Integrations.StUF.ZDS;

    /// <summary>
    /// A request message for StUF ZDS EDC CheckIn.
    /// </summary>
    [Serializable]
    [DataContract]
    [Route(RoutePolicy.SYNCHRONOUS_QUEUE)]
    public class EDCCheckInRequest : RequestMessage
    {
        /// <summary>
        /// Gets or sets the StUFZDS request body.
        /// </summary>
        [DataMember]
        public Di02Stuurgegevensuzd stuurgegevens { get; set; }

        /// <summary>
        /// Gets or sets the StUFZDS request body.
        /// </summary>
        [DataMember]
        public BaseParameterszsdms parameters { get; set; }

        /// <summary>
        /// Gets or sets the StUFZDS request body.
        /// </summary>
        [DataMember]
        public KennisgevingEDC edcLk02 { get; set; }
    }
}
