/*
 * Runs a person search against a StUF-BG service and post-processes the results, leaving request
 * building to subclasses. Query configures a client, starts ExecuteQuery, optionally awaits
 * SearchOnPartnerSurname, merges both lists, filters and deduplicates them, and marks each
 * person's source. Vendor branches read Settings, so Settings must be set before Query is called.
 */
using Dorneno.Integrations.Common.Extensions;
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.ExternalData.Mappers.Common;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Integrations.ExternalData.Provider
{
    public abstract class StUFCitizenProviderBase : IStUFCitizenProvider
    {
        #region Private members

        private static readonly ILog Logger = LogManager.GetLogger(typeof(StUFCitizenProviderBase));
        #endregion Private members

        /// <summary>
        /// Gets or sets PersonSettings
        /// </summary>
        public PersonSettings Settings { get; set; }

        /// <summary>
        /// Resolved from Settings.Vendor through Global.GetVender on every read, so it needs
        /// Settings to be non-null.
        /// </summary>
        internal Vender Vender
        {
            get
            {
                return Global.GetVender(Settings.Vendor);
            }
        }
        private StUFWebClientBase stUFWebClientBase { get; set; }

        /// <summary>
        /// Execute query for the provided search DTO
        /// </summary>
        /// <param name="structuredSearchDto">filters for person search</param>
        /// <returns>result of search query</returns>
        public async Task<PersonQueryResultDto> Query(StructuredSearchDto structuredSearchDto)
        {
            // With no filter conditions this result is returned with an empty, non-null Persons
            // list, and no request is sent.
            var queryResults = new PersonQueryResultDto() { Persons = new List<PersonDto>() };
            if (structuredSearchDto.Filter.Conditions.Any())
            {
                Logger.DebugFormat("StUFBG search started for Person...");

                Initialize(stUFWebClientBase, structuredSearchDto);

                // The main query task is started but not awaited yet, so it can be in flight while
                // the partner-surname search below runs.
                var personSearchTask = ExecuteQuery(structuredSearchDto);

                var partners = new PersonQueryResultDto();

                if (Settings.EnablePartnernameSearch)
                {
                    // The partner search logs under a fresh log4net SessionId so its lines can be
                    // told apart; the previous value is restored afterwards.
                    var oldSessionId = LogicalThreadContext.Properties["SessionId"];
                    LogicalThreadContext.Properties["SessionId"] = Guid.NewGuid().ToString("N");
                    partners = await SearchOnPartnerSurname(structuredSearchDto.Clone());
                    LogicalThreadContext.Properties["SessionId"] = oldSessionId;
                }

                queryResults = await personSearchTask;

                // Partner hits are appended to the main list, and HasMoreRecords becomes true when
                // either search reported more records.
                if (partners?.Persons != null && partners.Persons.Any())
                {
                    queryResults.Persons.AddRange(partners.Persons);
                    queryResults.HasMoreRecords = partners.HasMoreRecords || queryResults.HasMoreRecords;
                }

                // Filtering runs after the merge, so a person returned by both searches with the
                // same BSN is kept once.
                queryResults.Persons = FilterPersons(queryResults.Persons);

                if (queryResults.Persons != null && queryResults.Persons.Any())
                {
                    SetSearchScope(queryResults.Persons, queryResults.SenderApplication);
                }

                Logger.DebugFormat("StUFBG search completed. PersonFound={0}", queryResults.Persons.Count);
            }
            else
            {
                Logger.Debug($"No filtercondion found. Call to StUFBG is not sent");
            }

            return queryResults;
        }


        /// <summary>
        /// Builds a client through the subclass's InitializeClient and copies URL, certificate,
        /// password and vendor from Settings; the national flag is computed from this query's
        /// conditions.
        /// </summary>
        private void Initialize(StUFWebClientBase stUFWebClientBase, StructuredSearchDto structuredSearchDto)
        {
            stUFWebClientBase = InitializeClient();
            stUFWebClientBase.Url = Settings.Url;
            stUFWebClientBase.Certificate = Settings.Certificate;
            stUFWebClientBase.ClientCertificatePassword = Settings.CertificatePassword;
            stUFWebClientBase.NationalSearch = CanSearchNationally(structuredSearchDto);
            stUFWebClientBase.Vendor = Vender;
          
        }

        /// <summary>
        /// Centric and Vicrea never search nationally; None and Other follow
        /// Settings.EnableNationalSearch alone; PinkRoccade needs that setting plus a sufficient
        /// set of condition names.
        /// </summary>
        protected bool CanSearchNationally(StructuredSearchDto structuredSearchDto)
        {
            var retVal = false;

            if (Vender == Vender.Centric)
            {
                retVal = false;
            }
            else if (Vender == Vender.PinkRoccade)
            {
                if (Settings.EnableNationalSearch)
                {
                   // Accepted: BsnNumber alone, or LastName+Birthday, PostCode+HouseNumber,
                   // LastName+City, Birthday+City. For example LastName with PostCode matches none
                   // and yields false.
                   if (structuredSearchDto.Filter.Conditions.Any(x => x.Name == "BsnNumber"))
                   {
                        retVal = true;
                   } else if ( structuredSearchDto.Filter.Conditions.Any(x => x.Name == "LastName")
                       && structuredSearchDto.Filter.Conditions.Any(x => x.Name == "Birthday"))
                    {
                       retVal = true;
                   }
                   else if (structuredSearchDto.Filter.Conditions.Any(x => x.Name == "PostCode")
                     && structuredSearchDto.Filter.Conditions.Any(x => x.Name == "HouseNumber"))
                    {
                        retVal = true;
                    } else if ( structuredSearchDto.Filter.Conditions.Any(x => x.Name == "LastName")
                        && structuredSearchDto.Filter.Conditions.Any(x => x.Name == "City"))
                    {
                        retVal = true;
                    } else if (structuredSearchDto.Filter.Conditions.Any(x => x.Name == "Birthday")
                        && structuredSearchDto.Filter.Conditions.Any(x => x.Name == "City"))
                    {
                        retVal = true;
                     }
                    else
                {
                    retVal = false;
                }
                }
            } else if (Vender == Vender.Vicrea)
            {
                retVal = false;
            }
            else
            {
                retVal = Settings.EnableNationalSearch;
            }


            return retVal;

        }

        /// <summary>
        /// For None and Other no case matches and IsFromNationalSource is left unchanged. Each
        /// parallel iteration writes only its own element.
        /// </summary>
        private void SetSearchScope(List<PersonDto> persons, string senderApplication)
        {
            switch (Vender)
            {
                case Vender.PinkRoccade:

                    // A person with a blank KeySender counts as coming from the national source.
                    Parallel.ForEach(persons, x => x.IsFromNationalSource = string.IsNullOrWhiteSpace(x.KeySender));
                    break;

                case Vender.Vicrea:
                    // The whole response shares one flag: national when its sender application
                    // equals Settings.RecipientApplicationGBAV, ignoring case.
                    bool isFromNationalSource = string.Equals(Settings.RecipientApplicationGBAV,
                                                        senderApplication, StringComparison.InvariantCultureIgnoreCase);

                    Parallel.ForEach(persons, x => x.IsFromNationalSource = isFromNationalSource);
                    break;

                case Vender.Centric:
                    Parallel.ForEach(persons, x => x.IsFromNationalSource = false);
                    break;
            }
        }

        /// <summary>
        /// A null or empty list is returned as is; otherwise invalid persons and relations are
        /// dropped and duplicates removed.
        /// </summary>
        private List<PersonDto> FilterPersons(List<PersonDto> persons)
        {
            if (persons == null || !persons.Any())
            {
                Logger.Info("No person found.");
                return persons;
            }

            var totalPerson = persons.Count;
            Logger.Debug($"Total person(s) found (before filter) : {totalPerson}");

            Logger.Debug($"Filtering persons from the result...");

            // The key is the BSN, or the PersonDto object itself when the BSN is blank: two
            // entries with BSN A share one key, while two with blank BSNs keep separate keys.
            persons = persons.Where(x => IsValidPerson(x)).Distinct(x => string.IsNullOrWhiteSpace(x.BsnNumber) ? (object)x : x.BsnNumber).ToList();

            foreach (var person in persons)
            {
                Logger.Debug("For Citizen [BSN :" + person.BsnNumber + "], Filtering relations...");

                // Relations with a null Person fail IsValidPerson before the key selector reads
                // p.Person.BsnNumber; a null relation list stays null.
                person.Partners = person.Partners?.Where(x => IsValidPerson(x?.Person)).Distinct(p => string.IsNullOrWhiteSpace(p.Person.BsnNumber) ? (object)p : p.Person.BsnNumber).ToList();
                person.Parents = person.Parents?.Where(x => IsValidPerson(x?.Person)).Distinct(p => string.IsNullOrWhiteSpace(p.Person.BsnNumber) ? (object)p : p.Person.BsnNumber).ToList();
                person.Childrens = person.Childrens?.Where(x => IsValidPerson(x?.Person)).Distinct(p => string.IsNullOrWhiteSpace(p.Person.BsnNumber) ? (object)p : p.Person.BsnNumber).ToList();
            }

            var filteredPerson = totalPerson - persons.Count;
            if (filteredPerson > 0)
            {
                Logger.Debug($"'{filteredPerson}' persons are filtered out from total '{totalPerson}' person.");
            }

            Logger.Info($"Total person(s) found (after filter): {persons.Count}");
            return persons;
        }

        /// <summary>
        /// Up to three checks run in order, each only if the previous one passed: BSN, address,
        /// then Centric municipality. Null is never valid.
        /// </summary>
        private bool IsValidPerson(PersonDto person)
        {
            if (person == null)
                return false;

            bool isValidPerson = true;

            if (Settings.IgnorePersonWithoutBsn)
            {
                isValidPerson = person.BsnNumber.IsValidBsn(false);
            }

            if (isValidPerson && Settings.IgnorePersonWithInvalidAddress)
            {
                isValidPerson = IsValidAddress(person.AdrCor) || IsValidAddress(person.AdrVbl);

                if (!isValidPerson)
                {
                    Logger.Debug("Skipped citizen [BSN='" + person.BsnNumber + "'], as address details are not valid.");
                }
            }

            // Reads Settings.EnableNationalSearch, not the client's national flag, so it applies
            // to Centric although CanSearchNationally never enables national search there.
            if (isValidPerson && Vender == Vender.Centric && Settings.EnableNationalSearch && !Settings.SkipMunicipalityCheck)
            {
                isValidPerson = Global.ValidateGeementeCode(person, Settings.MunicipalityCode);

                if (!isValidPerson)
                {
                    Logger.Debug("Skipped citizen [BSN='" + person.BsnNumber + "'], as not registerd into the configured municipalitiy(s).");
                }
            }

            return isValidPerson;
        }

        /// <summary>
        /// True when the address is non-null and any of its six fields is not blank; an address
        /// with only City set passes.
        /// </summary>
        private static bool IsValidAddress(AddressDto adr)
        {

            bool isValidAddress = false;

            if (adr != null)
            {
                isValidAddress = !string.IsNullOrWhiteSpace(adr.Street)
                         || !string.IsNullOrWhiteSpace(adr.PostCode)
                         || !string.IsNullOrWhiteSpace(adr.City)
                         || !string.IsNullOrWhiteSpace(adr.ForeignAddress1)
                         || !string.IsNullOrWhiteSpace(adr.ForeignAddress2)
                         || !string.IsNullOrWhiteSpace(adr.ForeignAddress3);
            }

            return isValidAddress;
        }

        #region Abstract methods

        /// <summary>
        /// Execute query for the provided search DTO
        /// </summary>
        /// <param name="structuredSearchDto">filter paramters object for person search</param>
        /// <returns>result of search query</returns>
        protected abstract Task<PersonQueryResultDto> ExecuteQuery(StructuredSearchDto structuredSearchDto);

        /// <summary>
        /// Query passes it the Clone() of the search DTO and appends its persons to the main
        /// results.
        /// </summary>
        protected abstract Task<PersonQueryResultDto> SearchOnPartnerSurname(StructuredSearchDto structuredSearchDto);

        protected abstract StUFWebClientBase InitializeClient();

        #endregion Abstract methods
    }
}
