/*
 * Declares a read-only contract for configuration values: three string-to-string dictionaries,
 * many single string settings, and two boolean switches. Every member is a getter only, so
 * consumers read values through this interface but cannot assign them.
 */
using System.Collections.Generic;

namespace Dorneno.Integrations.ConnectCommon
{
    public interface IConnectConfiguarionProvider
    {
        /// <summary>
        /// The getter stops callers from replacing the dictionary, but they can still add, change
        /// or remove entries on the instance it returns.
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
        string InitiatorSubscriberSeparator { get; }
        string ConfidentialityLevels { get; }
        /// <summary>
        /// Both boolean members are non-nullable, so every implementation must supply an explicit
        /// true or false.
        /// </summary>
        bool CheckDefaultValues { get; }
        bool EnableCaseDocument { get; }
        string InitiatorPrefix { get; }
        string ListDocumentCollectionIdentifier { get; }
        string TempPath { get; }
        string DefaultSource { get; }
        string CountryListXmlPath { get; }
        string ConnectSystemIdentifier { get; }
        /// <summary>
        /// Returned as an ordinary string, like the other text settings.
        /// </summary>
        string ConnectPassword { get; }
        string ListCitizenCollectionIdentifier { get; }
        string ListCompanyCollectionIdentifier { get; }
        string DecisionCollectionIdentifier { get; }
    }
}
