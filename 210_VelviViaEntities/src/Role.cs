/*
 * A named role with a start and end date. It is a standalone data contract, not an Entity.
 */
using System.Runtime.Serialization;

namespace VelviVia.Entities
{
    [DataContract]
    public class Role
    {
        [DataMember(Order = 0)]
        public string Name { get; set; }

        [DataMember(Order = 0)]
        public System.DateTime StartDate { get; set; }

        [DataMember(Order = 0)]
        public System.DateTime EndDate { get; set; }
    }
}
