using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.ExternalData.Dtos
{
    [Serializable]
    [DataContract]
    public class PersonDto : BaseDto
    {
        [DataMember]
        public string FirstLetters { get; set; }

        [DataMember]
        public string FirstNames { get; set; }

        [DataMember]
        public string FullName { get; set; }

        [DataMember]
        public string IndicationNameUse { get; set; }

        [DataMember]
        public string Prefix { get; set; }

        [DataMember]
        public string Salutation { get; set; }

        [DataMember]
        public Gender? Sex { get; set; }

        [DataMember]
        public string Surname { get; set; }

        [DataMember]
        public string AdministrativeNumber { get; set; }

        [DataMember]
        public AddressDto AdrCor { get; set; }

        [DataMember]
        public AddressDto AdrVbl { get; set; }

        [DataMember]
        public Authority? Authority { get; set; }

        [DataMember]
        public DateTime? BirthDay { get; set; }

        [DataMember]
        public string BirthPlace { get; set; }

        [DataMember]
        public string BsnNumber { get; set; }

        [DataMember]
        public List<ChildrenDto> Childrens { get; set; }

        [DataMember]
        public DateTime? DateOfDeath { get; set; }

        [DataMember]
        public string EmailAddress { get; set; }

        [DataMember]
        public string EntityType { get; set; }

        [DataMember]
        public string ExtraMuncipalityCode { get; set; }

        [DataMember]
        public string FamilyName { get; set; }

        [DataMember]
        public string FamilyNamePrefix { get; set; }

        [DataMember]
        public List<AddressDto> HistoricVbls { get; set; }

        [DataMember]
        public string IncompleteDOBIndication { get; set; }

        [DataMember]
        public int? IndicateSecret { get; set; }

        [DataMember]
        public bool? IsUnderGuardianship { get; set; }

        [DataMember]
        public string ItemKey { get; set; }

        [DataMember]
        public string KeySender { get; set; }

        [DataMember]
        public string ManipulationType { get; set; }

        [DataMember]
        public MaritalStatus? MaritalStatus { get; set; }

        [DataMember]
        public string NobleTitlePredicate { get; set; }

        [DataMember]
        public List<ParentDto> Parents { get; set; }

        [DataMember]
        public List<PartnerDto> Partners { get; set; }

        [DataMember]
        public string PhoneNumber { get; set; }

        [DataMember]
        public string FaxNumber { get; set; }

        [DataMember]
        public string StUFXml { get; set; }

        [DataMember]
        public List<TravelDocumentDto> TravelDocuments { get; set; }

        [DataMember]
        public ExtraElementDto[] ExtraElements { get; set; }

        [DataMember]
        public NationalityDto Nationality { get; set; }

        [DataMember]
        public bool? IsFromNationalSource { get; set; }

        [DataMember]
        public AddressDto AdrIns { get; set; }

        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public string PartnerLastName { get; set; }

        [DataMember]
        public DateTime? Birthday { get; set; }

        [DataMember]
        public DateTime? DateofDeath { get; set; }

        [DataMember]
        public string PostCode { get; set; }

        [DataMember]
        public string StreetName { get; set; }

        [DataMember]
        public string HouseNumber { get; set; }

        [DataMember]
        public string HouseLetter { get; set; }

        [DataMember]
        public string City { get; set; }
    }
}
