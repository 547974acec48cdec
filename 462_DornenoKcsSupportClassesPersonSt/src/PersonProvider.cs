/*
 * Searches persons through the base provider's query and returns the results as PersonDto lists.
 * Callers set the configuration properties, and each query turns them into key/value SettingDto
 * entries that travel with the request, placed ahead of the base provider's settings. A search is
 * either a lookup by unique ids or a structured search that carries the caller's criteria. The ids
 * are given directly or found through an external entity matched by email address. In
 * SearchPerson, service failures become business exceptions with distinct codes, and only the
 * endpoint-not-found case is rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.SupportClasses.Edp;
using Dorneno.Kcs.Core.Dtos;
using log4net;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Exceptions;
using Resources = Dorneno.Kcs.Core.Resources.Resources;

namespace Dorneno.Kcs.SupportClasses.PersonStUF
{
    public class PersonProvider : BaseProvider
    {
         #region Private Data
        private static readonly ILog Logger = LogManager.GetLogger(typeof(PersonProvider));

        /// <summary>
        /// These are the keys GetSettings sends each configuration property under. Changing a
        /// string here changes the key the query receives.
        /// </summary>
        public const string CITIZEN_ENABLEPARTNERSURNAMESEARCH = "EnablePartnerSurnameSearch";
        public const string CITIZEN_IGNOREPERSONWITHOUTBSN = "IgnorePersonWithoutBsn";
        public const string CITIZEN_IGNOREPERSONWITHINVALIDADDRESS = "IgnorePersonWithInvalidAddress";
        public const string CITIZEN_LOCALMUNICIPALITYCODE = "LocalMunicipalityCode";
        public const string CITIZEN_ISALLOWONLYEXACTMATCHONSURNAME = "IsAllowOnlyExactMatchOnSurname";
        public const string CITIZEN_USEBSNASID = "UseBsnAsId";
        public const string CITIZEN_STRICTSEARCH = "StrictSearch";
        public const string CITIZEN_VENDOR = "Vendor";
        public const string CITIZEN_ENABLENATIONALSEARCH = "EnableNationalSearch";
        public const string CITIZEN_RECIPIENTAPPLICATIONGBAV = "RecipientApplicationGBAV";
        public const string CITIZEN_SEARCHNATIONALLY = "SearchNationally";
        public const string CITIZEN_ENABLEEXTENDEDDATASEARCH = "EnableExtendedDataSearch";
        public const string CITIZEN_ENABLERELATEDCHILDRENSEARCH = "EnableRelatedChildrenSearch";
        public const string CITIZEN_ENABLERELATEDPARENTSSEARCH = "EnableRelatedParentsSearch";
        public const string CITIZEN_ENABLERELATEDPARTNERSSEARCH = "EnableRelatedPartnersSearch";
        public const string CITIZEN_ENABLENATIONALITYSEARCH = "EnableNationalitySearch";
        public const string CITIZEN_ENABLERELATEDTRAVELDOCUMENTSSEARCH = "EnableRelatedTravelDocumentsSearch";
        public const string CITIZEN_ENABLEHISTORICADDRESSESSEARCH = "EnableHistoricAddressesSearch";
        public const string CITIZEN_STUFVERSION = "StUFVersion";

        /// <summary>
        /// These keys go with the GBAV-named properties. A non-empty Key2GBAVUrl also switches on
        /// national search in GetSettings.
        /// </summary>
        public const string CITIZEN_GBAV_URL = "Key2GBAVURL";
        public const string CITIZEN_GBAV_SENDERAPPLICATION = "SenderApplicationGBAV";
        public const string CITIZEN_GBAV_SUBSCRIBECODE = "SubscribeCodeGBAV";
        public const string CITIZEN_GBAV_DEPARTMENT = "Department";
        public const string CITIZEN_GBAV_USER = "GBAVUser";
        public const string CITIZEN_GBAV_MASKERS = "Maskers";

        #endregion Private Data

        #region Constructor

        public PersonProvider(IKcs edpClient)
            : base(edpClient)
        {}

        #endregion Constructor

        #region Public Properties

        public string StufLocalMunicipalityCode { get; set; }

        /// <summary>
        /// Sent under the IgnorePersonWithoutBsn key, so the property name and its key differ.
        /// </summary>
        public bool HidePersonsWithoutBsn { get; set; }

        /// <summary>
        /// Besides being sent as a setting, this decides in GetSearchRequest whether a surname
        /// criterion must match exactly or by substring.
        /// </summary>
        public bool IsAllowOnlyExactMatchOnSurname { get; set; }

        public bool EnablePartnernameSearch { get; set; }

        public bool UseBsnAsId { get; set; }

        public string Department { get; set; }

        public string SubscribeCodeGBAV { get; set; }

        public string SenderApplicationGBAV { get; set; }

        public string GBAVUser { get; set; }

        public string Key2GBAVUrl { get; set; }

        public string Maskers { get; set; }

        public bool EnableNationalSearch { get; set; }

        /// <summary>
        /// Private and nullable. It stays null, and is sent as null, until GetSettings sees a
        /// non-empty Key2GBAVUrl and sets it to true.
        /// </summary>
        private bool? SearchNationally { get; set; }

        /// <summary>
        /// Sent under the Vendor key. GetSettings overwrites it with a fixed value whenever
        /// Key2GBAVUrl is set.
        /// </summary>
        public string Vender { get; set; }

        public bool EnableExtendedDataSearch { get; set; }

        public bool EnableRelatedChildrenSearch { get; set; }

        public bool EnableRelatedParentsSearch { get; set; }

        public bool EnableRelatedPartnersSearch { get; set; }

        public bool EnableNationalitySearch { get; set; }

        public bool EnableRelatedTravelDocumentsSearch { get; set; }

        public bool EnableHistoricAddressesSearch { get; set; }

        public string StUFVersion { get; set; }

        #endregion Public Properties

        #region Public Interface

        /// <summary>
        /// Wraps the single id in a one-element list. The result is null, not empty, when nothing
        /// is found.
        /// </summary>
        public List<PersonDto> GetPersonById(string personId)
        {
            return GetPersonById(new List<string> {personId});
        }

        /// <summary>
        /// The ids are sent as a UniqueIdSearchDto through Query, with the current settings
        /// attached.
        /// </summary>
        public List<PersonDto> GetPersonById(List<string> personIds)
        {
            UniqueIdSearchDto uniqueIdSearchDto = new UniqueIdSearchDto { Ids = personIds.ToArray() };
            return Query(uniqueIdSearchDto);
        }

        /// <summary>
        /// Returns null when nothing is found, or when a fault, timeout or other non-endpoint error
        /// is caught and logged. Only EndpointNotFoundException escapes, wrapped as BE15079. If
        /// SetGenderText fails after Query succeeded, the list already fetched is returned,
        /// possibly with only some gender texts filled.
        /// </summary>
        public List<PersonDto> SearchPerson(SearchDto dto)
        {
            List<PersonDto> personDtoList = null;

            try
            {
                Logger.Debug("Structured search request received.");
                SearchRequestDto searchRequestDto = GetSearchRequest(dto);
                personDtoList = Query(searchRequestDto);
                SetGenderText(personDtoList);
            }
            catch (EndpointNotFoundException ex)
            {
                // Catch order matters here. The specific service exceptions come before the
                // general Exception, so each gets its own code.
                var businessException = new BusinessException("BE15079", ex);
                Logger.Error(businessException);
                throw businessException;
            }
            catch (FaultException ex)
            {
                // Logged only. Execution falls through to return personDtoList, which is still
                // null when Query itself failed.
                var businessException = new BusinessException("BE15081", ex);
                Logger.Error(businessException);
            }
            catch (TimeoutException ex)
            {
                var businessException = new BusinessException("BE15082", ex);
                Logger.Error(businessException);
            }
            catch (Exception ex)//neither the service responds and/or times out or other unknown exception 
            {
                var businessException = new BusinessException("BE15080", ex);
                Logger.Error(businessException);
            }

            return personDtoList;
        }

        /// <summary>
        /// Returns null for a null searchDto, and Query then receives a null request.
        /// </summary>
        private SearchRequestDto GetSearchRequest(SearchDto searchDto)
        {
            SearchRequestDto request = null;
            if (searchDto != null)
            {
                //Get EntityExternal with email address of client
                if (searchDto.StringCriteriaList != null && searchDto.StringCriteriaList.Any())
                {
                    // Criteria are matched by Name case-insensitively, and only the first email
                    // criterion counts. When one exists, the external entity registered for that
                    // email, object source and person entity type supplies an ObjectId, and the
                    // search becomes a lookup by that id.
                    StringCriteriaDto emailCriteria = searchDto.StringCriteriaList.FirstOrDefault(x =>
                        x.Name.Equals("DORNENO.KCS.PERSONS.DTOS.PERSONDTO.EMAILADDRESS",
                            StringComparison.InvariantCultureIgnoreCase));
                    if (emailCriteria != null)
                    {
                        using (ExternalEntityDataManager manager = new ExternalEntityDataManager())
                        {
                            ExternalEntity ee = manager.GetExternalEntityByEmail(emailCriteria.Value,
                                searchDto.ObjectSource, "Dorneno.Kcs.Persons.Entities.Person");
                            // If no entity is found, or its ObjectId is empty, request stays null.
                            // The code below then falls back to a structured search with the full
                            // criteria, email included.
                            if (ee != null && !String.IsNullOrEmpty(ee.ObjectId))
                            {
                                //search by ObjectId (= KEY) on person.
                                request = new UniqueIdSearchDto { Ids = new List<string> { ee.ObjectId }.ToArray() };
                            }
                        }
                    }
                    else
                    {
                        // Reached only when there is no email criterion, so surname handling never
                        // applies to email searches.
                        StringCriteriaDto surnameCriteria = searchDto.StringCriteriaList.FirstOrDefault(x =>
                            x.Name.Equals("DORNENO.KCS.PERSONS.DTOS.PERSONDTO.DETAILS.FORMALNAME.SURNAME",
                                StringComparison.InvariantCultureIgnoreCase));
                        if (surnameCriteria != null)
                        {
                            // Overwrites CompareType on the caller's own criterion object, so the
                            // change remains visible after the call. For example, with
                            // IsAllowOnlyExactMatchOnSurname false, a surname of Jansen matches
                            // any surname containing Jansen.
                            surnameCriteria.CompareType = IsAllowOnlyExactMatchOnSurname
                                ? StringCompareType.Equal
                                : StringCompareType.Contains;
                            Logger.DebugFormat("Surname criteria updated. CompareType ={0}", surnameCriteria.CompareType);
                        }
                    }
                }
                // Covers an empty criteria list, a surname or other search, and an email with no
                // matching entity.
                if (request == null)
                {
                    // it's a structured search.
                    request = new StructuredSearchDto { Criateria = searchDto };
                }
            }
            return request;
        }

        /// <summary>
        /// Has a side effect on the provider itself. With a non-empty Key2GBAVUrl it sets
        /// SearchNationally, EnableNationalSearch and EnablePartnernameSearch to true and Vender to
        /// a fixed value. These stay set on later calls even if the URL is cleared afterwards. Each
        /// property is then paired with its key constant.
        /// </summary>
        protected override List<SettingDto> GetSettings()
        {
            if (!string.IsNullOrWhiteSpace(Key2GBAVUrl))
            {
                SearchNationally = true;
                EnableNationalSearch = true;
                EnablePartnernameSearch = true;
                Vender = "Centric";
            }

            List<SettingDto> settingsDtos = new List<SettingDto>{
                new SettingDto{Key = CITIZEN_LOCALMUNICIPALITYCODE, Value = StufLocalMunicipalityCode},
                new SettingDto{Key = CITIZEN_IGNOREPERSONWITHOUTBSN, Value = HidePersonsWithoutBsn},
                new SettingDto{Key = CITIZEN_ISALLOWONLYEXACTMATCHONSURNAME, Value = IsAllowOnlyExactMatchOnSurname},
                new SettingDto{Key = CITIZEN_ENABLEPARTNERSURNAMESEARCH, Value = EnablePartnernameSearch},
                new SettingDto{Key = CITIZEN_USEBSNASID, Value = UseBsnAsId},
                new SettingDto{Key = CITIZEN_GBAV_URL, Value = Key2GBAVUrl},
                new SettingDto{Key = CITIZEN_GBAV_SENDERAPPLICATION, Value = SenderApplicationGBAV},
                new SettingDto{Key = CITIZEN_GBAV_SUBSCRIBECODE, Value = SubscribeCodeGBAV},
                new SettingDto{Key = CITIZEN_GBAV_DEPARTMENT,  Value = Department},
                new SettingDto{Key = CITIZEN_GBAV_USER, Value = GBAVUser},
                new SettingDto{Key = CITIZEN_GBAV_MASKERS, Value = Maskers},
                new SettingDto{Key = CITIZEN_ENABLENATIONALSEARCH,Value = EnableNationalSearch},
                new SettingDto{Key = CITIZEN_SEARCHNATIONALLY,Value = SearchNationally},
                new SettingDto{Key = CITIZEN_VENDOR,Value = Vender},
                new SettingDto{Key = CITIZEN_ENABLEEXTENDEDDATASEARCH, Value = EnableExtendedDataSearch},
                new SettingDto{Key = CITIZEN_ENABLERELATEDCHILDRENSEARCH, Value = EnableRelatedChildrenSearch},
                new SettingDto{Key = CITIZEN_ENABLERELATEDPARENTSSEARCH, Value = EnableRelatedParentsSearch},
                new SettingDto{Key = CITIZEN_ENABLERELATEDPARTNERSSEARCH, Value = EnableRelatedPartnersSearch},
                new SettingDto{Key = CITIZEN_ENABLENATIONALITYSEARCH, Value = EnableNationalitySearch},
                new SettingDto{Key = CITIZEN_ENABLERELATEDTRAVELDOCUMENTSSEARCH, Value = EnableRelatedTravelDocumentsSearch},
                new SettingDto{Key = CITIZEN_ENABLEHISTORICADDRESSESSEARCH, Value = EnableHistoricAddressesSearch},
                new SettingDto{Key = CITIZEN_STUFVERSION, Value = StUFVersion},
            };
            // This provider's entries come first, followed by the base provider's. If the base
            // list repeats a key, both entries are sent.
            List<SettingDto> result = base.GetSettings();
            settingsDtos.AddRange(result);

            return settingsDtos;
        }
        #endregion Public Interface

        #region private methods

        private List<PersonDto> Query(SearchRequestDto searchRequestDto)
        {
            // Settings are rebuilt on every query, so property changes made between calls take
            // effect on the next query.
            SettingDto[] settings = GetSettings().ToArray();

            IList<BaseDto> baseDtoList = base.Query(searchRequestDto, settings,QueryableEntityType.Person);
            List<PersonDto> results = null;
            // A null or empty result yields null rather than an empty list. Every returned item
            // must be a PersonDto, because Cast throws on any other type.
            if (baseDtoList != null && baseDtoList.Any())
            {
                results = baseDtoList.Cast<PersonDto>().ToList();
            }

            return results;
        }

        private void SetGenderText(List<PersonDto> personDtoList)
        {
            if (personDtoList != null && personDtoList.Any())
            {
                foreach (PersonDto person in personDtoList)
                {
                    if (person != null && person.Details != null && person.Details.FormalName != null)
                    {
                        // The resource key is Gender_ followed by the Gender value's string form.
                        // Null entries and persons lacking Details or FormalName are skipped.
                        person.Details.FormalName.GenderText = Resources.ToString("Gender_" + person.Details.FormalName.Gender);
                    }
                }
            }
        }
        #endregion private methods
    }

   
}
