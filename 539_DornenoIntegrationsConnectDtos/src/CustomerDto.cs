using System;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.Connect.Dtos
{
    [Serializable]
    [DataContract]
    public class CustomerDto : BaseDto
    {
        [DataMember]
        public string EmailAddress { get; set; }

        [DataMember]
        public string PhoneNumber { get; set; }

        [DataMember]
        public string ContactPerson { get; set; }

        [DataMember]
        public RoleDto Role { get; set; }
    }
}
