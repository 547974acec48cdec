/*
 * Sets up and holds the SOAP client for the Lk01 notice endpoint. The constructor stores the URL,
 * certificate and MTOM flag and builds the client at once, and zakLk01 forwards a built notice to
 * that client. An https URL requires a certificate, while other URLs get a plain endpoint address.
 * Any setup failure is logged and surfaces as one generic exception.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Dorneno.Integrations.Base.WCFExtension;
using Dorneno.Integrations.Common.Web;
using log4net;


namespace Dorneno.Integrations.StUFZKN.StUF0310._0310LZ
{
    public class OntvangLZAsynchroonService
    {
        private OntvangLZAsynchroonClient ontvangLZAsynchroonClient;
        private static readonly ILog Logger = LogManager.GetLogger(typeof(OntvangLZAsynchroonService));
        private bool mtom = false;
        private string url = string.Empty;
        private X509Certificate2 certificate;
        public OntvangLZAsynchroonService(string url, X509Certificate2 certificate, bool mtom)
        {
            this.mtom = mtom;
            this.url = url;
            this.certificate = certificate;
            InitService();
        }
        /// <summary>
        /// Exposes the same client through the service interface for direct calls.
        /// </summary>
        public IOntvangLZAsynchroon Client
        {
            get
            {
                return this.ontvangLZAsynchroonClient;
            }
        }
        public string zakLk01(zakLk01 zakLk011)
        {            
            return ontvangLZAsynchroonClient.zakLk01(zakLk011);
        }
        private void InitService()
        {
            try
            {
                Logger.Debug("Initializing OntvangLZAsynchroonClient.");
                bool isHttps = false;
                EndpointAddress endPoint = null;
                // A null or empty URL counts as non-https and goes to EndpointAddress(url) below,
                // where a failure ends in the outer catch.
                if (!string.IsNullOrEmpty(url))
                {
                    isHttps = url.StartsWith("https", StringComparison.OrdinalIgnoreCase);
                }
                if (isHttps)
                {
                    try
                    {
                        // A missing certificate or malformed https URL is logged just below and
                        // rethrown, so the outer catch reports it as an error.
                        if (certificate == null)
                        {
                            throw new Exception("Failed to load Certificate.");
                        }
                        endPoint = new EndpointAddress(new Uri(url), new AddressHeader[] { });
                        Logger.DebugFormat("Certificate loaded successfully.");
                    }
                    catch (Exception ex)
                    {
                        Logger.Debug(ex);
                        throw;
                    }
                }
                else
                {
                    endPoint = new EndpointAddress(url);
                }
                // Binding security and MTOM encoding follow the https detection and the
                // constructor flag.
                var wsBinding = WebUtil.CreateBasicBinding(isHttps, mtom);
                ontvangLZAsynchroonClient = new OntvangLZAsynchroonClient(wsBinding, endPoint);

                // The certificate is assigned on http as well, where it may be null.
                ontvangLZAsynchroonClient.ClientCredentials.ClientCertificate.Certificate = certificate;

                // Every client built here gets an IntegrationEndPointBehavior on its endpoint.
                var loggingBehavior = new IntegrationEndPointBehavior();
                ontvangLZAsynchroonClient.Endpoint.EndpointBehaviors.Add(loggingBehavior);
                Logger.Debug("Successfully initialized the service.");
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Failed to initiate  ontvangLZAsynchroonClient.{0}{1}", Environment.NewLine, ex);
                // The new exception carries no inner exception, so the cause appears only in the
                // error log above.
                throw new Exception("Failed to initiate  ontvangLZAsynchroonClient");
            }
        }
    }
}
