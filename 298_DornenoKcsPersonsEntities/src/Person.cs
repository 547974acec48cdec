/*
 * Maps a person between its stored entity form and the PersonDto exchanged with callers, and hides
 * selected fields from users without the needed privileges. FromDto flattens the nested DTO
 * sections into flat properties: details, formal name, administered data and three typed address
 * slots. It normalises phone numbers and empty strings, then calls FromPrivateEntity, which puts
 * back the saved entity's values for every field named in the DTO's PrivateFields. ToDto rebuilds
 * the nested sections from the flat fields and passes the result through ToPrivateDto, which
 * blanks the named fields and records the token string on the DTO. The token string is a set of
 * pipe-delimited upper-case names matched by substring, and it has to come back with the DTO, or
 * blanked values reach the entity as real ones.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.SupportClasses.Phone;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Kcs.Persons.Entities
{
    /// <summary>
    /// A Person is a Person
    /// </summary>
    [SchemaAttribute(ClassType.Entity)]
    public class Person : BaseEntity
    {
        #region Fields

        /// <summary>
        /// Backing fields hold the flat form of the person; GetPersonDetail and GetAdministered
        /// assemble the nested DTO sections from them, and FromDto takes those sections apart
        /// again.
        /// </summary>
        private DateTime? dateOfBirth;
        /// <summary>
        /// Hidden in outgoing DTOs by the |EXPIRATIONDATE| token and restored from the saved entity
        /// when the same token is present.
        /// </summary>
        private DateTime? dateOfExpiration;
        private string emailAddress;
        private string faxNumber;
        private string identification;
        private string name;
        /// <summary>
        /// Phone and mobile numbers hold whatever PhoneNumberParser.ParseNumber returned for the
        /// trimmed input, or null; the fax number is kept as sent, with an empty string turned into
        /// null.
        /// </summary>
        private string phoneNumber;
        private string mobileNumber;
        private string website;
        /// <summary>
        /// WhatsApp, Facebook and Twitter ids are copied as sent, without the empty-to-null step
        /// used for email and website, and each has its own token: |WHATSAPP|, |FACEBOOK| and
        /// |TWITTER|.
        /// </summary>
        private string whatsAppNumber;
        private string facebookId;
        private string twitterId;
        /// <summary>
        /// Copied both ways unchanged; no conversion in this class reads or checks its value.
        /// </summary>
        private int confidentialityLevel;
        /// <summary>
        /// Not nullable here but nullable in AdministeredPersonDto, so a missing DTO value arrives
        /// as 0 and a privatized one goes out as null.
        /// </summary>
        private int serviceNumber;
        private string placeOfBirth;
        /// <summary>
        /// Holds only a country id; in the DTO it sits inside AdministeredPersonDto.Nationality,
        /// not the top-level Nationality.
        /// </summary>
        private string nationality;
        private string initials;
        private string salutation;
        private string firstName;
        /// <summary>
        /// FromDto sets Gender.Unknown when the DTO has no formal name, and ToPrivateDto sends
        /// Gender.Unknown when |GENDER| is among the tokens.
        /// </summary>
        private Gender gender;
        private NameUsage nameUsage;
        private string prefix;
        /// <summary>
        /// FromDto always sets RoyalTitle.Empty and ToDto never writes it out, so a value set here
        /// does not travel through these conversions.
        /// </summary>
        private RoyalTitle royalTitle;
        private string surname;
        /// <summary>
        /// A non-empty value makes ToDto set IsRepresentative on the DTO; null and "" both give
        /// false.
        /// </summary>
        private string organizationId;
        /// <summary>
        /// Each entry carries its own AddressType; FromDto fills at most three entries, one per
        /// type, and ToDto picks one entry per type back out.
        /// </summary>
        private ISet<PersonAddress> personAddresses;
        private string function;
        /// <summary>
        /// No conversion in this class reads or writes it, so a Person built by FromDto holds false
        /// here.
        /// </summary>
        private bool isMerged;

        #endregion

        #region Properties

        /// <summary>
        /// Date and time of birth
        /// </summary>
        public virtual DateTime? DateOfBirth
        {
            // Every property is virtual and reads or writes its backing field without any check or
            // conversion; all normalising happens in FromDto.
            get { return this.dateOfBirth; }
            set {this.dateOfBirth = value; }
        }

        /// <summary>
        /// Expiration date of the document in DateTime format
        /// </summary>
        public virtual DateTime? DateOfExpiration
        {
            get { return this.dateOfExpiration; }
            set { this.dateOfExpiration = value; }
        }

        /// <summary>
        /// Email of the Person
        /// </summary>
        public virtual string EmailAddress
        {
            get { return this.emailAddress; }
            set { this.emailAddress = value; }
        }

        /// <summary>
        /// Fax number of the Person
        /// </summary>
        public virtual string FaxNumber
        {
            get { return this.faxNumber; }
            set { this.faxNumber = value; }
        }

        /// <summary>
        /// Identification id of the Person
        /// </summary>
        public virtual string Identification
        {
            get { return this.identification; }
            set { this.identification = value; }
        }

        /// <summary>
        /// Readable name of the Person
        /// </summary>
        public virtual string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        /// <summary>
        /// Phone number of the Person
        /// </summary>
        public virtual string PhoneNumber
        {
            get { return this.phoneNumber; }
            set { this.phoneNumber = value; }
        }

        /// <summary>
        /// Home or mobile number of the Person
        /// </summary>
        public virtual string MobileNumber
        {
            get { return this.mobileNumber; }
            set { this.mobileNumber = value; }
        }

        /// <summary>
        /// Website of the Person.
        /// </summary>
        public virtual string Website
        {
            get { return this.website; }
            set { this.website = value; }
        }

        /// <summary>
        /// ConfidentialityLevel of the Person
        /// </summary>
        public virtual int ConfidentialityLevel
        {
            get { return this.confidentialityLevel; }
            set { this.confidentialityLevel = value; }
        }

        /// <summary>
        /// Service number of the Person
        /// </summary>
        public virtual int ServiceNumber
        {
            get { return this.serviceNumber; }
            set { this.serviceNumber = value; }
        }

        /// <summary>
        /// Place of birth of the Person
        /// </summary>
        public virtual string PlaceOfBirth
        {
            get { return this.placeOfBirth; }
            set { this.placeOfBirth = value; }
        }

        /// <summary>
        /// Nationality of the Person
        /// </summary>
        public virtual string Nationality
        {
            get { return this.nationality; }
            set { this.nationality = value; }
        }

        /// <summary>
        /// Initials of the Person
        /// </summary>
        public virtual string Initials
        {
            get { return this.initials; }
            set { this.initials = value; }
        }

        /// <summary>
        /// Salutation used for the Person
        /// </summary>
        public virtual string Salutation
        {
            get { return this.salutation; }
            set { this.salutation = value; }
        }

        /// <summary>
        /// First name of the Person
        /// </summary>
        public virtual string FirstName
        {
            get { return this.firstName; }
            set { this.firstName = value; }
        }

        /// <summary>
        /// Gender of the Person
        /// </summary>
        public virtual Gender Gender
        {
            get { return this.gender; }
            set { this.gender = value; }
        }

        /// <summary>
        /// Name usage of the Person
        /// </summary>
        public virtual NameUsage NameUsage
        {
            get { return this.nameUsage; }
            set { this.nameUsage = value; }
        }

        /// <summary>
        /// Prefix of the Person
        /// </summary>
        public virtual string Prefix
        {
            get { return this.prefix; }
            set { this.prefix = value; }
        }

        /// <summary>
        /// Royal title of the Person
        /// </summary>
        public virtual RoyalTitle RoyalTitle
        {
            get { return this.royalTitle; }
            set { this.royalTitle = value; }
        }

        /// <summary>
        /// Surname of the Person
        /// </summary>
        public virtual string Surname
        {
            get { return this.surname; }
            set { this.surname = value; }
        }

        /// <summary>
        /// The organization this person belongs to (if this person is an organizations' contact person)
        /// </summary>
        public virtual string OrganizationId
        {
            get { return this.organizationId; }
            set { this.organizationId = value; }
        }

        /// <summary>
        /// WhatsApp number of the Person
        /// </summary>
        public virtual string WhatsAppNumber
        {
            get { return this.whatsAppNumber; }
            set { this.whatsAppNumber = value; }
        }

        /// <summary>
        /// Facebook Id of the Person
        /// </summary>
        public virtual string FacebookId
        {
            get { return this.facebookId; }
            set { this.facebookId = value; }
        }

        /// <summary>
        /// Twitter Id of the Person
        /// </summary>
        public virtual string TwitterId
        {
            get { return this.twitterId; }
            set { this.twitterId = value; }
        }

        /// <summary>
        /// Function
        /// </summary>
        public virtual string Function
        {
            get { return this.function; }
            set { this.function = value; }
        }

        /// <summary>
        /// Addresses of the Person
        /// </summary>
        public virtual ISet<PersonAddress> PersonAddresses
        {
            get { return this.personAddresses; }
            set { this.personAddresses = value; }
        }

        /// <summary>
        /// Is person Merged in KCS
        /// </summary>
        public virtual bool IsMerged
        {
            get { return this.isMerged; }
            set { this.isMerged = value; }
        }
        
        #endregion

        #region FromDto

        /// <summary>
        /// Convert a dto to an entity.  
        /// </summary>
        /// <param name="personDto"> Person which must be converted </param> 
        /// <returns> converted person </returns> 
        public static Person FromDto(PersonDto personDto)
        {
            // With no saved entity, FromPrivateEntity changes nothing, so blanked values in the
            // DTO are kept as they arrive.
            return FromDto(personDto, null);
        }

        /// <summary>
        /// Convert a dto to an entity.  
        /// </summary>
        /// <param name="personDto"> Person which must be converted </param> 
        /// <param name="savedEntity"> This is original person entity </param> 
        /// <returns> converted person </returns> 
        public static Person FromDto(PersonDto personDto, Person savedEntity)
        {
            // Stays null, and is returned as null, when the DTO is null.
            Person person = null;

            if (personDto != null)
            {
                // Any nested DTO section may be null, so every read through Details, FormalName,
                // AddressName or AdministeredPersonDto is guarded and falls back to null, 0 or
                // Gender.Unknown. Phone and mobile are parsed only when something other than
                // whitespace remains, so "  " becomes null instead of reaching the parser. Of the
                // formal first names only element 0 is kept.
                person = new Person()
                {
                    Id = personDto.Id,
                    Identification = personDto.Identification,
                    FaxNumber = string.IsNullOrEmpty(personDto.FaxNumber)? null : personDto.FaxNumber,
                    Name = personDto.Name,
                    PhoneNumber = !string.IsNullOrEmpty(personDto.PhoneNumber) && !string.IsNullOrEmpty(personDto.PhoneNumber.Trim()) ? Dorneno.Kcs.SupportClasses.Phone.PhoneNumberParser.ParseNumber(personDto.PhoneNumber.Trim()) : null,
                    MobileNumber = !string.IsNullOrEmpty(personDto.MobileNumber) && !string.IsNullOrEmpty(personDto.MobileNumber.Trim()) ? Dorneno.Kcs.SupportClasses.Phone.PhoneNumberParser.ParseNumber(personDto.MobileNumber.Trim()): null,
                    EmailAddress = string.IsNullOrEmpty(personDto.EmailAddress) ? null : personDto.EmailAddress,
                    Website = string.IsNullOrEmpty(personDto.Website) ? null : personDto.Website,
                    ConfidentialityLevel = personDto.ConfidentialityLevel,
                    RoyalTitle = RoyalTitle.Empty,
                    Surname = personDto.Details != null && personDto.Details.FormalName != null? personDto.Details.FormalName.Surname : null,
                    FirstName = personDto.Details != null && personDto.Details.FormalName != null && personDto.Details.FormalName.FirstNames.Count > 0? personDto.Details.FormalName.FirstNames[0] : null,
                    Prefix = personDto.Details != null && personDto.Details.FormalName != null? personDto.Details.FormalName.Prefix : null,
                    Gender = personDto.Details != null && personDto.Details.FormalName != null? personDto.Details.FormalName.Gender : Gender.Unknown,
                    Initials = personDto.Details != null && personDto.Details.AddressName != null? personDto.Details.AddressName.Initials : null,
                    DateOfBirth = personDto.Details != null? personDto.Details.DateOfBirth : null,
                    DateOfExpiration = personDto.Details != null ? personDto.Details.DateOfExpiration : null,
                    PlaceOfBirth = personDto.AdministeredPersonDto != null ? personDto.AdministeredPersonDto.PlaceOfBirth : null,
                    ServiceNumber = personDto.AdministeredPersonDto != null ? personDto.AdministeredPersonDto.ServiceNumber.GetValueOrDefault() : 0,
                    Nationality = personDto.AdministeredPersonDto != null && personDto.AdministeredPersonDto.Nationality != null? personDto.AdministeredPersonDto.Nationality.CountryId : null,
                    PersonAddresses = Person.GetPersonAddresses(personDto),
                    OrganizationId = personDto.OrganizationId,
                    WhatsAppNumber = personDto.WhatsAppNumber,
                    FacebookId = personDto.FacebookId,
                    TwitterId = personDto.TwitterId,
                    ObjectSource = personDto.ObjectSource,
                    Function = personDto.Function
                };

                // Runs after the full copy so that the fields listed in the DTO's own
                // PrivateFields take the saved entity's values instead of the "" or null that
                // ToPrivateDto put there.
                person = Person.FromPrivateEntity(person, savedEntity, personDto.PrivateFields);
            }

            // Null only when personDto was null.
            return person;
        }
        #endregion

        #region ToDto

        /// <summary>
        /// Convert a domain entity to a Dto.
        /// </summary>
        /// <param name="person"> Person which must be converted </param> 
        /// <returns> converted Dto </returns> 
        public static PersonDto ToDto(Person person)
        {
            // An empty token string makes ToPrivateDto return the DTO unchanged, so all values go
            // out as stored.
            return ToDto(person, null);
        }

        /// <summary>
        /// Convert a domain entity to a Dto.
        /// </summary>
        /// <param name="person"> Person which must be converted </param> 
        /// <param name="privateFields"> PrivateFields which are configured for that user </param> 
        /// <returns> converted Dto </returns> 
        public static PersonDto ToDto(Person person, string privateFields)
        {
            // Turning null into an empty string lets ToPrivateDto treat both the same way, as no
            // privatization.
            if (privateFields == null)
                privateFields = string.Empty;

            PersonDto personDto = null;

            if (person != null)
            {
                // Each typed address is the first entry of that type met while enumerating
                // PersonAddresses, or null if there is none. The top-level Nationality is always a
                // new empty NationalityDto; the stored country id goes into
                // AdministeredPersonDto.Nationality instead. IsRepresentative is derived:
                // OrganizationId "" gives false, and any non-empty id gives true.
                personDto = new PersonDto()
                {
                    Id = person.Id,
                    Identification = person.Identification,
                    ResidentialAddress = PersonAddress.ToDto(person.PersonAddresses, AddressType.ResidentialAddress),
                    RegistrationAddress = PersonAddress.ToDto(person.PersonAddresses, AddressType.RegistrationAddress),
                    CorrespondenceAddress = PersonAddress.ToDto(person.PersonAddresses, AddressType.CorrespondenceAddress),
                    Details = GetPersonDetail(person),
                    FaxNumber = person.FaxNumber,
                    Name = person.Name,
                    PhoneNumber = person.PhoneNumber,
                    MobileNumber = person.MobileNumber,
                    EmailAddress = person.EmailAddress,
                    Website = person.Website,
                    Nationality = new NationalityDto(),
                    ConfidentialityLevel = person.ConfidentialityLevel,
                    AdministeredPersonDto = GetAdministered(person),
                    OrganizationId = person.OrganizationId,
                    WhatsAppNumber = person.WhatsAppNumber,
                    FacebookId = person.FacebookId,
                    TwitterId = person.TwitterId,
                    ObjectSource = person.ObjectSource,
                    IsRepresentative = !String.IsNullOrEmpty(person.OrganizationId),
                    Function = person.Function
                };

                //privateFields not empty, then privatization needed
                personDto = ToPrivateDto(personDto, privateFields);
            }

            // Null when the entity is null; otherwise the new DTO, possibly with fields blanked.
            return personDto;
        }


        /// <summary>
        /// Create the user details
        /// </summary>
        /// <param name="person"></param>
        /// <returns></returns>
        private static PersonDetailsDto GetPersonDetail(Person person)
        {
            // Returns a details object even for a null person, with all its values left at their
            // defaults.
            var personDetailsDto = new PersonDetailsDto();
            if (person != null)
            {
                personDetailsDto.DateOfBirth = person.DateOfBirth;
                personDetailsDto.DateOfExpiration = person.DateOfExpiration;
                // FirstNames always gets exactly one element, the stored first name, which may be
                // null; FromDto reads back only element 0.
                personDetailsDto.FormalName = new PersonNameDto()
                {
                    Surname = person.Surname,
                    FirstNames = new List<string>() { person.FirstName },
                    Gender = person.Gender,
                    Prefix = person.Prefix
                };
                // Only the initials are carried in the addressable name.
                personDetailsDto.AddressName = new PersonAddressableNameDto()
                {
                     Initials = person.Initials
                };
            }
            return personDetailsDto;
        }

        /// <summary>
        /// Create the AdministeredPersonDto
        /// </summary>
        /// <param name="person"></param>
        /// <returns></returns>
        private static AdministeredPersonDto GetAdministered(Person person)
        {
            // Like GetPersonDetail, returns an empty object rather than null for a null person.
            var administeredPerson = new AdministeredPersonDto();
            if (person != null)
            {
                administeredPerson.PlaceOfBirth = person.PlaceOfBirth;
                administeredPerson.ServiceNumber = person.ServiceNumber;
                // The stored country id is wrapped in a new NationalityDto; FromDto reads
                // CountryId back out.
                administeredPerson.Nationality = new NationalityDto() { CountryId = person.Nationality };
            }

            return administeredPerson;
        }

        /// <summary>
        /// Convert the Dto address list to Person address list
        /// </summary>
        /// <param name="personDto"></param>
        /// <returns></returns>
        private static HashSet<PersonAddress> GetPersonAddresses(PersonDto personDto)
        {
            // Returns an empty set, never null, so PersonAddresses from FromDto can be enumerated
            // without a null check.
            HashSet<PersonAddress> personAddresses = new HashSet<PersonAddress>();

            if (personDto == null)
                return personAddresses;

            // Each DTO address slot becomes at most one entry, tagged with that slot's
            // AddressType, because the DTO conveys the type only by the slot an address sits in.
            PersonAddress personAddress = null;

            //ResidentialAddress
            if (personDto.ResidentialAddress != null)
            {
                // The input was checked for null, so PersonAddress.FromDto returns an instance and
                // the type can be set on it.
                personAddress = PersonAddress.FromDto(personDto.ResidentialAddress);
                personAddress.AddressType = AddressType.ResidentialAddress;
                personAddresses.Add(personAddress);
                personAddress = null;
            }

            //RegistrationAddress
            if (personDto.RegistrationAddress != null)
            {
                personAddress = PersonAddress.FromDto(personDto.RegistrationAddress);
                personAddress.AddressType = AddressType.RegistrationAddress;
                personAddresses.Add(personAddress);
                personAddress = null;
            }

            //CorrespondenceAddress
            if (personDto.CorrespondenceAddress != null)
            {
                personAddress = PersonAddress.FromDto(personDto.CorrespondenceAddress);
                personAddress.AddressType = AddressType.CorrespondenceAddress;
                personAddresses.Add(personAddress);
                personAddress = null;
            }

            // Holds zero to three entries depending on how many slots the DTO filled.
            return personAddresses;
        }

        /// <summary>
        /// Privatize Person Dto List for non-privileged user
        /// </summary>
        /// <param name="personDtoList">person dto list</param>
        /// <param name="privateFields">access string constructed from config</param>
        /// <returns>personDtoList</returns>
        public static List<PersonDto> ToPrivateDto(List<PersonDto> personDtoList, string privateFields)
        {
            //If private fields not present return the original personDto
            if (!string.IsNullOrEmpty(privateFields) && personDtoList != null && personDtoList.Any())
            {
                // Builds a new list, but each element is the same DTO instance, changed in place
                // by the single-DTO overload.
                var tempPersonDtos = new List<PersonDto>();
                foreach (var personDto in personDtoList)
                {
                    tempPersonDtos.Add(ToPrivateDto(personDto, privateFields));
                }

                personDtoList = tempPersonDtos;
            }
            // A null list, an empty list or an empty token string gives back the very list that
            // was passed in.
            return personDtoList;
        }

        /// <summary>
        /// Privatize Person Dto for non-privileged user
        /// </summary>
        /// <param name="personDto">person dto</param>
        /// <param name="privateFields">access string constructed from config</param>
        /// <returns>the involved data privatized based on privateFields</returns>
        public static PersonDto ToPrivateDto(PersonDto personDto, string privateFields)
        {
            //If private fields not present return the original personDto
            if (!string.IsNullOrEmpty(privateFields) && personDto != null)
            {
                //privatize  RegistrationAddress
                if (personDto.RegistrationAddress != null && personDto.RegistrationAddress.Address != null)
                {
                    // Each address part is blanked when |ADDRESS| or that part's own token is
                    // present; strings become "", while HouseNumber and Country become null.
                    // Tokens are matched with Contains, so "|PHONENUMBER|CITY|" hides the city as
                    // well, because the pipe after PHONENUMBER also opens "|CITY|".
                    personDto.RegistrationAddress.Address.StreetName = privateFields.Contains("|ADDRESS|") || privateFields.Contains("|STREETNAME|") ? "" : personDto.RegistrationAddress.Address.StreetName;
                    personDto.RegistrationAddress.Address.ZipCode = privateFields.Contains("|ADDRESS|") || privateFields.Contains("|ZIPCODE|") ? "" : personDto.RegistrationAddress.Address.ZipCode;
                    personDto.RegistrationAddress.Address.HouseNumber = privateFields.Contains("|ADDRESS|") || privateFields.Contains("|HOUSENUMBER|") ? (int?)null : personDto.RegistrationAddress.Address.HouseNumber;
                    personDto.RegistrationAddress.Address.HouseNumberAddition = privateFields.Contains("|ADDRESS|") || privateFields.Contains("|ADJUNCT|") ? "" : personDto.RegistrationAddress.Address.HouseNumberAddition;
                    personDto.RegistrationAddress.Address.City = privateFields.Contains("|ADDRESS|") || privateFields.Contains("|CITY|") ? "" : personDto.RegistrationAddress.Address.City;
                    personDto.RegistrationAddress.Address.State = privateFields.Contains("|ADDRESS|") || privateFields.Contains("|STATE|") ? "" : personDto.RegistrationAddress.Address.State;
                    personDto.RegistrationAddress.Address.Country = privateFields.Contains("|ADDRESS|") || privateFields.Contains("|COUNTRY|") ? null : personDto.RegistrationAddress.Address.Country;
                    personDto.RegistrationAddress.Address.Country = privateFields.Contains("|ADDRESS|") || privateFields.Contains("|COUNTRY|") ? null : personDto.RegistrationAddress.Address.Country;
                }

                //privatize  ResidentialAddress
                if (personDto.ResidentialAddress != null && personDto.ResidentialAddress.Address != null)
                {
                    // Same rules as for the registration address, applied to the residential slot.
                    personDto.ResidentialAddress.Address.StreetName = privateFields.Contains("|ADDRESS|") || privateFields.Contains("|STREETNAME|") ? "" : personDto.ResidentialAddress.Address.StreetName;
                    personDto.ResidentialAddress.Address.ZipCode = privateFields.Contains("|ADDRESS|") || privateFields.Contains("|ZIPCODE|") ? "" : personDto.ResidentialAddress.Address.ZipCode;
                    personDto.ResidentialAddress.Address.HouseNumber = privateFields.Contains("|ADDRESS|") || privateFields.Contains("|HOUSENUMBER|") ? (int?)null : personDto.ResidentialAddress.Address.HouseNumber;
                    personDto.ResidentialAddress.Address.HouseNumberAddition = privateFields.Contains("|ADDRESS|") || privateFields.Contains("|ADJUNCT|") ? "" : personDto.ResidentialAddress.Address.HouseNumberAddition;
                    personDto.ResidentialAddress.Address.City = privateFields.Contains("|ADDRESS|") || privateFields.Contains("|CITY|") ? "" : personDto.ResidentialAddress.Address.City;
                    personDto.ResidentialAddress.Address.State = privateFields.Contains("|ADDRESS|") || privateFields.Contains("|STATE|") ? "" : personDto.ResidentialAddress.Address.State;
                    personDto.ResidentialAddress.Address.Country = privateFields.Contains("|ADDRESS|") || privateFields.Contains("|COUNTRY|") ? null : personDto.ResidentialAddress.Address.Country;
                }

                //privatize  CorrespondenceAddress
                if (personDto.CorrespondenceAddress != null && personDto.CorrespondenceAddress.Address != null)
                {
                    // Same rules for the correspondence slot; a slot that is null, or whose
                    // Address is null, is left alone.
                    personDto.CorrespondenceAddress.Address.StreetName = privateFields.Contains("|ADDRESS|") || privateFields.Contains("|STREETNAME|") ? "" : personDto.CorrespondenceAddress.Address.StreetName;
                    personDto.CorrespondenceAddress.Address.ZipCode = privateFields.Contains("|ADDRESS|") || privateFields.Contains("|ZIPCODE|") ? "" : personDto.CorrespondenceAddress.Address.ZipCode;
                    personDto.CorrespondenceAddress.Address.HouseNumber = privateFields.Contains("|ADDRESS|") || privateFields.Contains("|HOUSENUMBER|") ? (int?)null : personDto.CorrespondenceAddress.Address.HouseNumber;
                    personDto.CorrespondenceAddress.Address.HouseNumberAddition = privateFields.Contains("|ADDRESS|") || privateFields.Contains("|ADJUNCT|") ? "" : personDto.CorrespondenceAddress.Address.HouseNumberAddition;
                    personDto.CorrespondenceAddress.Address.City = privateFields.Contains("|ADDRESS|") || privateFields.Contains("|CITY|") ? "" : personDto.CorrespondenceAddress.Address.City;
                    personDto.CorrespondenceAddress.Address.State = privateFields.Contains("|ADDRESS|") || privateFields.Contains("|STATE|") ? "" : personDto.CorrespondenceAddress.Address.State;
                    personDto.CorrespondenceAddress.Address.Country = privateFields.Contains("|ADDRESS|") || privateFields.Contains("|COUNTRY|") ? null : personDto.CorrespondenceAddress.Address.Country;
                }

                //privatize PhoneNumber
                personDto.PhoneNumber = privateFields.Contains("|PHONENUMBER|") ? "" : personDto.PhoneNumber;

                //privatize MobileNumber
                personDto.MobileNumber = privateFields.Contains("|MOBILENUMBER|") ? "" : personDto.MobileNumber;

                //privatize EmailAddress
                personDto.EmailAddress = privateFields.Contains("|EMILADDRESS|") ? "" : personDto.EmailAddress;

                //privatize PersonDetailsDto
                if (personDto.Details != null)
                {
                    // Dates are set to null rather than blanked; without a Details object these
                    // and the name checks are skipped.
                    personDto.Details.DateOfBirth = privateFields.Contains("|DATEOFBIRTH|") ? (DateTime?) null : personDto.Details.DateOfBirth;
                    personDto.Details.DateOfExpiration = privateFields.Contains("|EXPIRATIONDATE|") ? (DateTime?)null : personDto.Details.DateOfExpiration;
                    
                    //privatize FormalName
                    if (personDto.Details.FormalName != null)
                    {
                        // The |FIRSTNAMES[0]| token replaces the whole list with an empty one, so
                        // every first name is removed, not only the first; the brackets are
                        // literal characters of the token.
                        personDto.Details.FormalName.FirstNames = privateFields.Contains("|FIRSTNAMES[0]|") ? new List<string>() : personDto.Details.FormalName.FirstNames;
                        // Surname, prefix and initials have no token here and always go out as
                        // stored.
                        personDto.Details.FormalName.Gender = privateFields.Contains("|GENDER|") ? Gender.Unknown : personDto.Details.FormalName.Gender;
                    }
                }

                //privatize AdministeredPersonDto
                if (personDto.AdministeredPersonDto != null)
                {
                    // Place of birth becomes "", service number null and nationality a new empty
                    // NationalityDto.
                    personDto.AdministeredPersonDto.PlaceOfBirth = privateFields.Contains("|PLACEOFBIRTH|") ? "" :  personDto.AdministeredPersonDto.PlaceOfBirth;
                    personDto.AdministeredPersonDto.ServiceNumber = privateFields.Contains("|SERVICENUMBER|") ? (int?)null : personDto.AdministeredPersonDto.ServiceNumber;
                    personDto.AdministeredPersonDto.Nationality = privateFields.Contains("|NATIONALITY|") ? new NationalityDto() : personDto.AdministeredPersonDto.Nationality;
                }

                //privatize WhatsAppNumber
                personDto.WhatsAppNumber = privateFields.Contains("|WHATSAPP|") ? "" : personDto.WhatsAppNumber;
                //privatize FacebookId
                personDto.FacebookId = privateFields.Contains("|FACEBOOK|") ? "" : personDto.FacebookId;
                //privatize TwitterId 
                personDto.TwitterId = privateFields.Contains("|TWITTER|") ? "" : personDto.TwitterId;

                // Related persons in Partners, Children and Parents are privatized with the same
                // token string through the list overload, which calls back into this method for
                // each of them.
                if (personDto.Partners != null && personDto.Partners.Any())
                {
                    personDto.Partners = ToPrivateDto(personDto.Partners, privateFields);
                }

                if (personDto.Children != null && personDto.Children.Any())
                {
                    personDto.Children = ToPrivateDto(personDto.Children, privateFields);
                }

                if (personDto.Parents != null && personDto.Parents.Any())
                {
                    personDto.Parents = ToPrivateDto(personDto.Parents, privateFields);
                }

                // Recording the tokens on the DTO lets FromDto hand them to FromPrivateEntity when
                // the DTO comes back, so hidden values can be taken from the saved entity.
                personDto.PrivateFields = privateFields;
            }
            // Returns the same instance it was given, now changed in place; with an empty token
            // string or a null DTO nothing is touched.
            return personDto;
        }

        /// <summary>
        /// Update Person object field which are no longer available in privatePersonDto based on privileges.
        /// </summary>
        /// <param name="person">person Object</param>
        /// <param name="savedEntity">Saved person object</param>
        /// <param name="privateFields">access string constructed from config</param>
        /// <returns>the involved data privatized based on privateFields</returns>
        public static Person FromPrivateEntity(Person person, Person savedEntity, string privateFields)
        {
            //If private fields not present return the original personDto
            if (!string.IsNullOrEmpty(privateFields) && savedEntity != null)
            {
                // Works as ToPrivateDto in reverse: each field whose token is present takes the
                // saved entity's value, and every other field keeps what the DTO sent. Nothing
                // changes without both a token string and a saved entity.
                if (person.personAddresses != null && person.personAddresses.Any())
                {
                    foreach (var personAddress in person.personAddresses)
                    {
                        if(personAddress.Address != null && savedEntity.personAddresses != null && savedEntity.personAddresses.Any())
                        {
                            // Incoming addresses are paired with saved ones by Address.Id; an
                            // address with no saved match keeps its incoming values. If several
                            // saved entries match, the first in the saved set's enumeration order
                            // is used.
                            var savedAddress = savedEntity.personAddresses.Where(x => x.Address.Id == personAddress.Address.Id).FirstOrDefault();
                            if(savedAddress != null && savedAddress.Address != null)
                            {
                                // Restores the same address parts that ToPrivateDto blanks, under
                                // the same token rules, so a hidden part gets its saved value
                                // instead of "" or null.
                                personAddress.Address.StreetName = privateFields.Contains("|ADDRESS|") || privateFields.Contains("|STREETNAME|") ? savedAddress.Address.StreetName : personAddress.Address.StreetName;
                                personAddress.Address.ZipCode = privateFields.Contains("|ADDRESS|") || privateFields.Contains("|ZIPCODE|") ? savedAddress.Address.ZipCode : personAddress.Address.ZipCode;
                                personAddress.Address.HouseNumber = privateFields.Contains("|ADDRESS|") || privateFields.Contains("|HOUSENUMBER|") ? savedAddress.Address.HouseNumber : personAddress.Address.HouseNumber;
                                personAddress.Address.HouseNumberAddition = privateFields.Contains("|ADDRESS|") || privateFields.Contains("|ADJUNCT|") ? savedAddress.Address.HouseNumberAddition : personAddress.Address.HouseNumberAddition;
                                personAddress.Address.City = privateFields.Contains("|ADDRESS|") || privateFields.Contains("|CITY|") ? savedAddress.Address.City : personAddress.Address.City;
                                personAddress.Address.State = privateFields.Contains("|ADDRESS|") || privateFields.Contains("|STATE|") ? savedAddress.Address.State : personAddress.Address.State;
                                personAddress.Address.Country = privateFields.Contains("|ADDRESS|") || privateFields.Contains("|COUNTRY|") ? savedAddress.Address.Country : personAddress.Address.Country;
                            }
                        }
                    }
                }

                //privatize PhoneNumber
                person.PhoneNumber = privateFields.Contains("|PHONENUMBER|") ? savedEntity.PhoneNumber : person.PhoneNumber;

                //privatize MobileNumber
                person.MobileNumber = privateFields.Contains("|MOBILENUMBER|") ? savedEntity.MobileNumber : person.MobileNumber;

                //privatize EmailAddress
                person.EmailAddress = privateFields.Contains("|EMILADDRESS|") ? savedEntity.EmailAddress : person.EmailAddress;

                // The DTO's first-name list may have been emptied, which FromDto turned into a
                // null FirstName; taking the saved value keeps the stored name.
                person.FirstName = privateFields.Contains("|FIRSTNAMES[0]|") ? savedEntity.FirstName : person.FirstName;
                person.Gender = privateFields.Contains("|GENDER|") ? savedEntity.Gender : person.Gender;
                // Dates sent out as null are taken from the saved entity instead.
                person.DateOfBirth = privateFields.Contains("|DATEOFBIRTH|") ? savedEntity.DateOfBirth : person.DateOfBirth;
                person.DateOfExpiration = privateFields.Contains("|EXPIRATIONDATE|") ? savedEntity.DateOfExpiration : person.DateOfExpiration;
                // A place of birth sent out as "" is replaced by the saved one.
                person.PlaceOfBirth = privateFields.Contains("|PLACEOFBIRTH|") ? savedEntity.PlaceOfBirth : person.PlaceOfBirth;
                // A service number sent out as null became 0 in FromDto; without this step that 0
                // would replace the stored number.
                person.ServiceNumber = privateFields.Contains("|SERVICENUMBER|") ? savedEntity.ServiceNumber : person.ServiceNumber;
                // Nationality went out as a new empty NationalityDto and FromDto took its
                // CountryId; the saved country id replaces that here.
                person.Nationality = privateFields.Contains("|NATIONALITY|") ? savedEntity.Nationality : person.Nationality;

                //privatize WhatsAppNumber
                person.WhatsAppNumber = privateFields.Contains("|WHATSAPP|") ? savedEntity.WhatsAppNumber : person.WhatsAppNumber;
                //privatize FacebookId
                person.FacebookId = privateFields.Contains("|FACEBOOK|") ? savedEntity.FacebookId : person.FacebookId;
                //privatize TwitterId 
                person.TwitterId = privateFields.Contains("|TWITTER|") ? savedEntity.TwitterId : person.TwitterId;
            }
            // Returns the same instance it was given, with hidden fields taken from the saved
            // entity when tokens and a saved entity were present.
            return person;
        }

        #endregion
    }
}
