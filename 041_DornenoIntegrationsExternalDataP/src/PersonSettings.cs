using System.Collections.Generic;
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.ExternalData.Dtos.Extension;

namespace Dorneno.Integrations.ExternalData.Provider
{
    /// <summary>
    /// Vendor configuration menu item
    /// </summary>
    public class PersonSettings : SettingsProvider
    {
        /// <summary>
        /// Gets the municipality code.
        /// </summary>
        /// <value>
        /// The municipality code.
        /// </value>
        public string MunicipalityCode { get; private set; }

        /// <summary>
        /// Gets a value indicating whether it is only allowed to search with exact match for LastName/Geslachtsnaam.
        /// </summary>
        /// <value>
        ///   <c>true</c> if it is only allowed to search with exact match for LastName/Geslachtsnaam; otherwise, <c>false</c>.
        /// </value>
        public bool IsAllowOnlyExactMatchOnSurname { get; private set; }

        /// <summary>
        /// Gets a value indicating whether [use BSN as identifier].
        /// </summary>
        public bool UseBsnAsId { get; private set; }

        /// <summary>
        /// Gets a value indicating whether [ignore person without BSN].
        /// </summary>
        public bool IgnorePersonWithoutBsn { get; private set; } 

        /// <summary>
        /// Gets or sets a value indicating whether [ignore person with invalid address].
        /// </summary>
        /// <value>
        /// <c>true</c> if [ignore person with invalid address]; otherwise, <c>false</c>.
        /// </value>
        public bool IgnorePersonWithInvalidAddress { get; set; }  

        public bool EnablePartnernameSearch { get; private set; }

        /// <summary>
        /// EnableExtendedDataSearch
        /// </summary>
        public bool EnableExtendedDataSearch { get; private set; }

        /// <summary>
        /// EnableRelatedChildrenSearch
        /// </summary>
        public bool EnableRelatedChildrenSearch { get; private set; }

        /// <summary>
        /// EnableRelatedParentsSearch
        /// </summary>
        public bool EnableRelatedParentsSearch { get; private set; }
        /// <summary>
        /// EnableRelatedPartnersSearch
        /// </summary>
        public bool EnableRelatedPartnersSearch { get; private set; }

        /// <summary>
        /// EnableNationalitySearch
        /// </summary>
        public bool EnableNationalitySearch { get; private set; }

        /// <summary>
        /// EnableRelatedTravelDocumentsSearch
        /// </summary>
        public bool EnableRelatedTravelDocumentsSearch { get; set; }

        /// <summary>
        /// EnableHistoricAddressesSearch
        /// </summary>
        public bool EnableHistoricAddressesSearch { get; set; }

        /// <summary>
        /// Gets a value indicating whether [search for bsn], if true then firstname, lastname, birthday, housenumber, housenumber ... so on will be skipped.
        /// </summary>
        public bool IsBsnSearch { get; private set; }

        /// <summary>
        /// Gets the department.
        /// </summary>        
        public string Department { get; private set; }

        /// <summary>
        /// Gets the subscribe code GBAV.
        /// </summary>
        public string SubscribeCodeGBAV { get; private set; }

        /// <summary>
        /// Gets the sender application GBAV.
        /// </summary>
        public string SenderApplicationGBAV { get; private set; }

        /// <summary>
        /// Gets the GBAV user.
        /// </summary>
        public string GBAVUser { get; private set; }

        /// <summary>
        /// Gets or sets the key2 GBAV URL.
        /// </summary>
        /// <value>
        /// The key2 GBAV URL.
        /// </value>
        public string Key2GBAVUrl { get; set; }

        /// <summary>
        /// Gets the maskers.
        /// </summary>
        /// <value>
        /// The maskers separate with comma(,).
        /// </value>
        public string Maskers { get; private set; }

        /// <summary>
        /// Gets a value indicating whether [enable national search].
        /// </summary>
        /// <value>
        /// <c>true</c> if [enable national search]; otherwise, <c>false</c>.
        /// </value>
        public bool EnableNationalSearch { get; set; }

        /// <summary>
        /// Gets or sets the search nationally.
        /// </summary>
        /// <value>
        /// <c>true</c> if [search nationally]; otherwise, <c>false</c>.;
        /// </value>
        public bool? SearchNationally { get; set; }

        /// <summary>
        /// Gets or sets the vendor.
        /// </summary>
        public string Vendor { get; set; }

        /// <summary>
        /// Gets or sets the recipient application GBAV.
        /// </summary>
        public string RecipientApplicationGBAV { get; set; }

        /// <summary>
        /// Gets a value indicating whether [skip municipality check].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [skip municipality check]; otherwise, <c>false</c>.
        /// </value>
        public bool SkipMunicipalityCheck { get; set; }

        /// <summary>
        /// Loads the specified settings.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public override void Load(IList<SettingDto> settings)
        {
            // Order matters: file values come first and the per-request settings in LoadSettings
            // then override them.
            base.Load(settings);

            LoadSettingFromConfigurationFile();

            LoadSettings(settings);
        }

        /// <summary>
        /// Loads the settings from configuration file.
        /// </summary>
        private void LoadSettingFromConfigurationFile()
        {
            // The general block loads only when the base settings supplied no Url. The Key2GBAV
            // values below are always read from the file.
            if (string.IsNullOrWhiteSpace(Url))
            {
                Url = ConfigurationSettingManager.GetStringValue("StUFBGUrl");
                Vendor = ConfigurationSettingManager.GetStringValue("Vendor");
                EnableNationalSearch = ConfigurationSettingManager.GetBoolValue("EnableNationalSearch");
                RecipientApplicationGBAV = ConfigurationSettingManager.GetStringValue("SyncDataBrokerApplicationGBAV");
                EnableExtendedDataSearch = ConfigurationSettingManager.GetBoolValue("EnableExtendedDataSearch");
                EnableRelatedChildrenSearch = ConfigurationSettingManager.GetBoolValue("EnableRelatedChildrenSearch");
                EnableRelatedParentsSearch = ConfigurationSettingManager.GetBoolValue("EnableRelatedParentsSearch");
                EnableRelatedPartnersSearch = ConfigurationSettingManager.GetBoolValue("EnableRelatedPartnersSearch");
                EnableNationalitySearch = ConfigurationSettingManager.GetBoolValue("EnableNationalitySearch");
                EnableRelatedTravelDocumentsSearch = ConfigurationSettingManager.GetBoolValue("EnableRelatedTravelDocumentsSearch");
                EnableHistoricAddressesSearch = ConfigurationSettingManager.GetBoolValue("EnableHistoricAddressesSearch");
            }
            Key2GBAVUrl = ConfigurationSettingManager.GetStringValue("Key2GBAVUrl");
            SenderApplicationGBAV = ConfigurationSettingManager.GetStringValue("SenderApplicationGBAV");
            SubscribeCodeGBAV = ConfigurationSettingManager.GetStringValue("SubscribeCodeGBAV");
            Department = ConfigurationSettingManager.GetStringValue("Department");
            GBAVUser = ConfigurationSettingManager.GetStringValue("GBAVUser");
            Maskers = ConfigurationSettingManager.GetStringValue("Maskers");

            MunicipalityCode = ConfigurationSettingManager.GetStringValue("MunicipalityCode");
        }

        /// <summary>
        /// Loads the settings.
        /// </summary>
        private void LoadSettings(IList<SettingDto> settings)
        {
            IsAllowOnlyExactMatchOnSurname = settings.GetBoolValue("IsAllowOnlyExactMatchOnSurname", false);

            UseBsnAsId = settings.GetBoolValue("UseBsnAsId", true);

            IgnorePersonWithoutBsn = settings.GetBoolValue("IgnorePersonWithoutBsn", true);

            IgnorePersonWithInvalidAddress = settings.GetBoolValue("IgnorePersonWithInvalidAddress", false);

            // The request key is "EnablePartnerSurnameSearch" while the property name differs, and
            // it defaults to true.
            EnablePartnernameSearch = settings.GetBoolValue("EnablePartnerSurnameSearch", true);

            // Passing the current value as default keeps a previously set value when the request
            // omits the key.
            SearchNationally = settings.GetNullableBoolValue("SearchNationally", SearchNationally);

            IsBsnSearch = settings.GetBoolValue("BsnSearch", false);

            string key2GBAVUrl = settings.GetStringValue("Key2GBAVURL");
            // The file values act as defaults, so a request overrides a setting only when it
            // carries that key.
            EnableExtendedDataSearch = settings.GetBoolValue("EnableExtendedDataSearch", EnableExtendedDataSearch);
            EnableRelatedChildrenSearch = settings.GetBoolValue("EnableRelatedChildrenSearch", EnableRelatedChildrenSearch);
            EnableRelatedParentsSearch = settings.GetBoolValue("EnableRelatedParentsSearch", EnableRelatedParentsSearch);
            EnableRelatedPartnersSearch = settings.GetBoolValue("EnableRelatedPartnersSearch", EnableRelatedPartnersSearch);
            EnableNationalitySearch = settings.GetBoolValue("EnableNationalitySearch", EnableNationalitySearch);
            EnableRelatedTravelDocumentsSearch = settings.GetBoolValue("EnableRelatedTravelDocumentsSearch", EnableRelatedTravelDocumentsSearch);
            EnableHistoricAddressesSearch = settings.GetBoolValue("EnableHistoricAddressesSearch", EnableHistoricAddressesSearch);
            SkipMunicipalityCheck = settings.GetBoolValue("SkipMunicipalityCheck", false);
            EnableNationalSearch = settings.GetBoolValue("EnableNationalSearch", EnableNationalSearch);
            // A request URL switches all the Key2GBAV connection values to request values, even
            // when those are missing. Missing ones overwrite the file values with whatever
            // GetStringValue returns.
            if (!string.IsNullOrWhiteSpace(key2GBAVUrl))
            {
                Key2GBAVUrl = key2GBAVUrl;
                SenderApplicationGBAV = settings.GetStringValue("SenderApplicationGBAV");
                SubscribeCodeGBAV = settings.GetStringValue("SubscribeCodeGBAV");
                Department = settings.GetStringValue("Department");
                GBAVUser = settings.GetStringValue("GBAVUser");
                Maskers = settings.GetStringValue("Maskers");
                Vendor = settings.GetStringValue("Vendor");
                // Inside this branch, national search defaults to true rather than to the file
                // value set just above.
                EnableNationalSearch = settings.GetBoolValue("EnableNationalSearch", true);
            }

            // This runs last, so Vendor and EnableNationalSearch set here win over the Key2GBAV
            // branch.
            if (IsEndpointDetailsSpecified)
            {
                Vendor = settings.GetStringValue("Vendor");
                EnableNationalSearch = settings.GetBoolValue("EnableNationalSearch", true);
                RecipientApplicationGBAV = settings.GetStringValue("RecipientApplicationGBAV");
            }
        }
    }
}
