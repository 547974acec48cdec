namespace Dorneno.Integrations.StUFZKN.Messages.StUFZKN0310
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    ///   Response class to base our responses on.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Response0310 : BaseSendNotificatonMessage
    {
        /// <summary>
        ///   Gets or sets the response message.
        /// </summary>
        [DataMember]
        public string ResponseMessage { get; set; }

        /// <summary>
        ///   Gets or sets a value indicating whether success.
        /// </summary>
        [DataMember]
        public bool Success { get; set; }

        /// <summary>
        ///   Gets or sets the response received from this system.
        /// </summary>
        [DataMember]
        public string ResponseReceivedFrom { get; set; }
    }
}
