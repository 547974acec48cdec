/*
 * Exposes configuration values through a process-wide Settings instance whose properties each read
 * the static setting manager again on every access, so nothing is cached in this class. The
 * manager is created lazily as a ConfigurationSettingManager unless another implementation is
 * assigned first. Load forwards to Initialize on whichever manager is current at that moment. Only
 * MaxWaitPeriod and WaitInterval pass a fallback; every other key is read without one.
 */
using Dorneno.Integrations.Configuration;

namespace Dorneno.Integrations.StUFDCR.Common
{
    public class Settings
    {
        /// <summary>
        /// Fallbacks given to GetUIntegerValue; with both defaults in effect the wait period is
        /// ninety times the wait interval (90000 / 1000 = 90).
        /// </summary>
        private const int MAX_WAIT_PERIOD = 90000;
        private const int WAIT_INTERVAL = 1000;
        private const int RETRY_WAITING_INTERVAL = 100;

        /// <summary>
        /// Static, so every Settings object, including Instance, shares one manager.
        /// </summary>
        private static IConfigurationSettingManager configurationSettingManager;
        private static Settings singletone;

        /// <summary>
        /// The int constants convert to uint because they are non-negative constant values.
        /// </summary>
        public uint MaxWaitPeriod => ConfigurationSettingManager.GetUIntegerValue("MaxWaitPeriod", MAX_WAIT_PERIOD);
        public uint WaitInterval => ConfigurationSettingManager.GetUIntegerValue("WaitInterval", WAIT_INTERVAL);
        /// <summary>
        /// The property name and the key it reads differ: the key is "DCAServiceURL".
        /// </summary>
        public string DCAWebServiceUrl => ConfigurationSettingManager.GetStringValue("DCAServiceURL");
        public string SenderOrganization => ConfigurationSettingManager.GetStringValue("SenderOrganization");
        public string SenderApplication => ConfigurationSettingManager.GetStringValue("SenderApplication");
        public string RecipientOrganization => ConfigurationSettingManager.GetStringValue("RecipientOrganization");
        public string RecipientApplication => ConfigurationSettingManager.GetStringValue("RecipientApplication");
        public string CertificateFilePath => ConfigurationSettingManager.GetStringValue("CertificateFilePath");
        public string CertificatePassword => ConfigurationSettingManager.GetStringValue("CertificatePassword");
        public string DefaultSource => ConfigurationSettingManager.GetStringValue("DefaultSource");
        public string ZakenStatusVolgnummer => ConfigurationSettingManager.GetStringValue("ZakenStatusVolgnummer");
        public bool UseCustomUsernameField => ConfigurationSettingManager.GetBoolValue("UseCustomUsernameField");
        public string CustomUsernameField => ConfigurationSettingManager.GetStringValue("CustomUsernameField");
        public string ConnectUrl => ConfigurationSettingManager.GetStringValue("ConnectUrl");
        public string ConnectSystemIdentifier => ConfigurationSettingManager.GetStringValue("ConnectSystemIdentifier");
        public string ConnectPassword => ConfigurationSettingManager.GetStringValue("ConnectPassword");
        public string CitizenCollectionIdentifier => ConfigurationSettingManager.GetStringValue("CitizenCollectionIdentifier");
        public string ContactPersonCollectionIdentifier => ConfigurationSettingManager.GetStringValue("ContactPersonCollectionIdentifier");
        public string CompanyCollectionIdentifier => ConfigurationSettingManager.GetStringValue("CompanyCollectionIdentifier");
        public string CaseCollectionIdentifier => ConfigurationSettingManager.GetStringValue("CaseCollectionIdentifier");
        public string DocumentCollectionIdentifier => ConfigurationSettingManager.GetStringValue("DocumentCollectionIdentifier");

        public static IConfigurationSettingManager ConfigurationSettingManager
        {
            // The first read with no manager assigned creates a ConfigurationSettingManager and
            // stores it, so later reads reuse the same one until the setter replaces it.
            get => configurationSettingManager ?? (configurationSettingManager = new ConfigurationSettingManager());
            // Assigning null makes the next read create a fresh ConfigurationSettingManager.
            set => configurationSettingManager = value;
        }

        public static Settings Instance => singletone ?? (singletone = new Settings());

        /// <summary>
        /// A manager assigned after Load has not been initialized by this call, so set any
        /// replacement before calling Load.
        /// </summary>
        public void Load()
        {
            ConfigurationSettingManager.Initialize();
        }
    }
}
