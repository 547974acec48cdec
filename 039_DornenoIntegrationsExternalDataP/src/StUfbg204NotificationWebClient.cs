/*
 * Sends StUF BG 0204 notification messages to a configured notification service over a
 * certificate-secured WCF client. CreateWebClient fills Url and Certificate from Settings. The
 * first SendRequest then builds the underlying client from those values and caches it. Url and
 * Certificate must therefore be set before the first send, because the cached client does not pick
 * up later changes. Responses are only logged; nothing is returned to the caller.
 */
using Dorneno.Integrations.Base.WCFExtension;
using Dorneno.Integrations.StUF.BG.Notification204;
using System.Security.Cryptography.X509Certificates;
using Dorneno.Integrations.ExternalData.Common;
using Dorneno.Integrations.ExternalData.Messages;
using log4net;
using Dorneno.Integrations.Common.Web;

namespace Dorneno.Integrations.ExternalData.ProcessEventsUpdate
{
    public class StUfbg204NotificationWebClient
    {
        public string Url { get; set; }
        public X509Certificate2 Certificate { get; set; }
        public bool NationalSearch { get; set; }

        private NotificationHandler0204Client notificationServiceclient = null;
        /// <summary>
        /// Lazily creates the client on first access and reuses that same instance for every later
        /// call.
        /// </summary>
        private NotificationHandler0204Client NotificationServiceclient
        {
            get
            {
                if (notificationServiceclient == null)
                {
                    InitializeClient();
                }
                return notificationServiceclient;
            }
        }
        public static StUfbg204NotificationWebClient CreateWebClient(Settings settings)
        {
            Logger.DebugFormat("Creating web client...");
            var webClient = new StUfbg204NotificationWebClient();
            webClient.Url = settings.NotificationServiceUrl;
            Logger.DebugFormat("NotificationService Url={0}", webClient.Url);

            // The certificate is loaded from the settings' file path and password before any
            // client exists.
            webClient.Certificate = WebUtil.GetCertificate(settings.CertificateFilePath, settings.CertificatePassword);

            Logger.DebugFormat("Web client created successfully.");
            return webClient;
        }
        /// <summary>
        /// Any exception or fault from the service call propagates to the caller uncaught.
        /// </summary>
        public void SendRequest(StUF.BG.Notification204.kennisgevingsBericht kennisgevingsBericht)
        {
            var response = NotificationServiceclient.ontvangKennisgeving(kennisgevingsBericht);

            // A null response and a response without stuurgegevens are both logged as empty rather
            // than treated as errors.
            if (response != null && response.stuurgegevens != null)
            {
                Logger.DebugFormat("Response received successfully. Berichtsoort='{0}'", response.stuurgegevens.berichtsoort);
            }
            else
            {
                Logger.DebugFormat("Received response is empty.");
            }
        }

        private void InitializeClient()
        {
            // Built from the current Url and Certificate, with server certificate validation left
            // enabled and the integration endpoint behavior attached.
            var serviceParameters = new ServiceParameters()
            {
                ServiceURL = Url,
                X509Certificate2 = Certificate,
                SkipServerCertificateValidation = false,
                EndpointBehavior = new IntegrationEndPointBehavior(),
            };
            notificationServiceclient = WebUtil.GetServiceClient<NotificationHandler0204Client, INotificationHandler0204>(serviceParameters);

        }

        private static readonly ILog Logger = LogManager.GetLogger(typeof(StUfbg204NotificationWebClient));
    }
}
