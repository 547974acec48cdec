/*
 * Read-only contract for the integration's settings: collection identifiers, per-kind identifier
 * maps, defaults, flags, credentials, paths and a result limit. Implementations decide where the
 * values come from, and callers only read them through getters.
 */
using System.Collections.Generic;

namespace Dorneno.Integrations.ConnectCommon
{
    public interface IConnectConfigurationProvider
    {
        /// <summary>
        /// The getter blocks replacing the map but not editing it; callers holding the Dictionary
        /// can still add or remove entries in whatever instance the implementation returns.
        /// </summary>
        Dictionary<string, string> DocumentCategories { get; }
        Dictionary<string, string> CitizenCollectionIdentifiers { get; }
        Dictionary<string, string> CompanyCollectionIdentifiers { get; }
        string CompanyCollectionIdentifier { get; }
        string UnknownCompanyCollectionIdentifier { get; }
        string CitizenCollectionIdentifier { get; }
        string StufzknCitizenCollectionIdentifier { get; }
        string UnknownCitizenCollectionIdentifier { get; }
        string CaseCollectionIdentifier { get; }
        string CaseTypeCollectionIdentifier { get; }
        string DocumentCollectionIdentifier { get; }
        string AddressCollectionIdentifier { get; }
        string BAGObjectCollectionIdentifier { get; }
        string EmployeeCollectionIdentifier { get; }
        string OrganisationalUnitCollectionIdentifier { get; }
        string DefaultStatus { get; }
        string DefaultChannel { get; }
        string UnknownCaseTypeCode { get; }
        /// <summary>
        /// Several property names here match setting-name strings in ConnectConstants, such as
        /// InitiatorSubscriberSeparator and EnableCaseDocument.
        /// </summary>
        string InitiatorSubscriberSeparator { get; }
        string ConfidentialityLevels { get; }
        bool CheckDefaultValues { get; }
        bool EnableCaseDocument { get; }
        string InitiatorPrefix { get; }
        string ListDocumentCollectionIdentifier { get; }
        string TempPath { get; }
        string DefaultSource { get; }
        string CountryListXmlPath { get; }
        string ConnectSystemIdentifier { get; }
        string ConnectPassword { get; }
        string ListCitizenCollectionIdentifier { get; }
        string ListCompanyCollectionIdentifier { get; }
        string DecisionCollectionIdentifier { get; }
        /// <summary>
        /// A plain int with no range stated by the interface, so zero or negative values are left
        /// to callers to handle.
        /// </summary>
        int MaxCaseResults { get; }
    }
}
