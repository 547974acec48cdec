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
    [Route(RoutePolicy.ASYNCHRONOUS_QUEUE)]
    public class STTLK01Request : RequestMessage
    {
        /// <summary>
        /// Gets or sets the StUF message body.
        /// </summary>
        [DataMember]
        public STTLk01 STTLk01 { get; set; }
    }
}
