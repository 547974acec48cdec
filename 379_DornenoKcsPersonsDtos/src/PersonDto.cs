/*
 * Central person record as a BaseDto subclass, with no logic. It nests addresses, details,
 * nationality, administered-person data and related persons as further DTOs, next to contact and
 * organization fields. Field initializers set RelatedEntityFqdn to Person and create an empty
 * AdditionalInfoFields list. Every other reference field, including the related-person lists,
 * starts null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Dorneno.Kcs.Persons.Dtos
{
    [Schema(ClassType.Class)]
    [Serializable]
    public class PersonDto : BaseDto
    {
        /// <summary>The name search criteria give this DTO's fields under (DORNENO.KCS.PERSONS.DTOS.PERSONDTO.&lt;path&gt;).</summary>
        public const string FqDtoName = "DORNENO.KCS.PERSONS.DTOS.PERSONDTO";

        #region Field members

        public PersonAddressDto RegistrationAddress;

        public PersonAddressDto ResidentialAddress;

        public PersonAddressDto CorrespondenceAddress;

        public PersonDetailsDto Details;

        public string EmailAddress;

        public string FaxNumber;

        public string Identification;

        public string Name;

        public string PhoneNumber;

        public string MobileNumber;

        public string Website;

        public string WhatsAppNumber;

        public string FacebookId;

        public string TwitterId;

        public PersonType PersonType;

        /// <summary>
        /// Carries its own PersonType and Nationality, apart from this class's fields of the same
        /// names; nothing here syncs them.
        /// </summary>
        public AdministeredPersonDto AdministeredPersonDto;

        [JsonConverter(typeof(StringEnumConverter))]
        public EntityFqdn RelatedEntityFqdn = EntityFqdn.Person;

        public NationalityDto Nationality;

        public int ConfidentialityLevel;

        public int LocationLatitude;

        public int LocationLongitude;

        /// <summary>
        /// With default settings, Json.NET adds deserialized items into this pre-created list
        /// instead of replacing it.
        /// </summary>
        public List<PersonFieldDto> AdditionalInfoFields = new List<PersonFieldDto>();

        /// <summary>
        /// Each entry is a full PersonDto, so a related person can carry its own Partners, Children
        /// and Parents.
        /// </summary>
        public List<PersonDto> Partners;

        public List<PersonDto> Children;

        public List<PersonDto> Parents;

        public List<PersonAddressDto> HistoricalAddress;

        public List<PersonTravelDocumentDto> TravelDocument;

        /// <summary>
        /// Nullable, so an unset authority is null rather than the enum's first member.
        /// </summary>
        [DataMember]
        [JsonConverter(typeof(StringEnumConverter))]
        public ChildrenAuthority? ChildrenAuthority;

        public DateTime? DivorceDate;
        #endregion

        public string Function;

        public string OrganizationId;

        public bool IsRepresentative;
        #region Default constructor

        public PersonDto()
        {
        }

        #endregion
    }
}
