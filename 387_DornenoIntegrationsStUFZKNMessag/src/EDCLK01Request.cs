/*
 * Adds a serialized CMDRequest flag to the EDC object array, parameters and stuurgegevens
 * inherited from EDCLKRequest.
 */
namespace Dorneno.Integrations.StUFZKN.Messages
{
    using System;
    using System.Runtime.Serialization;

    using Dorneno.Integrations.Base.Dtos;
    using Dorneno.Integrations.Base.Messages;
    using Dorneno.Integrations.Messaging;
    using Dorneno.Integrations.StUF.ZDS.v0120;
    using Dorneno.Integrations.StUF.ZKN.v0310;

    /// <summary>
    /// Tagged for the asynchronous queue, whereas EDCLK02Request sends the same EDCLKRequest
    /// payload on the synchronous one.
    /// </summary>
    [Serializable]
    [DataContract]
    [Route(RoutePolicy.ASYNCHRONOUS_QUEUE)]
    public class EDCLK01Request : EDCLKRequest
    {
        /// <summary>
        /// Gets or sets a value indicating whether CMDRequest.
        /// </summary>
        [DataMember]
        public bool CMDRequest { get; set; }
    }
}
