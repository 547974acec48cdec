using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.ExternalData.Dtos
{
    [Serializable]
    [DataContract]
    public class HouseZipcode
    {
        [DataMember]
        public string HouseLetter { get; set; }

        [DataMember]
        public string HouseNumber { get; set; }

        [DataMember]
        public string HouseNumberAddition { get; set; }

        [DataMember]
        public string Zipcode { get; set; }
    }
}
