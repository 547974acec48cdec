using System.Runtime.Serialization;

namespace VelviVia.Events.Interface
{
    /// <summary>
    /// Information about an event posted for an a link unlink item
    /// </summary>
    /// <seealso cref="VelviVia.Events.Interface.ItemEventData" />
    [DataContract]
    public class LinkUnlinkItemEventData : ItemEventData
    {
        /// <summary>
        /// The linked entity
        /// </summary>
        [DataMember]
        public Entities.Entity LinkedEntity { get; set; }      
 
    }
}
