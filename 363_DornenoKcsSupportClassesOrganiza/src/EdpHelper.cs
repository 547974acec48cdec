/*
 * Fetches organizations from an external service for one object source. Each lookup builds a new
 * provider from the held handler settings and a freshly initialized service connection, runs the
 * query, and then stamps every returned organization with this helper's source. The settings and
 * source are set once in the constructor and never changed, so successive calls differ only in
 * their arguments.
 */
namespace Dorneno.Kcs.SupportClasses.OrganizationStUF
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Dorneno.Kcs.Core.Dtos;
    using Dorneno.Kcs.Organizations.Dtos;
    using Dorneno.Kcs.SupportClasses.Edp;

    /// <summary>
    /// Responsible for communication with the EDP OrganizationStUF web service.
    /// </summary>
    internal class EdpHelper
    {
        /// <summary>
        /// Supplies every provider setting, including the service URL used to open each connection.
        /// </summary>
        HandlerSettings _handlerSettings;
        /// <summary>
        /// The <see cref="_objectSource"/>.
        /// It identifies the external datasource of the organization.
        /// </summary>
        string _objectSource;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="EdpHelper"/> class.
        /// </summary>
        /// <param name="handlerSettings">
        /// The handler settings.
        /// </param>
        /// <param name="objectSource"></param>
        internal EdpHelper(HandlerSettings handlerSettings, String objectSource)
        {
            _handlerSettings = handlerSettings;
            _objectSource = objectSource;
        }


        /// <summary>
        /// Both public lookups follow the same pattern: get a new provider for the user, query it,
        /// overwrite the source on the results, and return the same list instance.
        /// </summary>
        internal List<OrganizationDto> GetOrganizationById(List<string> organizationIds, string userName, bool useUniqueIdAsKeySender = false)
        {
            List<OrganizationDto> organizationDtoList = GetProvider(userName).GetOrganizationById(organizationIds);
            SetObjectSource(organizationDtoList);
            return organizationDtoList;
        }

        internal List<OrganizationDto> GetOrganization(SearchDto dto, string userName)
        {
            List<OrganizationDto> organizationDtoList = GetProvider(userName).GetOrganization(dto);
            SetObjectSource(organizationDtoList);
            return organizationDtoList;
        }

       
        /// <summary>
        /// Creates and initializes an instance of <see cref="OrganizationProvider"/>
        /// </summary>
        /// <returns>
        /// An instance of <see cref="OrganizationProvider"/>
        /// </returns>
        OrganizationProvider GetProvider(string userName)
        {
            // A new connection is made on every lookup. InitConnection runs before the provider is
            // created because the provider is given connection.KcsEdpClient.
            EdpServiceConnection connection = new EdpServiceConnection(_handlerSettings.EdpServiceUrl);
            connection.InitConnection();
            // userName is copied into the provider's User, so each call can run its query as a
            // different user.
            OrganizationProvider proxy = new OrganizationProvider(connection.KcsEdpClient)
            {
                Url = _handlerSettings.StUfQuestionUrl,
                CertificatePath = _handlerSettings.ClientCertificate,
                CertificatePassword = _handlerSettings.ClientCertificatePassword,
                CertificateApiClientId = _handlerSettings.CertificateApiClientId,
                CertificateApiClientSecret = _handlerSettings.CertificateApiClientSecret,
                CertificateApiClientUrl = _handlerSettings.CertificateApiClientUrl,
                RecipientOrganization = _handlerSettings.RecipientOrganization,
                RecipientApplication = _handlerSettings.RecipientApplication,
                SenderOrganization = _handlerSettings.SenderOrganization,
                SenderApplication = _handlerSettings.SenderApplication,
                MaximumSearchResults = _handlerSettings.MaximumSearchResults,
                SortKey = _handlerSettings.SortKey,
                IsAllowOnlyExactMatchOnOrganizationName = _handlerSettings.IsAllowOnlyExactMatchOnOrganizationName,
                StUFVersion = _handlerSettings.StUFVersionType,
                UseImpersonation = _handlerSettings.UseImpersonation,
                EnableMACSearch = _handlerSettings.EnableMACSearch,
                User = userName
            };
            return proxy;
        }

        /// <summary>
        /// Sets the ObjectSource property
        /// </summary>
        void SetObjectSource(List<OrganizationDto> organizations)
        {
            // A null or empty result is returned unchanged, so callers of both lookups must handle
            // null.
            if (organizations != null && organizations.Any())
            {
                // This replaces any ObjectSource the provider set. CreateOrganizationHandler
                // accepts an Edit request only when the organization's ObjectSource matches its
                // own source, ignoring case.
                organizations.ForEach(x => x.ObjectSource = _objectSource);
            }
        }
    }
}
