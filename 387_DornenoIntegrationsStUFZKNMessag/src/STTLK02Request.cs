/*
 * Wraps a single STTLk02 body tagged for the synchronous queue, while STTLK01Request carries
 * STTLk01 on the asynchronous one; no parameters or stuurgegevens travel beside it.
 */
namespace Dorneno.Integrations.StUFZKN.Messages
{
    using System;
    using System.Runtime.Serialization;

    using Dorneno.Integrations.Base.Messages;
    using Dorneno.Integrations.Messaging;
    using Dorneno.Integrations.StUF.ZKN.v0310;

    [Serializable]
    [DataContract]
    [Route(RoutePolicy.SYNCHRONOUS_QUEUE)]
    public class STTLK02Request : RequestMessage
    {
        /// <summary>
        /// Gets or sets the StUF message body.
        /// </summary>
        [DataMember]
        public STTLk02 STTlk02 { get; set; }
    }
}
