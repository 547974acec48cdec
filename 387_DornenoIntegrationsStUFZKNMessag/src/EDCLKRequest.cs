namespace Dorneno.Integrations.StUFZKN.Messages
{
    using System;
    using System.Runtime.Serialization;

    using Dorneno.Integrations.Base.Dtos;
    using Dorneno.Integrations.Base.Messages;
    using Dorneno.Integrations.Messaging;

    /// <summary>
    /// A request message for StUF ZKN.
    /// </summary>
    [Serializable]
    [DataContract]
    public class EDCLKRequest : RequestMessage
    {
        /// <summary>
        /// Gets or sets the StUFZKN request body.
        /// </summary>
        [DataMember]
        public StUF.ZKN.v0310.EDCbasis[] @object { get; set; }

        /// <summary>
        /// Gets or sets the StUFZKN request parameters.
        /// </summary>
        [DataMember]
        public StUF.ZKN.v0310.ParametersKennisgeving parameters { get; set; }

        /// <summary>
        /// Gets or sets the StUFZKN 3.10 stuurgegevens for checkout request object.
        /// </summary>
        [DataMember]
        public StUF.ZKN.v0310.Stuurgegevens stuurgegevens { get; set; }
    }
}
