/*
 * Carries EDC kennisgeving objects with their parameters and stuurgegevens, tagged for the
 * synchronous queue; unlike EDCLKRequest its array holds EDCkennisgeving rather than EDCbasis
 * elements.
 */
namespace Dorneno.Integrations.StUFZKN.Messages
{
    using System;
    using System.Runtime.Serialization;

    using Dorneno.Integrations.Base.Messages;
    using Dorneno.Integrations.Messaging;
    using Dorneno.Integrations.StUF.ZKN.v0310;

    /// <summary>
    /// A request message for EDC Unlink.
    /// </summary>
    [Serializable]
    [DataContract]
    [Route(RoutePolicy.SYNCHRONOUS_QUEUE)]
    public class EDCUnlinkRequest : RequestMessage
    {
        /// <summary>
        /// Typed as an array, so one message can carry several objects.
        /// </summary>
        [DataMember]
        public EDCkennisgeving[] @object { get; set; }

        [DataMember]
        public ParametersKennisgeving parameters { get; set; }

        [DataMember]
        public Stuurgegevens stuurgegevens { get; set; }
    }
}
