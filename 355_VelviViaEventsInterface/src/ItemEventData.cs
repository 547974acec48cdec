namespace VelviVia.Events.Interface
{
    [System.Runtime.Serialization.DataContract]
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
