namespace Dorneno.Integrations.StUFZKN.Messages
{
    using System;
    using System.Runtime.Serialization;

    using Dorneno.Integrations.Base.Messages;
    using Dorneno.Integrations.Messaging;
    using Dorneno.Integrations.StUF.ZDS.v0120;
    using Dorneno.Integrations.StUF.ZKN.v0310;

    /// <summary>
    /// A request message for StUF ZDS Updating a Besluit.
    /// </summary>
    [Serializable]
    [DataContract]
    [Route(RoutePolicy.ASYNCHRONOUS_QUEUE)]
    public class UpdateBesluitBSLRequest : RequestMessage
    {
        /// <summary>
        /// Gets or sets the StUF message body.
        /// </summary>
        [DataMember]
        public UpdateBesluitBSLkennisgeving[] @object { get; set; }

        [DataMember]
        public ParametersLk01 parameters { get; set; }

        /// <summary>
        /// Control data for the update. It is a besluit-specific Lk01 type rather than the shared
        /// ZKN Stuurgegevens.
        /// </summary>
        [DataMember]
        public BSLStuurgegevensLk01 stuurgegevens { get; set; }
    }
}
