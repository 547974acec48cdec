/*
 * Defines a named mailing code with a description and a disable flag, as a serializable Entity.
 */
using System.Runtime.Serialization;

namespace VelviVia.Entities
{
    [DataContract]
    public class MailingCode : Entity
    {
        [DataMember(Order = 0)]
        public string Name { get; set; }

        [DataMember(Order = 0)]
        public string Description { get; set; }

        [DataMember(Order = 0)]
        public bool Disable { get; set; }
    }
}
