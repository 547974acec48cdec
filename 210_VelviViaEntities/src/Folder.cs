/*
 * Describes a folder with its number, physical location and active period, as a serializable
 * Entity.
 */
using System;
using System.Runtime.Serialization;

namespace VelviVia.Entities
{
    [DataContract]
    public class Folder : Entity
    {
        [DataMember(Order = 0)]
        public string Description { get; set; }

        [DataMember(Order = 0)]
        public string FolderNumber { get; set; }

        /// <summary>
        /// Both dates are non-nullable, so an unset one is DateTime.MinValue.
        /// </summary>
        [DataMember(Order = 0)]
        public DateTime ActiveFromDate { get; set; }

        [DataMember(Order = 0)]
        public DateTime ActiveUntillDate { get; set; }

        [DataMember(Order = 0)]
        public string PhysicalLocation { get; set; }
    }
}
