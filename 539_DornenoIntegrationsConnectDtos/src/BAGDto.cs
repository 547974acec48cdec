using System;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.Connect.Dtos
{
    [Serializable]
    [DataContract]
    public class BAGDto : BaseDto
    {
        [DataMember]
        public string Zipcode { get; set; }

        [DataMember]
        public string UniqueId { get; set; }

        [DataMember]
        public string City { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string HouseLetter { get; set; }

        [DataMember]
        public string HouseNumber { get; set; }

        [DataMember]
        public string HouseNumberAddition { get; set; }

        [DataMember]
        public string Identification { get; set; }

        [DataMember]
        public string LocationLatLong { get; set; }

        [DataMember]
        public string LocationRijksdriehoekCoordinates { get; set; }

        [DataMember]
        public string MailAddress { get; set; }

        [DataMember]
        public string ObjectType { get; set; }

        [DataMember]
        public string Status { get; set; }

        [DataMember]
        public string StreetName { get; set; }

        [DataMember]
        public int bouwjaar { get; set; }

        [DataMember]
        public string gebruiksdoelenVerblijfsobject { get; set; }

        [DataMember]
        public int oppervlakteVerblijfsobject { get; set; }
    }
}
