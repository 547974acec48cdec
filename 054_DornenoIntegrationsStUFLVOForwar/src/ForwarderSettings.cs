/*
 * Exposes forwarder configuration by reading Settings.Instance or AppSettingManager on every
 * property get, with nothing cached in this class. The two URL getters and OutgoingPath check
 * their value and throw a StUfLvoBusinessException with a fixed code when it is blank. The other
 * getters pass values through unchecked. Load just forwards to Settings.Instance.Load.
 */
using System;
using Dorneno.Integrations.StUFLVO.Common;
using Dorneno.Integrations.StUFLVO.Common.BusinessExceptions;
using Dorneno.Integrations.Configuration;

namespace Dorneno.Integrations.StUFLVO.Forwarder
{
    public class ForwarderSettings : IForwarderSettings
    {
        public const int DEFAULT_MAXRETRY = 5;
        public const int DEFAULT_RETRYINTERVAL = 10;

        public Uri OloUrl
        {
            // A blank or whitespace URL throws the business exception; a non-blank but malformed
            // one makes the Uri constructor throw UriFormatException instead.
            get
            {
                string url = Settings.Instance.OLOURL;
                if (string.IsNullOrWhiteSpace(url))
                {
                    throw new StUfLvoBusinessException("CE130003");
                }
                return new Uri(url);
            }
        }

        public Uri BackOfficeUrl
        {
            // Same checks as OloUrl, with its own error code.
            get
            {
                string url = Settings.Instance.BackOfficeURL;
                if (string.IsNullOrWhiteSpace(url))
                {
                    throw new StUfLvoBusinessException("CE130002");
                }
                return new Uri(url);
            }
        }

        public int MaxRetry { get { return Settings.Instance.MaxRetry; } }

        public int RetryInterval { get { return Settings.Instance.RetryInterval; } }

        public bool ForwardToOloByWebService { get { return Settings.Instance.ForwardToOloByWebService; } }

        public string OutgoingPath
        {
            get
            {
                // A blank result from GetFilePath throws here, unlike SendFailedPath, which
                // returns whatever GetFilePath gives.
                string outgoingPath = AppSettingManager.GetFilePath(Constants.SETTING_OUTGOING_PATH, "Outgoing");
                if (string.IsNullOrWhiteSpace(outgoingPath))
                {
                    throw new StUfLvoBusinessException("CE130001");
                }

                return outgoingPath;
            }
        }

        public string SendFailedPath { get { return AppSettingManager.GetFilePath(Constants.SETTING_SEND_FAILED_PATH, "SendFailed"); } }

        public bool SendStatusUpdateMessage { get { return Settings.Instance.SendStatusUpdateMessage; } }

        public string ReceiverOrganization { get { return Settings.Instance.ReceiverOrganization; } }

        public string ReceiverApplication { get { return Settings.Instance.ReceiverApplication; } }

        public string BackOfficeOrganization { get { return Settings.Instance.BackOfficeOrganization; } }

        public string BackOfficeApplication { get { return Settings.Instance.BackOfficeApplication; } }

        public string OLOOrganization { get { return Settings.Instance.OLOOrganization; } }

        public string OLOApplication { get { return Settings.Instance.OLOApplication; } }

        public string OLOCertificatePath { get { return Settings.Instance.OLOCertificatePath; } }

        public string OLOCertificatePassword { get { return Settings.Instance.OLOCertificatePassword; } }

        public string DefaultChannel { get { return Settings.Instance.DefaultChannel; } }

        /// <summary>
        /// The getters above read Settings.Instance directly, so after this call they return
        /// whatever it then holds.
        /// </summary>
        public void Load()
        {
            Settings.Instance.Load();
        }
    }
}
