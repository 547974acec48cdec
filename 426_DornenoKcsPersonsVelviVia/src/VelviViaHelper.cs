/*
 * Converts between the VelviVia service's Citizen and Person entities and the application's
 * PersonDto, and queries the service for persons through a caller-supplied channel. The three
 * query methods call the service, pass each returned entity list through ToPersonDtoList, and from
 * there through the matching ToPersonDto overload. Each query logs any exception and returns what
 * it has gathered so far, so it never hands back null. ToCitizen and ToPerson map the other way,
 * from a PersonDto to the service types. The class keeps no state apart from the shared logger.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.SupportClasses.VelviVia;
using Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;
using VelviViaService = Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;
using Dorneno.Kcs.SupportClasses.Phone;
using log4net;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Dorneno.Kcs.Persons.VelviVia
{
    /// <summary>
    /// Helper class to convert DC entity types to generic person types.
    /// </summary>
    public static class VelviViaHelper
    {
        /// <summary>
        /// Shared by all query methods; every exception caught while calling the service is written
        /// here at error level instead of being rethrown.
        /// </summary>
        private static ILog logger = LogManager.GetLogger(typeof(VelviViaHelper));

        /// <summary>
        /// Get persons from VelviVia service.
        /// </summary>
        /// <param name="velviViaClient">VelviVia client.</param>
        /// <param name="collection">Collection to query.</param>
        /// <param name="filter">Filter to be used in query.</param>
        /// <returns>Persons from VelviVia.</returns>
        public static List<PersonDto> GetPersons(VelviViaService.IEntityServiceChannel velviViaClient, List<string> collection, Filter filter)
        {
            // Always returns this list, possibly empty, so callers never receive null even when
            // every collection fails.
            List<PersonDto> results = new List<PersonDto>();
            if (collection != null && collection.Count > 0)
            {
                // Each collection is queried by its own service call, so the results are the
                // concatenation of all collections in the given order; a person found in two
                // collections appears twice.
                foreach (string collectionName in collection)
                {
                    // The try sits inside the loop, so a failing collection is logged and skipped
                    // while the remaining collections are still queried.
                    try
                    {
                        List<PersonDto> citizens = VelviViaHelper.ToPersonDtoList(velviViaClient.GetCitizensFromCollection(collectionName, filter));
                        // ToPersonDtoList returns null for an empty service result, so this check
                        // is needed before AddRange.
                        if (citizens != null)
                        {
                            results.AddRange(citizens);
                        }
                    }
                    catch (Exception ex)
                    {
                        VelviViaHelper.logger.Error(ex);
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Get contact persons from VelviVia service.
        /// </summary>
        /// <param name="velviViaClient">VelviVia client.</param>
        /// <param name="collection">Collection to query.</param>
        /// <param name="filter">Filter to be used in query.</param>
        /// <returns>Contact persons from VelviVia.</returns>
        public static List<PersonDto> GetContactPersons(VelviViaService.IEntityServiceChannel velviViaClient, List<string> collection, Filter filter)
        {
            // Never null; stays empty when the collection list is null or empty, or when every
            // call fails.
            List<PersonDto> results = new List<PersonDto>();
            if (collection != null && collection.Count > 0)
            {
                foreach (string collectionName in collection)
                {
                    try
                    {
                        // Same per-collection isolation as GetPersons: one collection throwing
                        // does not stop the others.
                        List<PersonDto> contactPersons = VelviViaHelper.ToPersonDtoList(velviViaClient.GetPersonsFromCollection(collectionName, filter));
                        if (contactPersons != null)
                        {
                            // Set object source
                            contactPersons = contactPersons.Select(x =>
                            {
                                // Overwrites the ObjectSource that ToPersonDto set, so contact
                                // persons are tagged with a different source string than citizens.
                                // The lambda changes the existing DTOs in place, and ToList only
                                // rebuilds the list around the same objects.
                                x.ObjectSource = "Dorneno.Kcs.Organizations.VelviVia";
                                return x;
                            }).ToList();
                            results.AddRange(contactPersons);
                        }
                    }
                    catch (Exception ex)
                    {
                        VelviViaHelper.logger.Error(ex);
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Get the persons related to given entity from VelviVia service.
        /// </summary>
        /// <param name="velviViaClient">VelviVia client.</param>
        /// <param name="relatedToEntity">Entity that is related to person. Example is person related to organization.</param>
        /// <param name="collection">Collection to query.</param>
        /// <param name="isContactPerson">When true, the search searches for contact persons that are related to the entity; when false, the search searches for persons (citizens) that are related to the entity. Defaults to false.</param>
        /// <returns>Persons that are related to the entity from VelviVia.</returns>
        public static List<PersonDto> GetRelatedPersons(VelviViaService.IEntityServiceChannel velviViaClient, VelviViaService.Entity relatedToEntity, List<string> collection, bool isContactPerson = false)
        {
            // Unlike the other two queries, all collections go to ServiceHelper in one call with a
            // single try, so one failure empties the whole result.
            List<PersonDto> results = new List<PersonDto>();
            // A null entity or an empty collection list skips the service call and returns the
            // empty list.
            if (relatedToEntity != null && collection != null && collection.Count > 0)
            {
                try
                {
                    // isContactPerson is passed through unchanged; which entity type comes back is
                    // decided by ServiceHelper.GetRelatedPersons.
                    List<PersonDto> citizens = VelviViaHelper.ToPersonDtoList(ServiceHelper.GetRelatedPersons(velviViaClient, relatedToEntity, collection, isContactPerson));
                    if (citizens != null)
                    {
                        results.AddRange(citizens);
                    }
                }
                catch (Exception ex)
                {
                    VelviViaHelper.logger.Error(ex);
                }
            }

            return results;
        }

        /// <summary>
        /// Convert DC Citizen to generic person type.
        /// </summary>
        /// <param name="citizen">DC Citizen.</param>
        /// <returns>Generic person.</returns>
        public static PersonDto ToPersonDto(VelviViaService.Citizen citizen)
        {
            // A null citizen yields this PersonDto with none of its properties set, not null.
            PersonDto personDto = new PersonDto();

            if (citizen != null)
            {
                string s = "";
                DateTime d = DateTime.MinValue;

                int ServiceNumber = 0;
                // TryParse writes 0 on failure, so a non-numeric identifier becomes service number
                // 0.
                Int32.TryParse(citizen.Identifier, out ServiceNumber);

                int HouseNumber = 0;
                // The house number must be purely numeric: "12" gives 12, while "12a" fails and
                // gives 0. Letter additions are carried separately in HouseNumberAddition.
                Int32.TryParse(citizen.HouseNumber, out HouseNumber);

                personDto.Id = ServiceHelper.GetUniqueId(citizen);

                personDto.ResidentialAddress = new PersonAddressDto();
                personDto.ResidentialAddress.Address = new AddressDto();
                personDto.ResidentialAddress.Address.City = citizen.City;
                personDto.ResidentialAddress.Address.StreetName = citizen.StreetName;
                personDto.ResidentialAddress.Address.ZipCode = citizen.ZipCode;
                personDto.ResidentialAddress.Address.HouseNumber = HouseNumber;
                personDto.ResidentialAddress.Address.HouseNumberAddition = citizen.HouseNumberAddition;

                personDto.ResidentialAddress.Address.Country = new CountryDto();
                personDto.ResidentialAddress.Address.Country.Id = citizen.Country;

                // SBEP2-638 Residental address has start date
                d = ServiceHelper.GetExtendedDateProperty(citizen, "ResidenceSince");
                // DateTime.MinValue from GetExtendedDateProperty is treated as absent, so
                // StartDate is left unset rather than given a year-1 date.
                if (d != DateTime.MinValue)
                {
                    personDto.ResidentialAddress.StartDate = d;
                }

                personDto.Details = new PersonDetailsDto();
                personDto.Details.DateOfBirth = citizen.DateOfBirth;

                personDto.Details.FormalName = new PersonNameDto();
                personDto.Details.FormalName.FirstNames = new List<string>();
                // FirstNames is always a non-null list here; it stays empty when the citizen has
                // no first name.
                if (!string.IsNullOrEmpty(citizen.FirstName))
                {
                    personDto.Details.FormalName.FirstNames.Add(citizen.FirstName);
                }
                personDto.Details.FormalName.Surname = citizen.LastName;
                personDto.Details.FormalName.Prefix = citizen.Prefix;
                // GenderText temporarily holds the raw Sex value. The gender detection below reads
                // it, and then it is replaced with localized text.
                personDto.Details.FormalName.GenderText = citizen.Sex;

                personDto.Details.AddressName = new PersonAddressableNameDto();
                personDto.Details.AddressName.Initials = citizen.Initials;

                // Only a real date is copied; DateTime.MinValue on the citizen means no date of
                // death.
                if (citizen.DateOfDeath > DateTime.MinValue)
                {
                    personDto.Details.DateOfExpiration = citizen.DateOfDeath;
                }

                personDto.EmailAddress = citizen.EmailAddress;

                personDto.PhoneNumber = PhoneNumberParser.ParseNumber(citizen.PhoneNumber);

                personDto.MobileNumber = PhoneNumberParser.ParseNumber(citizen.MobilePhoneNumber);
                personDto.PersonType = PersonType.LocalPerson;
                // Only citizens are marked as LocalPerson; the Person overload leaves PersonType
                // unset.
                personDto.AdministeredPersonDto = new AdministeredPersonDto { ServiceNumber = ServiceNumber };

                personDto.SourceApplicationDeeplink = citizen.EntityUrl;

                int XCoor;
                int YCoor;
                // The converted values come back as integers in the out parameters and are stored
                // in the latitude and longitude fields as they are.
                GeoBAG.LatLongToRD(citizen.LocationLatitude, citizen.LocationLongitude, out XCoor, out YCoor);

                personDto.LocationLatitude = XCoor;
                personDto.LocationLongitude = YCoor;

                // The extended properties below are copied only when present and non-empty, so an
                // empty string never replaces a DTO default.
                s = ServiceHelper.GetExtendedStringProperty(citizen, "Nationality");
                if (!string.IsNullOrEmpty(s))
                {
                    personDto.AdministeredPersonDto.Nationality = new NationalityDto { CountryId = s };
                    // Nationality is written both on AdministeredPersonDto and on the top-level
                    // DTO, as separate instances with the same CountryId.
                    personDto.Nationality = new NationalityDto { CountryId = s };
                }

                s = ServiceHelper.GetExtendedStringProperty(citizen, "PlaceOfBirth");
                if (!string.IsNullOrEmpty(s))
                {
                    personDto.AdministeredPersonDto.PlaceOfBirth = s;
                }

                s = ServiceHelper.GetExtendedStringProperty(citizen, "WhatsAppNumber");
                if (!string.IsNullOrEmpty(s))
                {
                    personDto.WhatsAppNumber = s;
                }

                s = ServiceHelper.GetExtendedStringProperty(citizen, "TwitterId");
                if (!string.IsNullOrEmpty(s))
                {
                    personDto.TwitterId = s;
                }

                s = ServiceHelper.GetExtendedStringProperty(citizen, "FacebookId");
                if (!string.IsNullOrEmpty(s))
                {
                    personDto.FacebookId = s;
                }

                // Semicolon-separated lists of accepted spellings, passed to
                // ServiceHelper.CompareGender. Female is tested first, so a value matched by both
                // lists counts as Female.
                string femaleIdentifiers = "V;Vrouw;Female;F";
                string maleIdentifiers = "M;Man;Male";
                string gender = personDto.Details.FormalName.GenderText;

                // Defaults to Unknown, so an empty or unmatched Sex value leaves Gender at
                // Unknown.
                personDto.Details.FormalName.Gender = Gender.Unknown;
                if (!string.IsNullOrEmpty(gender))
                {
                    if (ServiceHelper.CompareGender(gender, femaleIdentifiers))
                    {
                        personDto.Details.FormalName.Gender = Gender.Female;
                    }
                    else if (ServiceHelper.CompareGender(gender, maleIdentifiers))
                    {
                        personDto.Details.FormalName.Gender = Gender.Male;
                    }
                }

                // Must run after the gender checks because it replaces the raw Sex text they read.
                // For example, Sex "Vrouw" that matches the female list gives Gender.Female, and
                // GenderText becomes the resource for "Gender_Female".
                personDto.Details.FormalName.GenderText = Resources.ToString("Gender_" + personDto.Details.FormalName.Gender.ToString());
                personDto.ObjectSource = "Dorneno.Kcs.Persons.VelviVia";
            }
            return personDto;
        }

        /// <summary>
        /// Convert DC Person to generic person type.
        /// </summary>
        /// <param name="person">DC Person.</param>
        /// <returns>Generic contact person.</returns>
        public static PersonDto ToPersonDto(VelviViaService.Person person)
        {
            // As with citizens, a null person returns an empty PersonDto rather than null.
            PersonDto personDto = new PersonDto();

            if (person != null)
            {
                string s = "";
                DateTime d = DateTime.MinValue;

                int ServiceNumber = 0;
                // Non-numeric identifiers and house numbers become 0, the same as in the Citizen
                // overload.
                Int32.TryParse(person.Identifier, out ServiceNumber);

                int HouseNumber = 0;
                Int32.TryParse(person.HouseNumber, out HouseNumber);

                personDto.Id = ServiceHelper.GetUniqueId(person);

                personDto.ResidentialAddress = new PersonAddressDto();
                personDto.ResidentialAddress.Address = new AddressDto();
                personDto.ResidentialAddress.Address.City = person.City;
                personDto.ResidentialAddress.Address.StreetName = person.StreetName;
                personDto.ResidentialAddress.Address.ZipCode = person.ZipCode;
                personDto.ResidentialAddress.Address.HouseNumber = HouseNumber;
                personDto.ResidentialAddress.Address.HouseNumberAddition = person.HouseNumberAddition;

                personDto.ResidentialAddress.Address.Country = new CountryDto();
                personDto.ResidentialAddress.Address.Country.Id = person.Country;

                // SBEP2-638 Residental address has start date
                d = ServiceHelper.GetExtendedDateProperty(person, "ResidenceSince");
                // MinValue again means no residence start date.
                if (d != DateTime.MinValue)
                {
                    personDto.ResidentialAddress.StartDate = d;
                }

                personDto.Details = new PersonDetailsDto();
                personDto.Details.DateOfBirth = person.DateOfBirth;

                personDto.Details.FormalName = new PersonNameDto();
                personDto.Details.FormalName.FirstNames = new List<string>();
                if (!string.IsNullOrEmpty(person.FirstName))
                {
                    personDto.Details.FormalName.FirstNames.Add(person.FirstName);
                }
                personDto.Details.FormalName.Surname = person.LastName;
                personDto.Details.FormalName.Prefix = person.Prefix;
                // Unlike the Citizen overload, this raw Sex value is never replaced with localized
                // text, so contact persons keep the service's own spelling.
                personDto.Details.FormalName.GenderText = person.Sex;

                personDto.Details.AddressName = new PersonAddressableNameDto();
                personDto.Details.AddressName.Initials = person.Initials;

                // Contact persons get no date of death, coordinates or PersonType, which the
                // Citizen overload fills in.
                personDto.EmailAddress = person.EmailAddress;

                personDto.PhoneNumber = PhoneNumberParser.ParseNumber(person.PhoneNumber);

                personDto.MobileNumber = PhoneNumberParser.ParseNumber(person.MobilePhoneNumber);

                // A fresh AdministeredPersonDto is always created, so the Nationality and
                // PlaceOfBirth assignments below have an object to write into.
                personDto.AdministeredPersonDto = new AdministeredPersonDto();
                personDto.AdministeredPersonDto.ServiceNumber = ServiceNumber;

                personDto.SourceApplicationDeeplink = person.EntityUrl;

                s = ServiceHelper.GetExtendedStringProperty(person, "Nationality");
                if (!string.IsNullOrEmpty(s))
                {
                    personDto.AdministeredPersonDto.Nationality = new NationalityDto { CountryId = s };
                    personDto.Nationality = new NationalityDto { CountryId = s };
                }

                s = ServiceHelper.GetExtendedStringProperty(person, "PlaceOfBirth");
                if (!string.IsNullOrEmpty(s))
                {
                    personDto.AdministeredPersonDto.PlaceOfBirth = s;
                }

                // Function is read only for persons; the WhatsApp, Twitter and Facebook properties
                // are read only for citizens.
                s = ServiceHelper.GetExtendedStringProperty(person, "Function");
                if (!string.IsNullOrEmpty(s))
                {
                    personDto.Function = s;
                }

                string femaleIdentifiers = "V;Vrouw;Female;F";
                string maleIdentifiers = "M;Man;Male";
                string gender = personDto.Details.FormalName.GenderText;

                // The two identifier lists are constants, so in practice only the emptiness of the
                // raw gender decides this branch.
                if (!string.IsNullOrEmpty(gender) && !string.IsNullOrEmpty(femaleIdentifiers) && !string.IsNullOrEmpty(maleIdentifiers))
                {
                    // When Sex is non-empty but matches neither list, no branch assigns Gender, so
                    // it keeps whatever value a new PersonNameDto gives it. Unknown is set
                    // explicitly only for an empty Sex.
                    if (ServiceHelper.CompareGender(gender, femaleIdentifiers))
                    {
                        personDto.Details.FormalName.Gender = Gender.Female;
                    }
                    else if (ServiceHelper.CompareGender(gender, maleIdentifiers))
                    {
                        personDto.Details.FormalName.Gender = Gender.Male;
                    }
                }
                else
                {
                    personDto.Details.FormalName.Gender = Gender.Unknown;
                }
                // Callers such as GetContactPersons may overwrite this source tag afterwards.
                personDto.ObjectSource = "Dorneno.Kcs.Persons.VelviVia";
            }
            return personDto;
        }

        /// <summary>
        /// List of DC Citizen to list of generic person.
        /// </summary>
        /// <param name="citizens">List of DC Citizen.</param>
        /// <returns>List of generic person.</returns>
        public static List<PersonDto> ToPersonDtoList(List<Citizen> citizens)
        {
            // Stays null for a null or empty input list, which is why every caller checks for null
            // before using the result.
            List<PersonDto> persons = null;
            if (citizens != null && citizens.Count > 0)
            {
                persons = new List<PersonDto>();
                foreach (Citizen citizen in citizens)
                {
                    // Each entry is converted on its own; a null element in the list yields an
                    // empty PersonDto, not a skipped entry.
                    PersonDto personDto = ToPersonDto(citizen);
                    persons.Add(personDto);
                }
            }

            return persons;
        }

        /// <summary>
        /// List of DC Person to list of generic person.
        /// </summary>
        /// <param name="persons">List of DC Person.</param>
        /// <returns>List of generic person.</returns>
        public static List<PersonDto> ToPersonDtoList(List<Person> persons)
        {
            // Same contract as the Citizen overload: null for null or empty input, otherwise one
            // DTO per element in the same order.
            List<PersonDto> contactPersons = null;
            if (persons != null && persons.Count > 0)
            {
                contactPersons = new List<PersonDto>();
                foreach (Person person in persons)
                {
                    PersonDto personDto = ToPersonDto(person);
                    contactPersons.Add(personDto);
                }
            }

            return contactPersons;
        }

        /// <summary>
        /// Convert generic person to DC Citizen.
        /// </summary>
        /// <param name="personDto">Generic person to convert.</param>
        /// <param name="citizen">DC Citizen is optional. Citizen to update.</param>
        /// <returns>DC Citizen instance. Same instance as citizen parameter, if it exist.</returns>
        public static VelviViaService.Citizen ToCitizen(PersonDto personDto, VelviViaService.Citizen citizen = null)
        {
            // With a null personDto the citizen argument is returned untouched, which is null when
            // none was passed in.
            if (personDto != null)
            {
                // Passing an existing citizen updates it in place. Fields whose source DTO part is
                // missing keep their current values instead of being cleared.
                if (citizen == null)
                {
                    citizen = new VelviViaService.Citizen();
                }
                VelviViaService.ExtendedPropertyStringValue extendStringValue = null;

                // Residential address
                if (personDto.ResidentialAddress != null && personDto.ResidentialAddress.Address != null)
                {
                    citizen.City = personDto.ResidentialAddress.Address.City;
                    citizen.StreetName = personDto.ResidentialAddress.Address.StreetName;
                    citizen.ZipCode = personDto.ResidentialAddress.Address.ZipCode;
                    // The house number is written only when it has a value, so a DTO without one
                    // keeps the citizen's existing house number. Invariant culture keeps the
                    // digits free of culture-specific formatting.
                    if (personDto.ResidentialAddress.Address.HouseNumber.HasValue)
                    {
                        citizen.HouseNumber = Convert.ToString(personDto.ResidentialAddress.Address.HouseNumber, CultureInfo.InvariantCulture);
                    }
                    citizen.HouseNumberAddition = personDto.ResidentialAddress.Address.HouseNumberAddition;

                    if (personDto.ResidentialAddress.Address.Country != null)
                    {
                        citizen.Country = personDto.ResidentialAddress.Address.Country.Id;
                    }
                }

                // Core details
                if (personDto.Details != null)
                {
                    // Date of birth
                    if (personDto.Details.DateOfBirth != null)
                    {
                        // Only written when a date of birth is present; otherwise any existing
                        // date on the citizen remains.
                        citizen.DateOfBirth = Convert.ToDateTime(personDto.Details.DateOfBirth);
                    }

                    // Formal name
                    if (personDto.Details.FormalName != null)
                    {
                        // Stores the enum name, such as "Female" or "Male", both of which appear
                        // in the identifier lists that ToPersonDto reads. "Unknown" appears in
                        // neither list.
                        citizen.Sex = personDto.Details.FormalName.Gender.ToString();
                        citizen.LastName = personDto.Details.FormalName.Surname;
                        citizen.Prefix = personDto.Details.FormalName.Prefix;

                        if (personDto.Details.FormalName.FirstNames != null && personDto.Details.FormalName.FirstNames.Count > 0)
                        {
                            // Only the first entry of FirstNames is sent; any further first names
                            // are lost on the way to the service.
                            citizen.FirstName = personDto.Details.FormalName.FirstNames[0];
                        }
                    }

                    // Address name
                    if (personDto.Details.AddressName != null)
                    {
                        citizen.Initials = personDto.Details.AddressName.Initials;
                    }
                }

                // Email address
                citizen.EmailAddress = personDto.EmailAddress;

                // Phone numbers
                citizen.PhoneNumber = string.IsNullOrEmpty(personDto.PhoneNumber) ? personDto.PhoneNumber : personDto.PhoneNumber.Trim();
                // Null or empty values are passed through unchanged, and anything else is trimmed;
                // for example " 0612 " becomes "0612".
                citizen.MobilePhoneNumber = string.IsNullOrEmpty(personDto.MobileNumber) ? personDto.MobileNumber : personDto.MobileNumber.Trim();

                // Ensures the list exists before the nationality lookup below, which would
                // otherwise fail on a citizen that has no extended properties.
                if (citizen.ExtendedProperties == null)
                {
                    citizen.ExtendedProperties = new List<VelviViaService.ExtendedPropertyValue>();
                }

                // Administered person
                if (personDto.AdministeredPersonDto != null)
                {
                    // Service number
                    citizen.Identifier = Convert.ToString(personDto.AdministeredPersonDto.ServiceNumber);

                    // Nationality
                    if (personDto.AdministeredPersonDto.Nationality != null)
                    {
                        // The nationality is stored as a string extended property named
                        // "Nationality", the same name that ToPersonDto reads. An existing entry is
                        // updated; otherwise a new one is appended.
                        extendStringValue = citizen.ExtendedProperties.OfType<VelviViaService.ExtendedPropertyStringValue>().FirstOrDefault(p => p.Name == "Nationality");
                        // Only Nationality is written back as an extended property; PlaceOfBirth
                        // and the social media values read by ToPersonDto are not sent to the
                        // service.
                        if (extendStringValue == null)
                        {
                            extendStringValue = new VelviViaService.ExtendedPropertyStringValue();
                            extendStringValue.Name = "Nationality";
                            citizen.ExtendedProperties.Add(extendStringValue);
                        }
                        extendStringValue.Value = personDto.AdministeredPersonDto.Nationality.CountryId;
                    }
                }
            }

            return citizen;
        }

        /// <summary>
        /// Convert generic person to DC Person.
        /// </summary>
        /// <param name="personDto">Generic person to convert.</param>
        /// <returns>New DC Person instance.</returns>
        public static VelviViaService.Person ToPerson(PersonDto personDto)
        {
            // A new Person is always returned, even for a null personDto, in which case all its
            // fields stay unset.
            VelviViaService.Person person = new VelviViaService.Person();

            if (personDto != null)
            {
                // Identifier
                person.Identifier = ServiceHelper.ParseIdentifier(personDto.Id);

                // Core details
                if (personDto.Details != null)
                {
                    // Formal name
                    if (personDto.Details.FormalName != null)
                    {
                        // Gender, address and date of birth are not mapped to Person; only the
                        // name parts, initials, e-mail and phone number are set.
                        person.LastName = personDto.Details.FormalName.Surname;
                        person.Prefix = personDto.Details.FormalName.Prefix;

                        if (personDto.Details.FormalName.FirstNames != null && personDto.Details.FormalName.FirstNames.Count > 0)
                        {
                            person.FirstName = personDto.Details.FormalName.FirstNames[0];
                        }
                    }

                    // Address name
                    if (personDto.Details.AddressName != null)
                    {
                        person.Initials = personDto.Details.AddressName.Initials;
                    }
                }

                // Email address
                person.EmailAddress = personDto.EmailAddress;

                // Phone numbers
                person.PhoneNumber = string.IsNullOrEmpty(personDto.PhoneNumber) ? personDto.PhoneNumber : personDto.PhoneNumber.Trim();
            }

            // Returned whether or not personDto was null, so callers always get a Person instance.
            return person;
        }
    }
}
