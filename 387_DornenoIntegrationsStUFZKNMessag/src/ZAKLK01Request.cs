namespace Dorneno.Integrations.StUFZKN.Messages
{
    using System;
    using System.Runtime.Serialization;

    using Dorneno.Integrations.Messaging;
    using Dorneno.Integrations.StUF.ZDS.v0120;

    /// <summary>
    /// Asynchronous Lk01 for cases. The body is inherited from ZAKLKRequest, and this class adds
    /// only the route and CMDRequest.
    /// </summary>
    [Serializable]
    [DataContract]
    [Route(RoutePolicy.ASYNCHRONOUS_QUEUE)]
    public class ZAKLK01Request : ZAKLKRequest
    {
        /// <summary>
        /// Gets or sets a value indicating whether CMDRequest.
        /// </summary>
        [DataMember]
        public bool CMDRequest { get; set; }
    }
}
