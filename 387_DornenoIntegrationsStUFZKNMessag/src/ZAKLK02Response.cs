namespace Dorneno.Integrations.StUFZKN.Messages
{
    using System;
    using System.Runtime.Serialization;

    using Dorneno.Integrations.Base.Dtos;
    using Dorneno.Integrations.Base.Messages;
    using Dorneno.Integrations.StUF.ZKN.v0310;

    /// <summary>
    /// A response message for StUF ZKN lk02-request.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ZAKLK02Response : LK02Response
    {
        /// <summary>
        /// Identifier of the case in the receiving system.
        /// </summary>
        [DataMember]
        public string Identifier { get; set; }

        /// <summary>
        /// Gets or sets the document number.
        /// </summary>
        [DataMember]
        public string Number { get; set; }
    }
}
