/*
 * Converts an external PersonDto, together with its parents, children and partners, into a KCS
 * PersonDto. ToKcsDto maps the main person with MapPerson and then passes each related person
 * through MapPerson as well. Relatives therefore get their own addresses, documents and details,
 * but no relatives of their own. MapPerson creates a fresh dto and hands it to a fixed series of
 * Set helpers, each filling its own group of properties. The settings list is passed down so
 * SetAdministeredPerson can read the local municipality code and SetId can decide whether the BSN
 * becomes the Id.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Dorneno.Integrations.ExternalData.Dtos;
using log4net;
using KcsPersonDto  = Dorneno.Kcs.Persons.Dtos.PersonDto;
using KcsPersonType = Dorneno.Kcs.Persons.Dtos.PersonType;
using KcsGender     = Dorneno.Kcs.Persons.Dtos.Gender;
using KcsPersonNameDto = Dorneno.Kcs.Persons.Dtos.PersonNameDto;
using KcsPersonaddressableNameDto = Dorneno.Kcs.Persons.Dtos.PersonAddressableNameDto;
using KcsPersonDetailsDto = Dorneno.Kcs.Persons.Dtos.PersonDetailsDto;
using KcsPersonAddressDto = Dorneno.Kcs.Persons.Dtos.PersonAddressDto;
using KcsAdministeredPersonDto = Dorneno.Kcs.Persons.Dtos.AdministeredPersonDto;
using KcsPersonTravelDocumentDto = Dorneno.Kcs.Persons.Dtos.PersonTravelDocumentDto;
using Dorneno.Integrations.ExternalData.Dtos.Extension;

using KcsChildrenAuthority = Dorneno.Kcs.Persons.Dtos.ChildrenAuthority;

namespace Dorneno.Integrations.ExternalData.Mappers.Kcs
{
    public static class PersonDtoExtention
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(PersonDtoExtention));
        /// <summary>
        /// Keys looked up in the settings list. The first holds the municipality code used for the
        /// IsLocal test. The second is the flag that lets a parsed BSN replace KeySender as the Id.
        /// </summary>
        private const string SETTINGS_STUFLOCALMUNICIPALITYCODE = "StUFLocalMunicipalityCode";
        private const string SETTINGS_USEBSNASID = "UseBsnAsId";

        /// <summary>
        /// Parents, Children and Partners are always assigned new lists, so a caller sees empty
        /// lists rather than null when the source has none. Null entries in the source lists are
        /// skipped, and the remaining entries keep their order.
        /// </summary>
        public static KcsPersonDto ToKcsDto(this PersonDto edpPersonDto, IList<SettingDto> settings)
        {
            Logger.DebugFormat("Mapping citizen details to KCS dtos ...");

            KcsPersonDto kcsPersonDto = new KcsPersonDto();

            Logger.DebugFormat("Mapping citizen details to KCS dtos Starts...");
            // The instance created above is replaced here. MapPerson dereferences its argument, so
            // a ParentDto, ChildrenDto or PartnerDto with a null Person is skipped.
            kcsPersonDto = MapPerson(edpPersonDto, settings);           
            Logger.DebugFormat("Mapping citizen details to KCS dtos End...");

            Logger.DebugFormat("Mapping citizen.Parents details to KCS dtos Starts ...");
            kcsPersonDto.Parents = new List<KcsPersonDto>();
            if (edpPersonDto.Parents != null)
            {
                foreach (ParentDto edpfather in edpPersonDto.Parents)
                {
                    if (edpfather != null && edpfather.Person != null)
                    {
                        // Relatives are mapped with the same settings list, so their Id and
                        // IsLocal follow the same rules as the main person.
                        KcsPersonDto father = MapPerson(edpfather.Person, settings);
                        if (father != null)
                        {
                            kcsPersonDto.Parents.Add(father);
                        }
                    }
                }
            }
            Logger.DebugFormat("Mapping citizen.Parents details to KCS dtos Ends...");

            Logger.DebugFormat("Mapping citizen.Children details to KCS dtos Starts ...");
            kcsPersonDto.Children = new List<KcsPersonDto>();
            if (edpPersonDto.Childrens != null)
            {
                foreach (ChildrenDto edpchild in edpPersonDto.Childrens)
                {
                    if (edpchild != null && edpchild.Person != null)
                    {
                        KcsPersonDto child = MapPerson(edpchild.Person, settings);
                        if (child != null)
                        {
                            kcsPersonDto.Children.Add(child);
                        }
                    }
                }
            }
            Logger.DebugFormat("Mapping citizen.Children details to KCS dtos Ends...");


            Logger.DebugFormat("Mapping citizen.Partners details to KCS dtos Starts...");
            kcsPersonDto.Partners = new List<KcsPersonDto>();
            if (edpPersonDto.Partners != null)
            {
                foreach (PartnerDto edppartner in edpPersonDto.Partners)
                {
                    if (edppartner != null && edppartner.Person != null)
                    {
                        KcsPersonDto partner = MapPerson(edppartner.Person, settings);
                        // A dissolution date is copied as DivorceDate only when it has a value
                        // that is not DateTime.MinValue. A source value of DateTime.MinValue
                        // therefore leaves DivorceDate unset.
                        if (edppartner.DateDissolution.HasValue)
                        {
                            if (!(edppartner.DateDissolution == DateTime.MinValue))
                            {
                                partner.DivorceDate = edppartner.DateDissolution;
                            }
                        }

                        if (partner != null)
                        {						   
                            kcsPersonDto.Partners.Add(partner);
                        }
                    }
                }
            }
            Logger.DebugFormat("Mapping citizen details.Partners to KCS dtos Ends...");            

            Logger.DebugFormat("Successfully mapped citizen details.");
            return kcsPersonDto;

        }

        /// <summary>
        /// This method convert the EDP Authority enum in to KCS ChildrenAuthority enum. As the enum values are carry the same string value, Thus just make value parse from string instead of go to the each value seperatly.
        /// </summary>
        /// <param name="value">EDP authority Enum</param>
        /// <returns>Equal KCS ChildrenAuthority enum</returns>
        private static KcsChildrenAuthority? ToKcsEnum(this Authority? value)
        {
            KcsChildrenAuthority? kcsEnum = default(KcsChildrenAuthority?);
            if (value.HasValue)
            {
                KcsChildrenAuthority parseEnum;
                // Matching is by enum member name, ignoring case. A source value whose name has no
                // KCS counterpart gives null rather than an exception.
                if (Enum.TryParse(value.Value.ToString(), true, out parseEnum))
                {
                    kcsEnum = parseEnum;
                }
            }
            return kcsEnum;
        }

        /// <summary>
        /// Each Set helper writes a separate group of properties on the new dto, and the result is
        /// never null. The Parents, Children and Partners lists are not touched here; they stay as
        /// the constructor leaves them unless ToKcsDto fills them.
        /// </summary>
        private static KcsPersonDto MapPerson(PersonDto edpPersonDto, IList<SettingDto> settings)
        {
            KcsPersonDto result = new KcsPersonDto();
            result.PersonType = KcsPersonType.NaturalPerson;
            result.ChildrenAuthority = edpPersonDto.Authority.ToKcsEnum();
            SetAddress(result, edpPersonDto);
            SetOtherDetails(result, edpPersonDto);
            SetTravelDocuments(result, edpPersonDto);
            SetAdministeredPerson(result, edpPersonDto, settings);
            SetId(result, edpPersonDto, settings);
            SetDetails(result, edpPersonDto);
            return result;
        }


        /// <summary>
        /// TravelDocument is always set to a new list. Null entries and documents with a null Id
        /// are left out, and the rest are copied field by field into new KCS documents.
        /// </summary>
        private static void SetTravelDocuments(KcsPersonDto kcsPersonDto, PersonDto edpPersonDto)
        {
            Logger.DebugFormat("Mapping Travel Documents : Starts");
            kcsPersonDto.TravelDocument = new List<KcsPersonTravelDocumentDto>();
            if (edpPersonDto.TravelDocuments != null)
            {
                // Count enumerates the sequence once for this log line, and the loop below
                // enumerates it again.
                Logger.DebugFormat("Travel Documents count: {0}", edpPersonDto.TravelDocuments.Count<TravelDocumentDto>());
                foreach (TravelDocumentDto travelDoc in edpPersonDto.TravelDocuments)
                {
                    if (travelDoc != null && travelDoc.Id != null)
                    {
                        Logger.DebugFormat("Documents Id '{0}' : ", travelDoc.Id);
                        KcsPersonTravelDocumentDto travelDocument = new KcsPersonTravelDocumentDto();

                        travelDocument.Id = travelDoc.Id;
                        travelDocument.StartDate = travelDoc.StartDate;
                        travelDocument.EndDate = travelDoc.EndDate;
                        travelDocument.DesignationDataResearch = travelDoc.DesignationDataResearch;
                        travelDocument.ReleaseDate = travelDoc.ReleaseDate;
                        travelDocument.ValidityEndDate = travelDoc.ValidityEndDate;
                        travelDocument.Type = travelDoc.Type;
                        travelDocument.Description = travelDoc.Description;

                        kcsPersonDto.TravelDocument.Add(travelDocument);                        
                    }
                }
            }
            Logger.DebugFormat("Mapping Travel Documents : Ends");
        }

        /// <summary>
        /// Each of the three current addresses becomes null when its source is null.
        /// HistoricalAddress is only assigned when HistoricVbls has at least one item. Null items
        /// inside it are dropped, because GetPersonAddressDto returns null for them.
        /// </summary>
        private static void SetAddress(KcsPersonDto kcsPersonDto, PersonDto edpPersonDto)
        {
            Logger.DebugFormat("Mapping AdrIns address...");
            kcsPersonDto.RegistrationAddress = GetPersonAddressDto(edpPersonDto.AdrIns);

            Logger.DebugFormat("Mapping AdrVbl address...");
            kcsPersonDto.ResidentialAddress = GetPersonAddressDto(edpPersonDto.AdrVbl);

            Logger.DebugFormat("Mapping AdrCor address...");
            kcsPersonDto.CorrespondenceAddress = GetPersonAddressDto(edpPersonDto.AdrCor);  
            
            if (edpPersonDto.HistoricVbls != null && (edpPersonDto.HistoricVbls.Any()))
            {
                kcsPersonDto.HistoricalAddress = new List<KcsPersonAddressDto>();
                Logger.DebugFormat("Mapping Historical address... Count={0}", edpPersonDto.HistoricVbls.Count());
                foreach (AddressDto addressDto in edpPersonDto.HistoricVbls)
                {
                    KcsPersonAddressDto historCAddress = GetPersonAddressDto(addressDto);
                    if (historCAddress != null)
                    {
                        kcsPersonDto.HistoricalAddress.Add(historCAddress);
                    }
                }
            }
        }

        /// <summary>
        /// A null input gives null. StartDate and EndDate stay unset when the source has no
        /// ValidityPeriod. The address itself is converted by the AddressDto ToKcsDto extension.
        /// </summary>
        private static KcsPersonAddressDto GetPersonAddressDto(AddressDto edpAddressDto)
        {
            KcsPersonAddressDto result = null;
            if (edpAddressDto != null)
            {
                Logger.DebugFormat("Mapping address...");
                result = new KcsPersonAddressDto();
                result.Address = edpAddressDto.ToKcsDto();
                if (edpAddressDto.ValidityPeriod != null)
                {
                    result.StartDate = edpAddressDto.ValidityPeriod.StartDate;
                    Logger.DebugFormat("StartDate='{0}'", result.StartDate);
                    result.EndDate = edpAddressDto.ValidityPeriod.EndDate;
                    Logger.DebugFormat("EndDate='{0}'", result.EndDate);
                }
                Logger.DebugFormat("Mapped address.");
            }
            return result;
        }

        private static void SetAdministeredPerson(KcsPersonDto kcsPersonDto, PersonDto edpPersonDto, IList<SettingDto> settings)
        {
            Logger.DebugFormat("Mapping AdministeredPerson...");
            kcsPersonDto.AdministeredPersonDto = new KcsAdministeredPersonDto();
            string localMunicipalityCode = settings.GetStringValue(SETTINGS_STUFLOCALMUNICIPALITYCODE);
            // IsLocal is only computed when both the residential municipality code and the setting
            // are non-blank; otherwise it keeps its default.
            if (edpPersonDto.AdrVbl != null && !string.IsNullOrWhiteSpace(edpPersonDto.AdrVbl.MunicipalityCode) && !string.IsNullOrWhiteSpace(localMunicipalityCode))
            {
                // The municipality code is escaped and then searched for anywhere in the setting
                // value, ignoring case, so this is a contains test. For example, a setting of
                // "0363,0344" with code "0344" gives true.
                kcsPersonDto.AdministeredPersonDto.IsLocal = Regex.IsMatch(localMunicipalityCode, Regex.Escape(edpPersonDto.AdrVbl.MunicipalityCode), RegexOptions.IgnoreCase);
            }
            Logger.DebugFormat("IsLocal='{0}'", kcsPersonDto.AdministeredPersonDto.IsLocal);
            // A null IndicateSecret keeps the default. Any other value counts as secret when
            // nonzero: 0 gives false and 2 gives true. The same field also drives
            // ConfidentialityLevel in SetOtherDetails.
            kcsPersonDto.AdministeredPersonDto.Secret = (edpPersonDto.IndicateSecret == null) ? kcsPersonDto.AdministeredPersonDto.Secret : (edpPersonDto.IndicateSecret != 0);
            Logger.DebugFormat("Secret='{0}'", kcsPersonDto.AdministeredPersonDto.Secret);
            int value;
            // A BSN that is null or not a valid int leaves ServiceNumber at its default.
            if (int.TryParse(edpPersonDto.BsnNumber, out value))
            {
                kcsPersonDto.AdministeredPersonDto.ServiceNumber = value;
            }
            Logger.DebugFormat("ServiceNumber='{0}'", kcsPersonDto.AdministeredPersonDto.ServiceNumber);
            // Nationality is only created when a non-blank CountryId is present; otherwise it
            // stays as the new administered dto holds it.
            if (edpPersonDto.Nationality != null && !string.IsNullOrWhiteSpace(edpPersonDto.Nationality.CountryId))
            {
                kcsPersonDto.AdministeredPersonDto.Nationality = new Dorneno.Kcs.Persons.Dtos.NationalityDto();
                kcsPersonDto.AdministeredPersonDto.Nationality.CountryId = edpPersonDto.Nationality.CountryId;
                Logger.DebugFormat("Nationality.CountryId='{0}'", kcsPersonDto.AdministeredPersonDto.Nationality.CountryId);
            }
            // MaritalStatus is converted by name, ignoring case. A name with no KCS CivilStatus
            // counterpart is logged as an error and CivilStatus is left unchanged, so mapping
            // continues.
            if (edpPersonDto.MaritalStatus.HasValue)
            {
                Dorneno.Kcs.Persons.Dtos.CivilStatus civilStatus;
                if (Enum.TryParse(edpPersonDto.MaritalStatus.ToString(), true, out civilStatus))
                {
                    kcsPersonDto.AdministeredPersonDto.CivilStatus = civilStatus;
                    Logger.DebugFormat("CivilStatus='{0}'", kcsPersonDto.AdministeredPersonDto.CivilStatus);
                }
                else
                {
                    Logger.ErrorFormat("CivilStatus {0} in not defined", edpPersonDto.MaritalStatus.ToString());
                }
            }
            kcsPersonDto.AdministeredPersonDto.PlaceOfBirth = edpPersonDto.BirthPlace;
            Logger.DebugFormat("PlaceOfBirth='{0}'", kcsPersonDto.AdministeredPersonDto.PlaceOfBirth);
            Logger.DebugFormat("Mapped AdministeredPerson.");
        }

        /// <summary>
        /// Example: with UseBsnAsId true and BsnNumber "012345678", the parsed value 12345678 is
        /// written back in invariant culture as "12345678". The Id falls back to KeySender in three
        /// cases: the setting is absent (read as false), the BSN does not parse, or the BSN parses
        /// to zero or below.
        /// </summary>
        private static void SetId(KcsPersonDto kcsPersonDto, PersonDto edpPersonDto, IList<SettingDto> settings)
        {
            int bsnValue;
            // A failed parse sets bsnValue to 0, which the positive check below then rejects.
            int.TryParse(edpPersonDto.BsnNumber, out bsnValue);

            if (settings.GetBoolValue(SETTINGS_USEBSNASID, false) && bsnValue > 0)
            {
                kcsPersonDto.Id = bsnValue.ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                kcsPersonDto.Id = edpPersonDto.KeySender;
            }
            Logger.DebugFormat("Person.Id='{0}'", kcsPersonDto.Id);
        }

        /// <summary>
        /// Details is rebuilt from scratch on each call, and DateOfExpiration receives the date of
        /// death. FirstNames becomes a one-element list holding the whole source FirstNames string,
        /// which may itself be null.
        /// </summary>
        private static void SetDetails(KcsPersonDto kcsPersonDto, PersonDto edpPersonDto)
        {
            Logger.DebugFormat("Mapping Details ...");
            kcsPersonDto.Details = new KcsPersonDetailsDto();
            kcsPersonDto.Details.DateOfBirth = edpPersonDto.BirthDay;
            Logger.DebugFormat("Details.DateOfBirth='{0}'", kcsPersonDto.Details.DateOfBirth);
            kcsPersonDto.Details.IncompleteDOBIndication = edpPersonDto.IncompleteDOBIndication;
            Logger.DebugFormat("Details.IncompleteDOBIndication='{0}'", kcsPersonDto.Details.IncompleteDOBIndication);
            kcsPersonDto.Details.DateOfExpiration = edpPersonDto.DateOfDeath;
            Logger.DebugFormat("Details.DateOfExpiration='{0}'", kcsPersonDto.Details.DateOfExpiration);
            kcsPersonDto.Details.FormalName = new KcsPersonNameDto();
            kcsPersonDto.Details.FormalName.FirstNames = new List<string>() { edpPersonDto.FirstNames };
            Logger.DebugFormat("FormalName.FirstNames='{0}'", kcsPersonDto.Details.FormalName.FirstNames[0]);
            kcsPersonDto.Details.FormalName.Prefix = edpPersonDto.Prefix;
            Logger.DebugFormat("FormalName.Prefix='{0}'", kcsPersonDto.Details.FormalName.Prefix);
            kcsPersonDto.Details.FormalName.Surname = edpPersonDto.Surname;
            Logger.DebugFormat("FormalName.Surname='{0}'", kcsPersonDto.Details.FormalName.Surname);
            kcsPersonDto.Details.FormalName.Gender = ConvertToKcsSexEnum(edpPersonDto.Sex);
            Logger.DebugFormat("FormalName.Gender='{0}'", kcsPersonDto.Details.FormalName.Gender);
            kcsPersonDto.Details.AddressName = new KcsPersonaddressableNameDto();
            kcsPersonDto.Details.AddressName.Initials = edpPersonDto.FirstLetters;
            Logger.DebugFormat("AddressName.Initials='{0}'", kcsPersonDto.Details.AddressName.Initials);
            Logger.DebugFormat("Mapped Details.");
        }


        private static KcsGender ConvertToKcsSexEnum(Gender? gender)
        {
            bool canConvert = gender.HasValue;

            if (!canConvert)
            {
                // Unknown - Hardcoded since KcsGender enum is not guaranteed unknown as 0 always
                return KcsGender.Unknown;
            }
            else
            {
                return ConvertToKcsSexEnum(gender.Value);
            }
        }

        /// <summary>
        /// Only Male and Female have direct counterparts; every other source value becomes Unknown.
        /// </summary>
        private static KcsGender ConvertToKcsSexEnum(Gender gender)
        {
            switch (gender)
            {
                case Gender.Male: return KcsGender.Male;
                case Gender.Female: return KcsGender.Female;
                default: return KcsGender.Unknown;
            }
        }
        private static void SetOtherDetails(KcsPersonDto kcsPersonDto, PersonDto edpPersonDto)
        {
            // IndicateSecret also serves as the confidentiality level. For example, 3 gives
            // ConfidentialityLevel 3 here and Secret true in SetAdministeredPerson. A null value
            // leaves the level at its default.
            kcsPersonDto.ConfidentialityLevel = edpPersonDto.IndicateSecret.HasValue ? (int)edpPersonDto.IndicateSecret : kcsPersonDto.ConfidentialityLevel;
            Logger.DebugFormat("Person.ConfidentialityLevel={0}", kcsPersonDto.ConfidentialityLevel);
            kcsPersonDto.EmailAddress = edpPersonDto.EmailAddress;
            Logger.DebugFormat("Person.EmailAddresses={0}", edpPersonDto.EmailAddress);
            kcsPersonDto.PhoneNumber = edpPersonDto.PhoneNumber;
            Logger.DebugFormat("Person.PhoneNumber={0}", kcsPersonDto.PhoneNumber);
            kcsPersonDto.FaxNumber = edpPersonDto.FaxNumber;
            Logger.DebugFormat("Person.FaxNumber={0}", kcsPersonDto.FaxNumber);            
        }
    }
}
