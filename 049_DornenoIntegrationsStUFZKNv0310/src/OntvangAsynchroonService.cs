/*
 * Wraps one WCF client that sends zakLk01 and edcLk01 messages to a vendor's subscriber endpoint
 * and returns each Bv03Bericht reply. The constructor builds the client from the vendor's
 * certificate, endpoint URL and MTOM flag. Dispose closes the channel.
 */
namespace Dorneno.Integrations.StUF.ZKN.v0310
{
    using System;
    using System.ServiceModel;
    using Dorneno.Integrations.Base.Dtos;
    using Dorneno.Integrations.Base.WCFExtension;
    using Dorneno.Integrations.Common.Web;
    using log4net;

    public class OntvangAsynchroonService : IDisposable
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(OntvangAsynchroonService));

        private OntvangAsynchroonClient ontvangAsynchroonClient;

        public OntvangAsynchroonService(Vendor vendor)
        {
            var serviceParams = new ServiceParameters
            {
                CertificatePath = vendor.CertificateLocation,
                CertificatePassword = vendor.CertificatePassword,
                ServiceURL = vendor.SubscriberEndPoint,
                MtomEnabled = vendor.Mtom,
                EndpointBehavior = new IntegrationEndPointBehavior()
            };
            // The client is created only here, and Client and both send methods share this one
            // instance.
            this.ontvangAsynchroonClient = WebUtil.GetServiceClient<OntvangAsynchroonClient, IOntvangAsynchroon>(serviceParams);
        }

        /// <summary>
        /// This hands out the same instance, so disposing this service also closes the channel for
        /// callers holding Client.
        /// </summary>
        public IOntvangAsynchroon Client => this.ontvangAsynchroonClient;

        public Bv03Bericht zakLk01(ZAKLk01 zakLk011) => this.ontvangAsynchroonClient.zakLk01(zakLk011);

        public Bv03Bericht edcLk01(EDCLk01 edcLk011) => this.ontvangAsynchroonClient.edcLk01(edcLk011);

        public void Dispose()
        {
            if (this.ontvangAsynchroonClient == null)
            {
                return;
            }

            // If Close throws a CommunicationException or TimeoutException, for example on a
            // faulted channel, Abort tears the channel down instead; any other exception still
            // propagates.
            try
            {
                this.ontvangAsynchroonClient.Close();
            }
            catch (CommunicationException)
            {
                this.ontvangAsynchroonClient.Abort();
            }
            catch (TimeoutException)
            {
                this.ontvangAsynchroonClient.Abort();
            }
        }
    }
}
