namespace VelviVia.Events.Interface
{
    // The link and unlink events Connect's forwarder sends; Mono's WCF does not hand the contract's ServiceKnownType on to the serializer.
    [System.Runtime.Serialization.DataContract]
    [System.Runtime.Serialization.KnownType(typeof(LinkUnlinkItemEventData))]
    public class ItemEventData
    {
        [System.Runtime.Serialization.DataMember]
        public Entities.Entity Entity { get; set; }

        [System.Runtime.Serialization.DataMember]
        public Entities.Entity OldEntity { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string EventType { get; set; }

        /// <summary>
        /// Order 1 places InitiatedBy after the unordered members; a null value is omitted from the
        /// message entirely.
        /// </summary>
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 1, IsRequired = false)]
        public string InitiatedBy { get; set; }
    }
}
