/*
 * Base for StUF service clients; it builds WCF clients from the configured URL and client
 * certificate and reuses them through a cache. CreateClient looks up a client under a key made
 * from the concrete subclass type and the URL. When the entry is missing or past its usable state,
 * it closes the old client, builds a new one and caches it. Url, Certificate and
 * ClientCertificatePassword must be set before a client is built, because they are read only at
 * that point.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Security.Cryptography.X509Certificates;
using log4net;
using Dorneno.Integrations.Common;
using Dorneno.Integrations.Common.Caching;
using Dorneno.Integrations.Common.Web;
using Dorneno.Integrations.Base.WCFExtension;

namespace Dorneno.Integrations.ExternalData.Provider
{
    public abstract class StUFWebClientBase
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(StUFWebClientBase));

        #region Public Proerties
        public string Url { get; set; }
        public X509Certificate2 Certificate { get; set; }
        public string ClientCertificatePassword { get; set; }

        public bool NationalSearch { get; set; }

        #endregion
        #region Internal Proerties

        internal Vender Vendor { get; set; }

        #endregion
        #region Public Methods

        public virtual T CreateClient<T, TChannel>() where T : ClientBase<TChannel> where TChannel : class 
        {
            try
            {
                var key = string.Format("{0}-{1}", GetType().FullName, Url);

                var client =  CacheManager.Get<T>(key);

                // The CommunicationState values after Opened are Closing, Closed and Faulted, so
                // only clients in those states are replaced; Created and Opening clients are
                // reused.
                if (client == null || client.State > CommunicationState.Opened)
                {
                    CloseClient<T, TChannel>(client);
                                    
                    client = CreateClientPrivate<T, TChannel>();

                    // The ten-minute sliding entry is stored only when a new client has been
                    // built.
                    CacheManager.SetWithSlidingExpiration(key, client, new TimeSpan(0, 10, 0));
                }

                return client;
            }
            catch (System.Exception ex)
            {
                Logger.Error(ex);
                // The original exception is logged, and callers receive a new one that names only
                // the channel contract.
                throw new System.Exception("Failed to create StUF service of type '" + typeof(TChannel).Name + "'.");
            }
        }

        private T CreateClientPrivate<T, TChannel>() where T : ClientBase<TChannel> where TChannel : class
        {
            // Server certificate validation stays on, and the client certificate and its password
            // come from the properties.
            return WebUtil.GetServiceClient<T, TChannel>(new ServiceParameters
                {
                    ServiceURL = Url,
                    X509Certificate2 = Certificate,
                    SkipServerCertificateValidation = false,
                    CertificatePassword = ClientCertificatePassword,
                    EndpointBehavior = new IntegrationEndPointBehavior()
                });
        }

        private void CloseClient<T, TChannel>(T client) where T : ClientBase<TChannel> where TChannel : class
        {
            // Closing a faulted channel can throw; swallowing that exception keeps a broken cached
            // client from blocking its replacement.
            try
            {
                if (client != null)
                {
                    client.Close();
                }
            }
            catch
            {
            }
        }

        #endregion

    }
}
