using System;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.Connect.Dtos
{
    [Serializable]
    [DataContract]
    public class PersonDto : CustomerDto
    {
        [DataMember]
        public AddressDto AdrVbl { get; set; }

        [DataMember]
        public AddressDto AdrIns { get; set; }

        [DataMember]
        public AddressDto AdrCor { get; set; }

        [DataMember]
        public string AdministrativeNumber { get; set; }

        [DataMember]
        public string BsnNumber { get; set; }

        [DataMember]
        public string FirstNames { get; set; }

        [DataMember]
        public string FirstLetters { get; set; }

        [DataMember]
        public string Prefix { get; set; }

        [DataMember]
        public string Surname { get; set; }

        [DataMember]
        public string FullName { get; set; }

        [DataMember]
        public string FamilyName { get; set; }

        [DataMember]
        public DateTime? BirthDay { get; set; }

        [DataMember]
        public string BirthPlace { get; set; }

        [DataMember]
        public string Sex { get; set; }

        [DataMember]
        public DateTime? DateOfDeath { get; set; }

        [DataMember]
        public int? IndicateSecret { get; set; }

        [DataMember]
        public string NobleTitlePredicate { get; set; }

        [DataMember]
        public string IndicationNameUse { get; set; }

        [DataMember]
        public string Salutation { get; set; }

        [DataMember]
        public string FaxNumber { get; set; }

        [DataMember]
        public string KeySender { get; set; }

        [DataMember]
        public string KeyDMS { get; set; }

        [DataMember]
        public AddressSourceType Source { get; set; }

        [DataMember]
        public bool IsAuthentic { get; set; }
    }
}
