using System.Collections.Generic;

using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.Configuration;

namespace Dorneno.Integrations.ExternalData.Wcf
{
    /// <summary>
    /// Loads configuration once per instance and also holds the per-request citizen search flags
    /// that GetEdpSettings passes to the provider.
    /// </summary>
    public class ConnectSettings
    {
        private static IConfigurationSettingManager configurationSettingManager;

        /// <summary>
        /// Dorneno Connect system identifiers
        /// </summary>
        public string ConnectSystemIdentifier { get; private set; }

        /// <summary>
        /// Password for getting access to Dorneno Connect
        /// </summary>
        public string ConnectPassword { get; private set; }

        /// <summary>
        /// Dorneno Open id Client Secret
        /// </summary>
        public string ConnectClientSecret { get; private set; }

        /// <summary>
        /// Does field a filter value contains only or the whole filter value
        /// </summary>
        public bool StrictSearch { get; private set; }

        /// <summary>
        /// Collection identifier for the Citizen collection
        /// </summary>
        public string CitizenCollectionIdentifier { get; private set; }

        /// <summary>
        /// The Citizen searchable properties
        /// </summary>
        public string CitizenSearchableProperties { get; set; }

        /// <summary>
        /// Collection identifier for the Bag collection
        /// </summary>
        public string BagCollectionIdentifier { get; private set; }

        /// <summary>
        /// The Bag searchable properties
        /// </summary>
        public string BagSearchableProperties { get; set; }

        /// <summary>
        /// Collection identifier for Company collection
        /// </summary>
        public string CompanyCollectionIdentifier { get; private set; }

        /// <summary>
        /// The LRS Branch searchable properties
        /// </summary>
        public string CompanySearchableProperties { get; set; }
        
        /// <summary>
        /// Setting value on whether to query EDP by ignoring records with invalid address
        /// </summary>
        public bool IgnorePersonWithInvalidAddress { get; set; }

        /// <summary>
        /// Was a bsn present in the key filter?
        /// </summary>
        public bool IsBSNSearch { get; set; }

        /// <summary>
        /// The search in GBA-V setting.
        /// Determines if the result is extended to the mother or daugther municipal registrations if one exist.
        /// Search from 2* module with LEVEL='G' will be extended.
        /// </summary>
        public bool? SearchNationally { get; set; }

        public string DefaultLanguage { get; set; }

        /// <summary>
        /// Created lazily on first use; assign a different manager before any ConnectSettings is
        /// built so that Load uses it, since the field is shared by all instances.
        /// </summary>
        public static IConfigurationSettingManager ConfigurationSettingManager
        {
            get
            {
                return configurationSettingManager ?? (configurationSettingManager = new Dorneno.Integrations.Configuration.ConfigurationSettingManager());
            }
            set
            {
                configurationSettingManager = value;
            }
        }

        /// <summary>
        /// Load runs in the constructor, so building an instance reads all configuration values.
        /// </summary>
        public ConnectSettings()
        {
            Load();
        }

        /// <summary>
        /// Virtual so that a derived class can change the settings sent to the provider; values are
        /// taken when called, so set the flags first.
        /// </summary>
        public virtual IList<SettingDto> GetEdpSettings()
        {
            // SearchNationally may be null; the other two values are always true or false.
            var settings = new List<SettingDto>
            {
                new SettingDto {Key ="IgnorePersonWithInvalidAddress",Value=IgnorePersonWithInvalidAddress,},
                new SettingDto {Key ="SearchNationally",Value=SearchNationally,},
                new SettingDto {Key ="BsnSearch",Value=IsBSNSearch,},
            };

            return settings;
        }

        public void Load()
        {
            // Initialize is called before any value is read, on every Load.
            ConfigurationSettingManager.Initialize();

            StrictSearch = ConfigurationSettingManager.GetBoolValue("StrictSearch");

            ConnectSystemIdentifier = ConfigurationSettingManager.GetStringValue("ConnectSystemIdentifier");
            ConnectPassword = ConfigurationSettingManager.GetStringValue("ConnectPassword");
            ConnectClientSecret = ConfigurationSettingManager.GetStringValue("ConnectClientSecret");
            CitizenCollectionIdentifier = ConfigurationSettingManager.GetStringValue("CitizenCollectionIdentifier");
            CitizenSearchableProperties = ConfigurationSettingManager.GetStringValue("CitizenSearchableProperties");
            CompanyCollectionIdentifier = ConfigurationSettingManager.GetStringValue("CompanyCollectionIdentifier");
            CompanySearchableProperties = ConfigurationSettingManager.GetStringValue("CompanySearchableProperties");
            BagCollectionIdentifier = ConfigurationSettingManager.GetStringValue("BagCollectionIdentifier");
            BagSearchableProperties = ConfigurationSettingManager.GetStringValue("BagSearchableProperties");
            // Falls back to "NL" when no DefaultLanguage is configured.
            DefaultLanguage = ConfigurationSettingManager.GetStringValue("DefaultLanguage", "NL");
        }
    }
}
