/*
 * Looks up persons through an EDP service connection and post-processes the results for the
 * handler. Each lookup builds a fresh PersonProvider from the current HandlerSettings and runs the
 * query. It then drops persons that carry an expiration date, unless the settings allow them, and
 * stamps the configured object source on the persons that remain. The constructor fills the five
 * related-search flags in HandlerSettings before any provider is built, so the provider receives
 * them already set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.SupportClasses.Edp;

namespace Dorneno.Kcs.SupportClasses.PersonStUF
{
    /// <summary>
    /// Contains methods for EDP Server access.
    /// </summary>
    internal class EdpHelper
    {
        #region Fields

        /// <summary>
        /// Held by reference, so the flags that the constructor sets through
        /// SetSearchOnRelationalField also change the caller's settings object.
        /// </summary>
        private HandlerSettings _handlerSettings;
        /// <summary>
        /// Source name written onto the search criteria and onto every returned person.
        /// </summary>
        private string _objectSource;

        #endregion Fields

        #region Constructors

        internal EdpHelper(HandlerSettings handlerSettings, string objectSource)
        {
            _handlerSettings = handlerSettings;
            // Must run before GetProvider reads EnableRelatedChildrenSearch and the other four
            // related flags; on a fresh settings object those flags stay false without this call.
            _handlerSettings.SetSearchOnRelationalField();
            _objectSource = objectSource;
        }
        #endregion Constructors

        /// <summary>
        /// This method will take id of Person and return Person
        /// </summary>
        /// <param name="personIds">List of id whose Person is to find</param>
        /// <returns>List of Person</returns>
        internal List<PersonDto> GetPersonById(List<string> personIds, string userName)
        {
            // A new provider, and with it a new service connection, is created on every call.
            PersonProvider personProvider = GetProvider(userName);

            List<PersonDto> persons = personProvider.GetPersonById(personIds);
            // The result can be shorter than the list of ids asked for, because deceased persons
            // and persons without Details may be dropped.
            persons = SetObjectSourceAndRemoveDeceasedPerson(persons);

            return persons;
        }

        /// <summary>
        /// This method will take details for Person Search as input and return List of PersonDto as result
        /// </summary>
        /// <param name="dto">List of criteria to find list of Person</param>
        /// <returns>List of Person that match the given criteria based on pre-defined limits</returns>
        internal List<PersonDto> SearchPerson(SearchDto dto, string userName)
        {
            // Tags the criteria with this source before searching; a null dto skips the tagging
            // and is handed to the provider as it is.
            if (dto != null)
                dto.ObjectSource = _objectSource;
            PersonProvider personProvider = GetProvider(userName);
            List<PersonDto> persons = personProvider.SearchPerson(dto);
            persons = SetObjectSourceAndRemoveDeceasedPerson(persons);

            return persons;
        }

        private PersonProvider GetProvider(string userName)
        {
            // The connection is initialised before its KcsEdpClient is passed to the provider.
            EdpServiceConnection connection = new EdpServiceConnection(_handlerSettings.EdpServiceUrl);
            connection.InitConnection();

            // Each value below comes from a HandlerSettings getter, which looks its key up again
            // and logs an error for a missing key while falling back to that property's default.
            return new PersonProvider(connection.KcsEdpClient)
            {
                User = userName,
                Url = _handlerSettings.StUFQuestionUrl,
                CertificatePath = _handlerSettings.ClientCertificate,
                CertificatePassword = _handlerSettings.ClientCertificatePassword,
                CertificateApiClientUrl = _handlerSettings.CertificateApiClientUrl,
                CertificateApiClientId = _handlerSettings.CertificateApiClientId,
                CertificateApiClientSecret = _handlerSettings.CertificateApiClientSecret,
                RecipientOrganization = _handlerSettings.RecipientOrganization,
                RecipientApplication = _handlerSettings.RecipientApplication,
                SenderOrganization = _handlerSettings.SenderOrganization,
                SenderApplication = _handlerSettings.SenderApplication,
                MaximumSearchResults = _handlerSettings.MaximumSearchResults,
                SortKey = _handlerSettings.SortKey,
                UseImpersonation = _handlerSettings.UseImpersonation,
                StufLocalMunicipalityCode = _handlerSettings.StUFLocalMunicipalityCode,
                HidePersonsWithoutBsn = _handlerSettings.HidePersonsWithoutBSN,
                IsAllowOnlyExactMatchOnSurname = _handlerSettings.IsAllowOnlyExactMatchOnSurname,
                EnablePartnernameSearch = _handlerSettings.EnablePartnernameSearch,
                UseBsnAsId = _handlerSettings.UseBsnAsId,
                EnableNationalSearch = _handlerSettings.NationalSearchSupported,
                Vender = _handlerSettings.Vendor,
                EnableExtendedDataSearch = _handlerSettings.EnableExtendedDataSearch,
                EnableHistoricAddressesSearch = _handlerSettings.EnableHistoricAddressesSearch,
                EnableNationalitySearch = _handlerSettings.EnableNationalitySearch,
                EnableRelatedChildrenSearch = _handlerSettings.EnableRelatedChildrenSearch,
                EnableRelatedParentsSearch = _handlerSettings.EnableRelatedParentsSearch,
                EnableRelatedPartnersSearch = _handlerSettings.EnableRelatedPartnersSearch,
                EnableRelatedTravelDocumentsSearch = _handlerSettings.EnableRelatedTravelDocumentsSearch,
                StUFVersion = _handlerSettings.StUFVersionType
            };
        }

        private List<PersonDto> SetObjectSourceAndRemoveDeceasedPerson(List<PersonDto> persons)
        {
            // A null or empty list is returned unchanged, so no object source is stamped on it.
            if (persons == null || !persons.Any()) return persons;
            if (!_handlerSettings.ShowDeceasedPersonInSearchResult)
            {
                // Keeps only persons whose Details exist and whose DateOfExpiration is null or
                // DateTime.MinValue. Example: three persons, with Details expiring on a set date,
                // with Details and no expiration, and with null Details, leave only the second.
                // When the setting is true nothing is removed, not even persons with null Details.
                persons = persons.Where(x => x.Details != null && (x.Details.DateOfExpiration == null || x.Details.DateOfExpiration == DateTime.MinValue)).ToList();
            }

            // Stamps the source on the list that remains, whether or not it was filtered.
            persons.ForEach(x => x.ObjectSource = _objectSource);
            return persons;
        }
    }
}
