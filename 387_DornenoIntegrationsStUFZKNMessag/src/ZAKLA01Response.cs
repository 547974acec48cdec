/*
 * Holds a zakLa01 answer body and, as separate serialized members, stuurgegevens, synchronous
 * answer parameters and a ZAKbasis case array.
 */
namespace Dorneno.Integrations.StUFZKN.Messages
{
    using System;
    using System.Runtime.Serialization;

    using Dorneno.Integrations.Base.Messages;
    using Dorneno.Integrations.StUF.ZKN.v0310;
    using Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag;

    [Serializable]
    [DataContract]
    public class ZAKLA01Response : ResponseMessage
    {
        [DataMember]
        public zakLa01 Zakla01 { get; set; }

        [DataMember]
        public ZAKStuurgegevensLa01 Stuurgegevens { get; set; }
        
        [DataMember]
        public ParametersAntwoordSynchroon Parameters { get; set; }

        /// <summary>
        /// Set independently of Zakla01; no code here keeps the two consistent.
        /// </summary>
        [DataMember]
        public ZAKbasis[] Cases { get; set; }
        
    }
}
