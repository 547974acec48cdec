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
    public class EDCLK02Response : LK02Response
    {
        /// <summary>
        /// Identifier assigned to the document by the receiving system.
        /// </summary>
        [DataMember]
        public string Identifier { get; set; } 

        /// <summary>
        /// Gets or sets the document number.
        /// </summary>
        [DataMember]
        public string Number { get; set; }

        /// <summary>
        /// Barcode of the document. No other response here carries one.
        /// </summary>
        [DataMember]
        public string Barcode { get; set; }
    }
}
