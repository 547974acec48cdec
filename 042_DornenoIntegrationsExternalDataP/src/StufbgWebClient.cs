/*
 * Sends StUF-BG 0204 synchronous questions through a WCF client that is created on first use from
 * Url, Certificate and ClientCertificatePassword and then cached, so these must be set before the
 * first SendRequest and later changes do not reach the client. SendRequest logs the NationalSearch
 * flag, performs the call without awaiting anything, and returns null after logging any exception.
 */
#nullable enable
using Dorneno.Integrations.Base.WCFExtension;
using Dorneno.Integrations.Common.Web;
using System;
using System.ServiceModel;
using Dorneno.Integrations.ExternalData.Provider0204;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Dorneno.Integrations.StUF.BG.v0204;
using log4net;

namespace Dorneno.Integrations.ExternalData.Provider
{
    public class StufbgWebClient
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(StufbgWebClient));

        /// <summary>
        /// Created once by InitializeClient and reused for every later request.
        /// </summary>
        private BgSynchroon0204Client bgSynchroonclient;

        public string? Url { get; set; }
        public X509Certificate2? Certificate { get; set; }
        public string? ClientCertificatePassword { get; set; }
        public bool NationalSearch { get; set; }

        private BgSynchroon0204Client BgSynchroonclient
        {
            get
            {
                if (bgSynchroonclient == null)
                {
                    InitializeClient();
                }
                return bgSynchroonclient!;
            }
        }

        public async Task<synchroonAntwoordBericht?> SendRequest(vraagBericht request)
        {
            // Stays null if the call throws, so callers see null instead of an exception.
            synchroonAntwoordBericht? result = null;
            try
            {
                Logger.InfoFormat("Sending request to get company data. NationalSearch={0}", NationalSearch);
                // Blocking call, so the returned Task is already completed when SendRequest
                // returns.
                result = BgSynchroonclient.beantwoordSynchroneVraag(request);
                Logger.Info("Response received successfully");
            }
            catch (Exception exception)
            {
                Logger.Error("Exception occurred while sending request");
                Logger.ErrorFormat("Exception details={0}", exception);
            }
            return result;
        }

        private void InitializeClient()
        {
            // Built from the current property values, which is why they must be assigned before
            // the first request.
            ServiceParameters serviceParameters = new ServiceParameters()
            {
                ServiceURL = Url,
                X509Certificate2 = Certificate,
                SkipServerCertificateValidation = false,
                CertificatePassword = ClientCertificatePassword,
                EndpointBehavior = new IntegrationEndPointBehavior()
            };
            bgSynchroonclient = WebUtil.GetServiceClient<BgSynchroon0204Client, IBgSynchroon0204>(serviceParameters);
        }
    }
}
