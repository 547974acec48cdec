namespace Dorneno.Integrations.StUFZKN.Messages
{
    using System;
    using System.Runtime.Serialization;

    using Dorneno.Integrations.Base.Messages;
    using Dorneno.Integrations.Messaging;
    using Dorneno.Integrations.StUF.ZKN.v0310;

    /// <summary>
    /// A request message containing a Fo01.
    /// </summary>
    [Serializable]
    [DataContract]
    [Route(RoutePolicy.ASYNCHRONOUS_QUEUE)]
    public class Fo01Request : RequestMessage
    {
        /// <summary>
        /// Gets or sets the Fo01.
        /// </summary>
        [DataMember]
        public Fo01Bericht Fo01Bericht { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether CMDRequest.
        /// </summary>
        [DataMember]
        public bool CMDRequest { get; set; }
    }
}
