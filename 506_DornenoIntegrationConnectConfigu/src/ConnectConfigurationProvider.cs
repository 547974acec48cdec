/*
 * Fills every property of BaseConnectConfigurationProvider from an IConfigurationSettingManager in
 * one pass inside the constructor, so the object is complete once built and this class reads no
 * settings afterwards. Strings, two booleans, one integer and three key/value collections are
 * fetched by setting name through GetStringValue, GetBoolValue, GetIntegerValue and
 * GetSettingCollection. Several setting names differ from their property names, so renaming a
 * property does not change which setting it reads.
 */
using Dorneno.Integrations.Configuration;

namespace Dorneno.Integration.Connect.Configuration
{
    public class ConnectConfigurationProvider : BaseConnectConfigurationProvider
    {
        #region Constructors

        /// <summary>
        /// Every assignment uses the manager, so a null argument fails at the first lookup. There
        /// is no try/catch, so an exception from any lookup leaves the constructor and no instance
        /// is produced.
        /// </summary>
        public ConnectConfigurationProvider(IConfigurationSettingManager ConfigurationSettingManager)
        {
            // This is the only lookup given three arguments, with null second and true third; the
            // other string lookups pass only the key, except DefaultSource.
            TempPath = ConfigurationSettingManager.GetStringValue("TempFilePath", null, true);
            // The key spells XML in capitals while the property uses Xml; keys go to the manager
            // exactly as written here.
            CountryListXmlPath = ConfigurationSettingManager.GetStringValue("CountryListXMLPath");
            CompanyCollectionIdentifier = ConfigurationSettingManager.GetStringValue("CompanyCollectionIdentifier");
            UnknownCompanyCollectionIdentifier = ConfigurationSettingManager.GetStringValue("UnknownCompanyCollectionIdentifier");
            CitizenCollectionIdentifier = ConfigurationSettingManager.GetStringValue("CitizenCollectionIdentifier");
            // The key StUFZKNCitizenCollectionIdentifier fills the differently cased property
            // StufzknCitizenCollectionIdentifier.
            StufzknCitizenCollectionIdentifier = ConfigurationSettingManager.GetStringValue("StUFZKNCitizenCollectionIdentifier");
            UnknownCitizenCollectionIdentifier = ConfigurationSettingManager.GetStringValue("UnknownCitizenCollectionIdentifier");
            CaseCollectionIdentifier = ConfigurationSettingManager.GetStringValue("CaseCollectionIdentifier");
            CaseTypeCollectionIdentifier = ConfigurationSettingManager.GetStringValue("CaseTypeCollectionIdentifier");
            DocumentCollectionIdentifier = ConfigurationSettingManager.GetStringValue("DocumentCollectionIdentifier");
            AddressCollectionIdentifier = ConfigurationSettingManager.GetStringValue("AddressCollectionIdentifier");
            BAGObjectCollectionIdentifier = ConfigurationSettingManager.GetStringValue("BAGObjectCollectionIdentifier");
            EmployeeCollectionIdentifier = ConfigurationSettingManager.GetStringValue("EmployeeCollectionIdentifier");
            OrganisationalUnitCollectionIdentifier = ConfigurationSettingManager.GetStringValue("OrganisationalUnitCollectionIdentifier");
            DefaultStatus = ConfigurationSettingManager.GetStringValue("DefaultStatus");
            DefaultChannel = ConfigurationSettingManager.GetStringValue("DefaultChannel");
            UnknownCaseTypeCode = ConfigurationSettingManager.GetStringValue("UnknownCaseTypeCode");
            InitiatorSubscriberSeparator = ConfigurationSettingManager.GetStringValue("InitiatorSubscriberSeparator");
            ConfidentialityLevels = ConfigurationSettingManager.GetStringValue("ConfidentialityLevels");
            // Both flags come from GetBoolValue with only the key passed and no default argument.
            CheckDefaultValues = ConfigurationSettingManager.GetBoolValue("CheckDefaultValues");
            EnableCaseDocument = ConfigurationSettingManager.GetBoolValue("EnableCaseDocument");
            InitiatorPrefix = ConfigurationSettingManager.GetStringValue("InitiatorPrefix");
            ListDocumentCollectionIdentifier = ConfigurationSettingManager.GetStringValue("ListDocumentCollectionIdentifier");
            // Falls back to "BeltaLin" when no DefaultSource setting is found, so this property
            // carries a value even if the setting is absent.
            DefaultSource = ConfigurationSettingManager.GetStringValue("DefaultSource", "BeltaLin");
            // The key is the singular DocumentCategory, while the property is plural. Each of the
            // three dictionaries is the object GetSettingCollection returns, assigned directly.
            DocumentCategories = ConfigurationSettingManager.GetSettingCollection("DocumentCategory");
            CitizenCollectionIdentifiers = ConfigurationSettingManager.GetSettingCollection("CitizenCollectionIdentifiers");
            CompanyCollectionIdentifiers = ConfigurationSettingManager.GetSettingCollection("CompanyCollectionIdentifiers");
            ConnectSystemIdentifier = ConfigurationSettingManager.GetStringValue("ConnectSystemIdentifier");
            // The password is read as a plain string setting like the other values and kept in a
            // public-get property.
            ConnectPassword = ConfigurationSettingManager.GetStringValue("ConnectPassword");
            ListCitizenCollectionIdentifier = ConfigurationSettingManager.GetStringValue("ListCitizenCollectionIdentifier");
            ListCompanyCollectionIdentifier = ConfigurationSettingManager.GetStringValue("ListCompanyCollectionIdentifier");
            DecisionCollectionIdentifier = ConfigurationSettingManager.GetStringValue("DecisionCollectionIdentifier");
            // 20 is the second argument, the position where the DefaultSource lookup passes its
            // fallback value.
            MaxCaseResults = ConfigurationSettingManager.GetIntegerValue("MaxCaseResults", 20);
        }

        #endregion
    }
}
