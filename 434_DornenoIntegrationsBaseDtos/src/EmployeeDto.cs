using System;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.Base.Dtos
{
    [Serializable]
    [DataContract]
    public class EmployeeDto : CustomerDto
    {
        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public string Initials { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public string Prefix { get; set; }

        [DataMember]
        public string Sex { get; set; }

        [DataMember]
        public string CallName { get; set; }

        [DataMember]
        public string Explanation { get; set; }

        [DataMember]
        public DateTime? DateOutofService { get; set; }

        [DataMember]
        public string Position { get; set; }
    }
}
