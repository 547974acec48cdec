namespace Dorneno.Integrations.StUFZKN.Messages
{
    using System;
    using System.Runtime.Serialization;

    using Dorneno.Integrations.Base.Messages;
    using Dorneno.Integrations.Messaging;
    using Dorneno.Integrations.StUF.ZKN.v0310;

    /// <summary>
    /// A request message for StUF ZKN.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ZAKLKRequest : RequestMessage
    {
        /// <summary>
        /// Gets or sets the StUFZKN request body.
        /// </summary>
        [DataMember]
        public ZAKbasis[] @object { get; set; }

        /// <summary>
        /// Gets or sets the StUFZKN request parameters.
        /// </summary>
        [DataMember]
        public ParametersKennisgeving parameters { get; set; }

        /// <summary>
        /// Shared ZKN 3.10 control data. The ZAKLK01 and ZAKLK02 subclasses inherit it together
        /// with the body and parameters.
        /// </summary>
        [DataMember]
        public Stuurgegevens stuurgegevens { get; set; }
    }
}
