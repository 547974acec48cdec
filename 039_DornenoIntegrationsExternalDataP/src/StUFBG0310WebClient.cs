/*
 * Wraps the generated asynchronous-receive client for StUF-BG 0310 messages. CreateWebClient
 * copies the notification URL from Settings and loads the certificate right away. The service
 * proxy is built only on the first SendRequest, from Url and Certificate. Each SendRequest
 * overload sends one Lk01 message and only logs the code of the reply. It returns nothing to the
 * caller and lets proxy exceptions propagate.
 */
namespace Dorneno.Integrations.ExternalData.ProcessEventsUpdate
{
    using System.ServiceModel.Description;
    using Dorneno.Integrations.Base.WCFExtension;
    using Dorneno.Integrations.Common.Web;
    using Dorneno.Integrations.ExternalData.Common;
    using Dorneno.Integrations.StUF.BG.v0310;
    using log4net;

    public class StUFBG0310WebClient
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(StUFBG0310WebClient));
        /// <summary>
        /// Cached after InitializeClient runs, so changes to Url or Certificate after the first
        /// send have no effect on this client.
        /// </summary>
        private OntvangAsynchroon0310Client notificationServiceclient;

        public string Url { get; set; }

        public System.Security.Cryptography.X509Certificates.X509Certificate2 Certificate { get; set; }

        public bool NationalSearch { get; set; }

        private OntvangAsynchroon0310Client NotificationServiceclient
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

        public static StUFBG0310WebClient CreateWebClient(Settings settings)
        {
            Logger.DebugFormat($"Creating web client...");
            var stufStufbg0310WebClient = new StUFBG0310WebClient
            {
                Url = settings.NotificationServiceUrl
            };
            Logger.DebugFormat($"NotificationService Url={stufStufbg0310WebClient.Url}");
            stufStufbg0310WebClient.Certificate = WebUtil.GetCertificate(settings.CertificateFilePath, settings.CertificatePassword);
            Logger.DebugFormat($"Web client created successfully.");
            return stufStufbg0310WebClient;
        }

        public void SendRequest(NPSLk01 npsLk01)
        {
            // A null reply or one without stuurgegevens is only logged as empty and not raised.
            // The processor's ExecuteRequest therefore still marks such a send as processed and
            // sent.
            var bv03Bericht = this.NotificationServiceclient.npsLk01(npsLk01);
            if (bv03Bericht != null && bv03Bericht.stuurgegevens != null)
            {
                Logger.DebugFormat("Response received successfully. Berichtcode='{0}'", bv03Bericht.stuurgegevens.berichtcode);
            }
            else
            {
                Logger.DebugFormat("Received response is empty.");
            }
        }

        /// <summary>
        /// Virtual, like the MAC overload, so a subclass assigned through the processor's
        /// StufbgWebClient setter can replace the send.
        /// </summary>
        public virtual void SendRequest(VESLk01 vesLk01)
        {
            var bv03Bericht = this.NotificationServiceclient.vesLk01(vesLk01);
            if (bv03Bericht != null && bv03Bericht.stuurgegevens != null)
            {
                Logger.Debug($"Response received successfully. Berichtcode='{bv03Bericht.stuurgegevens.berichtcode}'");
            }
            else
            {
                Logger.Debug($"Received response is empty.");
            }
        }

        public virtual void SendRequest(MACLk01 macLk01)
        {
            var bv03Bericht = this.NotificationServiceclient.macLk01(macLk01);
            if (bv03Bericht != null && bv03Bericht.stuurgegevens != null)
            {
                Logger.Debug($"Response received successfully. Berichtcode='{bv03Bericht.stuurgegevens.berichtcode}'");
            }
            else
            {
                Logger.Debug($"Received response is empty.");
            }
        }
        /// <summary>
        /// Hands the stored URL and certificate to WebUtil.GetServiceClient with server certificate
        /// validation left on and the integration endpoint behavior attached.
        /// </summary>
        private void InitializeClient()
        {
            var serviceParameters = new ServiceParameters
            {
                ServiceURL = this.Url,
                X509Certificate2 = Certificate,
                SkipServerCertificateValidation = false,
                EndpointBehavior = new IntegrationEndPointBehavior()
            };

            this.notificationServiceclient = WebUtil.GetServiceClient<OntvangAsynchroon0310Client, IOntvangAsynchroon0310>(serviceParameters);
        }
    }
}
