/*
 * Calls the cloud configuration service over a WCF BasicHttpBinding client built for the given
 * URL. The constructor builds the client at once. Every access to the Service property rebuilds
 * the client when it is missing or no longer Opened or Created. GetSettings signs a short-lived
 * JWT carrying the instance id and sends it as an Authorization message header with the request.
 * Failures while building the client are logged and rethrown as a plain Exception.
 */
using System;
using Dorneno.Integrations.Configuration.ConfigurationService;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Net;
using System.IO;
using System.Configuration;
using System.ServiceModel.Description;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Dorneno.Integrations.Common.Web;
using System.Security.Claims;
using log4net;
using Dorneno.Integrations.Common.Security;

namespace Dorneno.Integrations.Configuration
{
    public class CloudConfigurationService
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(CloudConfigurationService));

        /// <summary>
        /// Replaced by InitService whenever Reinitialize finds it null or in a state other than
        /// Opened or Created.
        /// </summary>
        private ConfigurationServiceClient configurationServiceClient = null;

        private readonly string url;

        #region Constructor

        /// <summary>
        /// Updated on every Service access and used only in the debug log lines.
        /// </summary>
        DateTime lastRetrievalDate = DateTime.Now;

        /// <summary>
        /// Builds the client immediately, so an invalid or null URL throws from the constructor.
        /// </summary>
        public CloudConfigurationService(string url)
        {
            this.url = url;
            InitService();
        }

        #endregion

        /// <summary>
        /// Gets the cloud configuration service client,
        /// recreating it when it is no longer usable.
        /// </summary>
        private ConfigurationServiceClient Service
        {
            get
            {
                Reinitialize();
                return configurationServiceClient;
            }
        }

        /// <summary>
        /// The token is made first, so an empty authSecret sends an empty Authorization header
        /// value. A client in the Created state is opened explicitly. An Opened client is reused.
        /// </summary>
        public Stream GetSettings(Guid instanceId, string version, string authSecret)
        {
            string token = GetToken(instanceId.ToString(), authSecret);
            if (Service.State == CommunicationState.Created)
            {
                configurationServiceClient.Open();
            }

            // The scope limits the added header to calls made inside this using block on this
            // channel.
            using (new OperationContextScope(configurationServiceClient.InnerChannel))
            {
                MessageHeader messageHeader = MessageHeader.CreateHeader("Authorization", "", token);
                OperationContext.Current.OutgoingMessageHeaders.Add(messageHeader);
                return Service.GetSettings(instanceId, version);
            }
        }

        /// <summary>
        /// Tokens are HMAC-SHA256 signed with authSecret, carry one "instanceid" claim and expire
        /// after one minute. Because one is built per GetSettings call, each request carries a
        /// fresh token.
        /// </summary>
        private string GetToken(string instanceId, string authSecret)
        {
            string token = string.Empty;

            //Generate temp token for "instanceid' claim.
            if (string.IsNullOrEmpty(instanceId) || string.IsNullOrEmpty(authSecret))
            {
                return token;
            }

            JWTContainerModel container = new JWTContainerModel()
            {
                SecurityKey = authSecret,
                SecurityAlgorithm = System.IdentityModel.Tokens.SecurityAlgorithms.HmacSha256Signature,
                ExpireMinutes = 1,
                Claims = new Claim[]
                {
                    new Claim("instanceid", instanceId)
                }
            };

            IJWTService jwtService = new JWTService();
            token = jwtService.GenerateToken(container);

            return token;
        }

        private void InitService()
        {
            try
            {
                Logger.Debug("Initializing VelviVia Cloud Configuration Service....");

                bool isHttps = false;
                if (!string.IsNullOrEmpty(url))
                {
                    isHttps = url.StartsWith("https", StringComparison.OrdinalIgnoreCase);
                }

                // MaxReceivedMessageSize is int.MaxValue written out. In buffered transfer mode
                // WCF requires MaxBufferSize to equal it, which is why both use the same value.
                BasicHttpBinding binding = new BasicHttpBinding()
                {
                    SendTimeout = TimeSpan.FromMinutes(1),
                    ReceiveTimeout = TimeSpan.FromMinutes(10),
                    CloseTimeout = TimeSpan.FromMinutes(10),
                    OpenTimeout = TimeSpan.FromMinutes(10),
                    MaxReceivedMessageSize = 2147483647,
                    MaxBufferSize = int.MaxValue,
                    // Mono's binding refuses 0 (no pooling); 1 byte is the least pool it takes.
                    MaxBufferPoolSize = 1
                };

                if (isHttps)
                {
                    // Transport mode means TLS with no client credentials. The caller is
                    // identified only by the JWT header.
                    binding.Security.Mode = BasicHttpSecurityMode.Transport;
                    binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
                    binding.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;
                    binding.Security.Transport.Realm = string.Empty;
                }

                var endpointAddress = new EndpointAddress(url);

                configurationServiceClient = new ConfigurationServiceClient(binding, endpointAddress);
                Logger.Debug("Successfully initialized the service.");
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Failed to initiate  CloudConfigurationService.{0}{1}", Environment.NewLine, ex);
                // The new exception carries no inner exception, so the cause is only in the log.
                throw new Exception("Failed to Cloud Configuration Service");
            }
        }

        private void Reinitialize()
        {
            try
            {
                TimeSpan ts = DateTime.Now.Subtract(lastRetrievalDate);
                Logger.Debug("Last Service instance access time is " + lastRetrievalDate.ToString());
                Logger.Debug("Time difference between current and last access time is " + ts.ToString());

                // States such as Faulted, Closed, Closing or Opening trigger a rebuild. A client
                // that is still Created is kept, and GetSettings opens it.
                if (configurationServiceClient == null || (configurationServiceClient.State != CommunicationState.Opened && configurationServiceClient.State != CommunicationState.Created))
                {
                    if (configurationServiceClient != null)
                    {
                        Logger.DebugFormat("CloudConfigurationService  is in '{0}' state, recreating the object.",
                            configurationServiceClient.State.ToString());
                    }

                    InitService();
                }
                lastRetrievalDate = DateTime.Now;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, ex);
                throw new Exception("Failed to Reinitialize Service");
            }
        }
    }
}
