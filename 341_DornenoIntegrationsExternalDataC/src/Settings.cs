/*
 * Typed access to integration configuration. Every Settings instance shares one static
 * IConfigurationSettingManager, which is created on first use unless a replacement is assigned.
 * Each property reads its named setting from that manager on every access and keeps no copy of the
 * value. Most properties are virtual so a subclass can supply values directly. Load forwards to
 * the manager's Initialize method.
 */
using Dorneno.Integrations.Configuration;

namespace Dorneno.Integrations.ExternalData.Common
{
    public class Settings
    {
        private static IConfigurationSettingManager configurationSettingManager;
        /// <summary>
        /// The getter lazily creates a ConfigurationSettingManager. The setter lets a caller swap
        /// in another implementation, and that instance is then used by every Settings object
        /// because the field is static.
        /// </summary>
        public static IConfigurationSettingManager ConfigurationSettingManager
        {
            get { return configurationSettingManager ?? (configurationSettingManager = new ConfigurationSettingManager()); }
            set { configurationSettingManager = value; }
        }

        private const int MAX_WAIT_PERIOD = 60000;

        /// <summary>
        /// 15 × 60 × 1000 = 900000 milliseconds, fixed in code and not read from configuration.
        /// </summary>
        public int MaxWaitPeriod => 15 * 60 * 1000; // 15 Minutes waiting period

        private const int WAIT_INTERVAL = 1000;
        /// <summary>
        /// Fixed at 1000, while MaxWaitPeriod is 900000, so one full wait period is 900 intervals.
        /// </summary>
        public int WaitInterval { get { return WAIT_INTERVAL; } }

        public int MaxRetries
        {
            get
            {
                // Unlike RetryWaitingInterval, this call passes no fallback value.
                return ConfigurationSettingManager.GetIntegerValue(Constants.MAXRETRIES);
            }
        }

        private const int RETRY_WAITING_INTERVAL = 100;
        public int RetryWaitingInterval
        {
            get
            {
                // Passes RETRY_WAITING_INTERVAL (100) as the second argument, alongside the
                // "RetryWaitingInterval" key.
                return ConfigurationSettingManager.GetIntegerValue(Constants.RETRYWAITING, RETRY_WAITING_INTERVAL);
            }
        }

        /// <summary>
        /// Unlike most properties here, this one is not virtual, so subclasses cannot override it.
        /// </summary>
        public string StUFVersion
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue("StUFVersion");
            }
        }

        public virtual string CertificateFilePath
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue("CertificateFilePath");
            }
        }

        public virtual string CertificatePassword
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue("CertificatePassword");
            }
        }

        public virtual string DornenoOrganisation
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue("DornenoOrganisation");
            }
        }

        public virtual string DornenoApplication
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue("DornenoApplication");
            }
        }

        public virtual string AsyncDataBrokerOrganisation
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue("AsyncDataBrokerOrganisation");
            }
        }

        public virtual string AsyncDataBrokerApplication
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue("AsyncDataBrokerApplication");
            }
        }

        public virtual string ConnectSystemIdentifier
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue("ConnectSystemIdentifier");
            }
        }

        public virtual string ConnectPassword
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue("ConnectPassword");
            }
        }

        public virtual string ConnectClientSecret
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue("ConnectClientSecret");
            }
        }

        public virtual string CitizenCollectionIdentifier
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue("CitizenCollectionIdentifier");
            }
        }

        public virtual string CompanyCollectionIdentifier
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue("CompanyCollectionIdentifier");
            }
        }

        public virtual string CaseCollectionIdentifier
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue("CaseCollectionIdentifier");
            }
        }

        public virtual string FolderCollectionIdentifier
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue("FolderCollectionIdentifier");
            }
        }

        public virtual string DocumentCollectionIdentifier
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue("DocumentCollectionIdentifier");
            }
        }

        public virtual string AddressCollectionIdentifier
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue("AddressCollectionIdentifier");
            }
        }

        public virtual string NotificationServiceUrl
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue("NotificationServiceUrl");
            }
        }

        public virtual string PlaatsenAfnemersIndicatieUrl
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue("PlaatsenAfnemersIndicatieUrl");
            }
        }

        public virtual string PlaatsenAfnemersIndicatieSoapaction
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue("PlaatsenAfnemersIndicatieSoapaction");
            }
        }


        public virtual string PlaatsenAfnemersIndicatieCertificatePath
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue("PlaatsenAfnemersIndicatieCertificatePath");
            }
        }

        public virtual string PlaatsenAfnemersIndicatieCertificatePassword
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue("PlaatsenAfnemersIndicatieCertificatePassword");
            }
        }

        public virtual string MunicipalityCode
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue("MunicipalityCode");
            }
        }

        public virtual string SenderUser
        {
            get
            {
                // The key comes from Constants.SENDERUSER ("SenderUser") rather than a literal.
                return ConfigurationSettingManager.GetStringValue(Constants.SENDERUSER);
            }
        }

        public virtual string Vendor
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue("Vendor");
            }
        }

        public virtual bool EnableNationalSearch
        {
            get
            {
                return ConfigurationSettingManager.GetBoolValue("EnableNationalSearch");
            }
        }

        public virtual bool SubscribeWhenLinkedToDocument
        {
            get
            {
                return ConfigurationSettingManager.GetBoolValue("SubscribeWhenLinkedToDocument");
            }
        }

        /// <summary>
        /// Holds the pipe-separated list format that CommonUtility.IsCaseTypeToBeIgnored splits and
        /// matches.
        /// </summary>
        public virtual string IgnoreSubscriptionForCaseType
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue("IgnoreSubscriptionForCaseType");
            }
        }

        public virtual bool UpdateOnInformativeNotification
        {
            get
            {
                return ConfigurationSettingManager.GetBoolValue("UpdateOnInformativeNotification");
            }
        }

        public virtual string ConnectUrl
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue("ConnectUrl");
            }
        }

        public virtual bool AddRecordOnNotification
        {
            get
            {
                // Passes false explicitly; the other bool settings call the one-argument overload.
                return ConfigurationSettingManager.GetBoolValue("AddRecordOnNotification", false);
            }
        }

        public virtual string MessageLoggingPath
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue("MessageLoggingPath");
            }
        }

        /// <summary>
        /// Delegates to the shared static manager, so calling it on any Settings instance
        /// initializes the manager used by all of them.
        /// </summary>
        public void Load()
        {
            ConfigurationSettingManager.Initialize();
        }
    }
}
