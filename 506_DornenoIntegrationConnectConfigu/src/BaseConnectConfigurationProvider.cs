/*
 * Holds the Connect integration settings as properties with public getters and protected setters,
 * so only this class and its subclasses can assign them. The constructor assigns nothing, so until
 * a subclass fills them the string and dictionary properties stay null, the two flags false and
 * MaxCaseResults zero. ConnectConfigurationProvider is one such subclass: it fills each property
 * from a configuration setting manager.
 */
using System.Collections.Generic;
using Dorneno.Integrations.ConnectCommon;

namespace Dorneno.Integration.Connect.Configuration
{
    /// <summary>
    /// Consumers of IConnectConfigurationProvider read these values through it; creating this base
    /// class directly yields only default values.
    /// </summary>
    public class BaseConnectConfigurationProvider : IConnectConfigurationProvider
    {
        #region Constructor

        /// <summary>
        /// Subclass constructors run after this empty one and assign the properties there.
        /// </summary>
        public BaseConnectConfigurationProvider()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// The protected setter limits who can replace the dictionary, not who can add, change or
        /// remove its entries, since a Dictionary reached through the getter stays editable.
        /// </summary>
        public Dictionary<string, string> DocumentCategories { get; protected set; }
        public Dictionary<string, string> CitizenCollectionIdentifiers { get; protected set; }
        public Dictionary<string, string> CompanyCollectionIdentifiers { get; protected set; }
        public string CompanyCollectionIdentifier { get; protected set; }
        public string UnknownCompanyCollectionIdentifier { get; protected set; }
        public string CitizenCollectionIdentifier { get; protected set; }
        public string StufzknCitizenCollectionIdentifier { get; protected set; }
        public string UnknownCitizenCollectionIdentifier { get; protected set; }
        public string CaseCollectionIdentifier { get; protected set; }
        public string CaseTypeCollectionIdentifier { get; protected set; }
        public string DocumentCollectionIdentifier { get; protected set; }
        public string AddressCollectionIdentifier { get; protected set; }
        public string BAGObjectCollectionIdentifier { get; protected set; }
        public string EmployeeCollectionIdentifier { get; protected set; }
        public string OrganisationalUnitCollectionIdentifier { get; protected set; }
        public string DefaultStatus { get; protected set; }
        public string DefaultChannel { get; protected set; }
        public string UnknownCaseTypeCode { get; protected set; }
        public string InitiatorSubscriberSeparator { get; protected set; }
        public string ConfidentialityLevels { get; protected set; }
        public bool CheckDefaultValues { get; protected set; }
        public bool EnableCaseDocument { get; protected set; }
        public string InitiatorPrefix { get; protected set; }
        public string ListDocumentCollectionIdentifier { get; protected set; }
        public string TempPath { get; protected set; }
        public string DefaultSource { get; protected set; }
        public string CountryListXmlPath { get; protected set; }
        public string ConnectSystemIdentifier { get; protected set; }
        public string ConnectPassword { get; protected set; }
        public string ListCitizenCollectionIdentifier { get; protected set; }
        public string ListCompanyCollectionIdentifier { get; protected set; }
        public string DecisionCollectionIdentifier { get; protected set; }
        /// <summary>
        /// Stays zero until a subclass assigns it; ConnectConfigurationProvider reads it as an
        /// integer setting and passes 20 as the second argument.
        /// </summary>
        public int MaxCaseResults { get; protected set; }

        #endregion
    }
}
