namespace Dorneno.Integrations.StUFZKN.Messages
{
    using System;
    using System.Runtime.Serialization;

    using Dorneno.Integrations.Base.Messages;

    /// <summary>
    /// Response message of EDC CancelCheckOut Request.
    /// </summary>
    [Serializable]
    [DataContract]
    public class EDCCancelCheckOutResponse : ResponseMessage
    {
        /// <summary>
        /// The outcome is held as a string, not a bool. Readers have to compare its text rather
        /// than test a flag.
        /// </summary>
        [DataMember]
        public string Success { get; set; }
    }
}
