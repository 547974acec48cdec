namespace Dorneno.Integrations.StUFZKN.Messages
{
    using System;
    using System.Runtime.Serialization;

    using Dorneno.Integrations.Base.Messages;
    using Dorneno.Integrations.Messaging;
    using Dorneno.Integrations.StUF.ZKN.v0310;

    /// <summary>
    /// A request for converting Bv01 to Fo02.
    /// </summary>
    [Serializable]
    [DataContract]
    [Route(RoutePolicy.ASYNCHRONOUS_QUEUE)]
    public class Bv01Request : RequestMessage
    {
        /// <summary>
        /// Gets or sets the Bv01.
        /// </summary>
        [DataMember]
        public Bv01Bericht Bv01Bericht { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether CMDRequest.
        /// </summary>
        [DataMember]
        public bool CMDRequest { get; set; }
    }
}
