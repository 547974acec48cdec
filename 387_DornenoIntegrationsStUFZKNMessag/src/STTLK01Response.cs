namespace Dorneno.Integrations.StUFZKN.Messages
{
    using System;
    using System.Runtime.Serialization;

    using Dorneno.Integrations.Base.Messages;

    /// <summary>
    /// A response message for StUF ZKN.
    /// </summary>
    [Serializable]
    [DataContract]
    public class STTLK01Response : LK02Response
    {
        /// <summary>
        /// Identifier of the status that was recorded, returned for STTLK01Request.
        /// </summary>
        [DataMember]
        public string Identifier { get; set; }
    }
}
