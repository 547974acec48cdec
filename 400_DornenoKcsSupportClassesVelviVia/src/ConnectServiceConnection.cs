/*
 * Manages a WCF channel to the VelviVia entity service for one KCS user and wraps entity lookups,
 * inserts, updates, links and related-item queries over it. Before using the channel, the data
 * methods call CheckAndConnect (LinkItems does so through GetEntity), which builds a new channel
 * through GetEntityServiceClientInstance when the current one is missing, stale or not open. It
 * then closes or aborts the channel it replaced and records the new one with a timestamp in a
 * process-wide dictionary keyed by user and source name. ConnectCollections keeps a second static
 * cache that maps entity type names to the collection identifiers the service reports, and
 * GetEntity uses it when an identifier names no collection. VelviViaProxyDetails is the value type
 * stored in the channel cache.
 */
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Text;

namespace Dorneno.Kcs.SupportClasses.VelviVia
{
    #region ConnectServiceConnection
    /// <summary>
    /// This class is used to provide connection to VelviVia.
    /// </summary>
    public class ConnectServiceConnection
    {
        #region Fields
        /// <summary>
        /// VelviVia client instance.
        /// </summary>
        private VelviViaService.IEntityServiceChannel velviViaClient;

        /// <summary>
        /// Static, so one dictionary is shared by every instance in the process. Keys are the KCS
        /// user name, or user name plus "_" plus sourceName, and compare case-insensitively, so
        /// "User1_Mail" and "user1_mail" hit the same entry. CacheConnectClients writes it and
        /// LoadConnectClientsFromCache reads it.
        /// </summary>
        private static Dictionary<string, VelviViaProxyDetails> ConnectClients = new Dictionary<string, VelviViaProxyDetails>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// To indicate https,http config.
        /// </summary>
        private bool enableHttpsOffloading;
        /// <summary>
        /// Logger instance
        /// </summary>
        private readonly ILog logger = LogManager.GetLogger(typeof(ConnectServiceConnection));
        /// <summary>
        /// DateTime when the session last retrieved from store or cache.
        /// </summary>
        private DateTime lastRetrievalDateTime = DateTime.MinValue;
        /// <summary>
        /// Url of VelviVia
        /// </summary>
        private readonly string connectUrl = string.Empty;
        /// <summary>
        /// Database name of KCS system to be used for Connecting with 
        /// </summary>
        private readonly string systemCode = string.Empty;
        /// <summary>
        /// KCS User whose entity is being retrieved by the proxy
        /// </summary>
        private readonly string kcsUser = string.Empty;
        /// <summary>
        /// Password of user for VelviVia service
        /// </summary>
        private readonly string password = string.Empty;
        /// <summary>
        /// Name of module 
        /// </summary>
        private readonly string sourceName = string.Empty;

        /// <summary>
        /// When non-empty, GetEntityServiceClientInstance adds proxy and encoding settings to the
        /// binding and creates the channel with this URI as its via address, so messages are sent
        /// there while still being addressed to connectUrl.
        /// </summary>
        private readonly string connectViaUrl = string.Empty;
        #endregion

        #region Constructor
        /// <summary>
        /// Parameterized Constructor
        /// </summary>
        /// <param name="kcsUser">kcsUser</param>
        /// <param name="password">password</param>
        /// <param name="systemCode">systemCode</param>
        /// <param name="connectUrl">connectUrl</param>
        /// <param name="enableHttpsOffloading">enable=true</param>
        public ConnectServiceConnection(string kcsUser, string password, string systemCode, string connectUrl, bool enableHttpsOffloading, string connectViaUrl)
        {
            // This constructor leaves sourceName empty, so the cache key is kcsUser alone, and it
            // caches nothing. The channel is created lazily by the VelviViaClient property or by
            // the first data method that calls CheckAndConnect.
            this.kcsUser = kcsUser;
            this.password = password;
            this.systemCode = systemCode;
            this.connectUrl = connectUrl;
            this.enableHttpsOffloading = enableHttpsOffloading;
            this.connectViaUrl = connectViaUrl;
            velviViaClient = null;
        }


        /// <summary>
        /// Accepts a channel that already exists. It is stored in the shared cache only when both
        /// the channel and kcsUser are present. The cached timestamp is set to now, but the
        /// instance field lastRetrievalDateTime keeps its initial value.
        /// </summary>
        public ConnectServiceConnection(string kcsUser, string password, string systemCode, string connectUrl, VelviViaService.IEntityServiceChannel entityService, string sourceName, bool enableHttpsOffloading, string connectViaUrl)
        {
            this.kcsUser = kcsUser;
            this.password = password;
            this.systemCode = systemCode;
            this.connectUrl = connectUrl;
            this.sourceName = sourceName;
            this.velviViaClient = entityService;
            this.enableHttpsOffloading = enableHttpsOffloading;
            this.connectViaUrl = connectViaUrl;
            // A null channel or an empty user name skips caching, so the first CheckAndConnect
            // call builds a channel from scratch.
            if (velviViaClient != null && !string.IsNullOrEmpty(kcsUser))
            {
                VelviViaProxyDetails velviViaProxyDetails = new VelviViaProxyDetails();
                velviViaProxyDetails.VelviViaClient = this.velviViaClient;
                velviViaProxyDetails.LastRetrievalDateTime = DateTime.Now;
                CacheConnectClients(kcsUser, velviViaProxyDetails);
            }
        }
        #endregion

        /// <summary>
        /// Lazily connects only when the field is null. It does not re-check staleness or state.
        /// Because InitConnection swallows exceptions, the property can still return null after a
        /// failed attempt.
        /// </summary>
        public VelviViaService.IEntityServiceChannel VelviViaClient
        {
            get
            {
                if (velviViaClient == null)
                {
                    InitConnection();
                }
                return velviViaClient;
            }
        }

        /// <summary>
        /// Initializes the Connection.
        /// </summary>
        /// <returns></returns>
        public bool InitConnection()
        {
            // Returns true only when a channel exists after CheckAndConnect. Any exception from
            // building or opening the channel is logged and turned into false rather than thrown.
            bool isSuccessfullyInitialized = false;
            try
            {
                // Added TLS 1.2 and TLS 1.3 support because of deprecated TLS1.0 from UBO services
                // https://learn.microsoft.com/en-us/dotnet/framework/network-programming/tls
                System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls12 | System.Net.SecurityProtocolType.Tls13;
                
                // The security protocol line above ORs flags into the process-wide
                // ServicePointManager setting, so protocols that were already enabled stay enabled
                // and every other connection in the process is affected too.
                CheckAndConnect();
                if (velviViaClient != null)
                {
                    isSuccessfullyInitialized = true;
                }
                
            }
            catch (Exception ex)
            {
                logger.Error("Could not connect to VelviVia Service.");
                logger.Error(ex);
            }
            return isSuccessfullyInitialized;
        }

        /// <summary>
        /// It makes sure that velviViaClient is intiliazed for the whole program.
        /// If velviViaClient is null, inactive or not opened, initializes a new client and caches it.
        /// </summary>
        private void CheckAndConnect()
        {
            // The staleness check only applies to EntityServiceClient instances. Other channel
            // implementations are replaced only when their state check fails.
            if (velviViaClient == null || (velviViaClient != null && SessionIsInactive()) || (velviViaClient != null && !ConnectionIsOpened()))
            {
                // Reached when there is no channel, when an EntityServiceClient has been idle
                // longer than its binding's inactivity timeout, or when ConnectionIsOpened reports
                // false. A faulted or closed channel is therefore replaced on the next data call.
                logger.Debug("Trying to connect to velviViaClient.");

                // The replaced channel is closed once the new one exists, and the cache entry is
                // overwritten below.
                VelviViaService.IEntityServiceChannel replacedClient = velviViaClient;
                // Any exception from building or opening the new channel propagates to the caller.
                // In that case the old channel is neither closed nor replaced in the cache,
                // because the later steps never run.
                velviViaClient = GetEntityServiceClientInstance();
                // The reference check keeps the code from closing the channel it has just created.
                // The channel is always a new one here, but the check protects the invariant if
                // the factory method changes.
                if (replacedClient != null && !ReferenceEquals(replacedClient, velviViaClient))
                {
                    CloseReplacedChannel(replacedClient);
                }

                // The timestamp restarts the inactivity window that SessionIsInactive measures.
                // The same value goes into the cache entry, so the field and the cache agree after
                // a reconnect.
                lastRetrievalDateTime = DateTime.Now;
                VelviViaProxyDetails velviViaProxyDetails = new VelviViaProxyDetails();
                velviViaProxyDetails.VelviViaClient = this.velviViaClient;
                velviViaProxyDetails.LastRetrievalDateTime = lastRetrievalDateTime;
                CacheConnectClients(kcsUser, velviViaProxyDetails);
                logger.Debug("Successfully connected to velviViaClient.");
            }
        }

        /// <summary>
        /// Closes a channel that is no longer used, aborting it when it cannot close cleanly.
        /// </summary>
        private void CloseReplacedChannel(VelviViaService.IEntityServiceChannel channel)
        {
            // Close is attempted only in the Opened state, because WCF Close on a Created, Faulted
            // or Closing channel either throws or cannot complete gracefully. Abort tears the
            // channel down without a handshake.
            try
            {
                if (channel.State == CommunicationState.Opened)
                {
                    channel.Close();
                }
                else
                {
                    channel.Abort();
                }
            }
            catch (Exception ex)
            {
                // Close can throw, for example on a timeout or a communication failure while the
                // session ends. Aborting afterwards still frees the channel, so the replaced
                // channel is never left half-open.
                logger.Error(ex);
                channel.Abort();
            }
        }

        /// <summary>
        /// Checks whether session is inactive or not.
        /// </summary>
        /// <returns></returns>
        private bool SessionIsInactive()
        {
            // With lastRetrievalDateTime still at DateTime.MinValue, the difference is huge, so a
            // typed client is always treated as inactive. Example: the binding built below has a
            // 10-minute inactivity timeout, so a client last retrieved 11 minutes ago counts as
            // inactive, and one retrieved 9 minutes ago does not.
            TimeSpan tsDifference = DateTime.Now.Subtract(lastRetrievalDateTime);
            bool isInactive = false;
            // Only the generated EntityServiceClient exposes the binding, so other channel
            // implementations always return false here and never expire by time.
            if (velviViaClient is VelviViaService.EntityServiceClient clientProxy)
            {
                isInactive = tsDifference > clientProxy.GetBinding().ReliableSession.InactivityTimeout;
            }
            return isInactive;
        }

        /// <summary>
        /// Checks whether velviViaClient connection is opened or not
        /// </summary>
        /// <returns></returns>
        private bool ConnectionIsOpened()
        {
            // The typed client is judged by its own GetState result. A plain factory channel in
            // the Created state also counts, because WCF opens such a channel implicitly on its
            // first call.
            VelviViaService.EntityServiceClient clientProxy = velviViaClient as VelviViaService.EntityServiceClient;
            // Other channels count as open while Opened, or Created and not yet used.
            bool isConnectionOpened = true;
            if (clientProxy != null)
            {
                isConnectionOpened = clientProxy.GetState() == CommunicationState.Opened;
            }
            else if (velviViaClient != null)
            {
                isConnectionOpened = velviViaClient.State == CommunicationState.Opened || velviViaClient.State == CommunicationState.Created;
            }
            return isConnectionOpened;
        }

        /// <summary>
        /// Gets Entity service object initilized with certificate.
        /// </summary>
        /// <returns>VelviVia Entity Client</returns>
        private VelviViaService.IEntityServiceChannel GetEntityServiceClientInstance()
        {
            // The scheme alone picks the security mode. A null or empty connectUrl counts as
            // non-https, and building the Uri below then throws, which reaches the caller of
            // CheckAndConnect.
            bool isHttps = false;
            if (!string.IsNullOrEmpty(connectUrl))
            {
                isHttps = connectUrl.StartsWith("https", StringComparison.OrdinalIgnoreCase);
            }

            // Every timeout is 10 minutes. The message size and string quotas are raised to their
            // maximum so that large entity payloads are not rejected by the default WCF limits.
            WSHttpBinding reqBinding = new WSHttpBinding();
            reqBinding.Name = "WSHttpBinding_IEntityService";
            reqBinding.CloseTimeout = new TimeSpan(0, 10, 0);
            reqBinding.OpenTimeout = new TimeSpan(0, 10, 0);
            reqBinding.ReceiveTimeout = new TimeSpan(0, 10, 0);
            reqBinding.SendTimeout = new TimeSpan(0, 10, 0);
            reqBinding.HostNameComparisonMode = HostNameComparisonMode.WeakWildcard;
            // Reliable sessions are disabled, but their InactivityTimeout is still set, because
            // SessionIsInactive reads that value to decide when a cached typed client is too old.
            reqBinding.ReliableSession.Enabled = false;
            reqBinding.ReliableSession.InactivityTimeout = new TimeSpan(0, 10, 0);
            reqBinding.ReliableSession.Ordered = true;
            reqBinding.MaxBufferPoolSize = 2147483647;
            reqBinding.MaxReceivedMessageSize = 2147483647;
            reqBinding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            // The service authenticates with a user name and password carried in the message.
            // Service-credential negotiation is off, so for plain http the service certificate
            // must be supplied in the endpoint identity below.
            reqBinding.Security.Message.ClientCredentialType = MessageCredentialType.UserName;
            reqBinding.Security.Message.NegotiateServiceCredential = false;
            // A secure conversation session is established only when https offloading is off. With
            // offloading on, each message carries its own credentials, so no session has to
            // survive an intermediary that ends TLS.
            reqBinding.Security.Message.EstablishSecurityContext = !enableHttpsOffloading;
            if (isHttps)
            {
                // Configuration options for https (example:: "https://hostname/VelviVia/EntityService.svc")
                // While configuring we must change the "TransportWithMessageCredential" as shown below
                reqBinding.Security.Mode = SecurityMode.TransportWithMessageCredential;
                reqBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
                // For https scheme, we will trust https certificate based on RootCA
            }
            else {
                // Configuration options for http (example:: "http://hostname/VelviVia/EntityService.svc")
                // While configuring we must change the "Message" as shown below
                reqBinding.Security.Mode = SecurityMode.Message;
            }

            // VelviVia v1.1 support
            if (!string.IsNullOrEmpty(connectViaUrl))
            {
                // Use the default Web proxy.
                // Configure proxy settings.
                reqBinding.BypassProxyOnLocal = false;
                // These settings apply only on the via-URL path: they route traffic through the
                // system default web proxy, including for local addresses, send UTF-8 text
                // messages without cookies or transaction flow, and lift the array-length quota.
                reqBinding.TransactionFlow = false;
                reqBinding.MessageEncoding = WSMessageEncoding.Text;
                reqBinding.TextEncoding = Encoding.UTF8;
                reqBinding.UseDefaultWebProxy = true;
                reqBinding.AllowCookies = false;
                reqBinding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            }

            // Read the Certificate and create a stream
            X509Certificate2 public_cert = null;
            EndpointAddress endpointAddress = null;
            if (!isHttps)
            {
                // Use the embedded certificate for Non Https
                public_cert = GetConnectCertificate();
                // For plain http the endpoint identity is the certificate embedded in the
                // assembly, which lets message security trust the service without negotiation. The
                // certificate is read again on every reconnect.
                endpointAddress = new EndpointAddress(new Uri(connectUrl),
                                                      EndpointIdentity.CreateX509CertificateIdentity(public_cert),
                                                      Array.Empty<AddressHeader>());

            }
            else
            {
                // For Https offloading Security, do not use certificate.
                endpointAddress = new EndpointAddress(connectUrl);
            }

            // A new ChannelFactory is built on every reconnect and is released when its channel
            // closes. Only the channel is kept.
            var chanFactory = new ChannelFactory<VelviViaService.IEntityServiceChannel>(reqBinding, endpointAddress);

            ClientCredentials userCreds = new ClientCredentials();
            userCreds.UserName.UserName = systemCode + "\\" + kcsUser;
            userCreds.UserName.Password = password;
            // ChannelFactory creates its own ClientCredentials behaviour. The endpoint behaviours
            // collection is keyed by type and rejects a second instance of the same type, so the
            // default must be removed before the configured one is added.
            var clientBehavior = chanFactory.Endpoint.EndpointBehaviors.FirstOrDefault(x => x.GetType() == typeof(ClientCredentials));
            if (clientBehavior != null)
            {
                chanFactory.Endpoint.EndpointBehaviors.Remove(clientBehavior);
            }
            chanFactory.Endpoint.EndpointBehaviors.Add(userCreds);
            // Mono's WS binding always carries a transaction flow element, whose factory leaves an ambient
            // transaction on the thread that opens it (never completed: every later query of the thread joined it).
            var ambientTransaction = System.Transactions.Transaction.Current;
            chanFactory.Open();
            // Restoring the ambient transaction captured before Open returns the thread to its
            // earlier transaction state, so later database work on this thread does not enlist in
            // the transaction left by the factory.
            System.Transactions.Transaction.Current = ambientTransaction;

            // VelviVia v1.1 support
            VelviViaService.IEntityServiceChannel channel;
            if (!string.IsNullOrEmpty(connectViaUrl))
            {
                // The two-argument CreateChannel keeps endpointAddress as the logical destination
                // and sends the bytes to connectViaUrl.
                channel = chanFactory.CreateChannel(endpointAddress, new Uri(connectViaUrl));
            }
            else
            {
                channel = chanFactory.CreateChannel(endpointAddress);
            }
            // The factory is captured only by this handler. Aborting it once the channel closes
            // releases the factory's resources without a separate reference being kept.
            channel.Closed += (sender, e) => chanFactory.Abort();
            return channel;

        }

        /// <summary>
        /// Velvivia will use the close method to properly close the connection 
        /// </summary>
        public void CloseConnection()
        {
            try
            {
                // Exceptions from Close are logged and swallowed, so callers cannot tell whether
                // the close succeeded.
                if (velviViaClient != null)
                {
                    // Only channels in the Opened state, or factory channels not yet used, are
                    // closed. Faulted channels are left as they are. The shared cache still holds the reference after
                    // closing, and the field is not cleared.
                    if (this.ConnectionIsOpened())
                    {
                        logger.Debug("Closing VelviVia connection");
                        // Closing a factory channel fires its Closed handler, which also aborts
                        // the channel factory built for it.
                        velviViaClient.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        #region Certificate Helper Methods

        /// <summary>
        /// Returns the X509Certificate2 value.
        /// </summary>
        /// <returns></returns>
        private static X509Certificate2 GetConnectCertificate()
        {
            // The resource name is the executing assembly's name plus ".velvivia_cert.p12". If
            // that resource is missing, the method returns null without an error.
            X509Certificate2 public_cert = null;
            Assembly local_assembly = Assembly.GetExecutingAssembly();
            if (local_assembly != null)
            {
                // The password literal is passed to the X509Certificate2 constructor together with
                // the resource bytes. A wrong password makes the constructor throw, which reaches
                // InitConnection or the data method that triggered the reconnect.
                using (Stream cert_stream = local_assembly.GetManifestResourceStream(local_assembly.GetName().Name + ".velvivia_cert.p12"))
                {
                    if (cert_stream != null)
                    {
                        public_cert = new X509Certificate2(ReadToEnd(cert_stream), "<certificate-password>");
                    }
                }
            }
            return public_cert;
        }

        /// <summary>
        /// Reads the stream to the end and then convert into byte array
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        private static byte[] ReadToEnd(System.IO.Stream stream)
        {
            // The stream must be seekable, because its position is reset to 0 before reading and
            // restored in the finally block. A resource stream that is already part-read is
            // therefore still read from its start.
            long originalPosition = stream.Position;
            stream.Position = 0;

            try
            {
                byte[] readBuffer = new byte[4096];

                int totalBytesRead = 0;
                int bytesRead;

                // Each Read fills the space left in the current buffer. Example with 5000 bytes:
                // the first reads fill 4096, the probe byte doubles the buffer to 8192 with 4097
                // bytes held, the next Read returns 903, the total becomes 5000, and the final
                // Read returns 0.
                while ((bytesRead = stream.Read(readBuffer, totalBytesRead, readBuffer.Length - totalBytesRead)) > 0)
                {
                    totalBytesRead += bytesRead;

                    if (totalBytesRead == readBuffer.Length)
                    {
                        // This one-byte probe distinguishes "buffer full and stream ended" from
                        // "buffer full and more data". For exactly 4096 bytes it returns -1, the
                        // next Read asks for 0 bytes and returns 0, and the loop ends without
                        // growing the buffer.
                        int nextByte = stream.ReadByte();
                        if (nextByte != -1)
                        {
                            byte[] temp = new byte[readBuffer.Length * 2];
                            Buffer.BlockCopy(readBuffer, 0, temp, 0, readBuffer.Length);
                            Buffer.SetByte(temp, totalBytesRead, (byte)nextByte);
                            readBuffer = temp;
                            totalBytesRead++;
                        }
                    }
                }

                byte[] buffer = readBuffer;
                // The buffer is trimmed only when it is larger than the data. An empty stream
                // gives a zero-length array, and data that exactly fills the buffer returns the
                // buffer itself without a copy.
                if (readBuffer.Length != totalBytesRead)
                {
                    buffer = new byte[totalBytesRead];
                    Buffer.BlockCopy(readBuffer, 0, buffer, 0, totalBytesRead);
                }
                return buffer;
            }
            finally
            {
                stream.Position = originalPosition;
            }
        }

        #endregion

        #region Connect client cache

        /// <summary>
        /// The key is built the same way as in CacheConnectClients. A miss resets the field to null
        /// and the timestamp to DateTime.MinValue, so the next CheckAndConnect connects anew.
        /// </summary>
        private void LoadConnectClientsFromCache(string kcsUser)
        {
            if (!string.IsNullOrEmpty(sourceName))
            {
                kcsUser += "_" + sourceName;
            }

            if (ConnectClients.ContainsKey(kcsUser))
            {
                velviViaClient = ConnectClients[kcsUser].VelviViaClient;
                lastRetrievalDateTime = ConnectClients[kcsUser].LastRetrievalDateTime;
            }
            else
            {
                velviViaClient = null;
                lastRetrievalDateTime = DateTime.MinValue;
            }
        }

        /// <summary>
        /// Overwrites any existing entry for the key, so the most recent channel for a user and
        /// source replaces the earlier one. The earlier channel object is not closed here.
        /// </summary>
        private void CacheConnectClients(string kcsUser, VelviViaProxyDetails velviViaProxyDetails)
        {
            if (string.IsNullOrEmpty(sourceName))
            {
                ConnectClients[kcsUser] = velviViaProxyDetails;
            }
            else
            {
                ConnectClients[kcsUser + "_" + sourceName] = velviViaProxyDetails;
            }
        }

        #endregion

        #region Collections

        public void InitilizeCollections()
        {
        }

        #endregion

        /// <summary>
        /// Insert new entity in Connect Service
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public VelviViaService.Entity InsertEntity(VelviViaService.Entity entity)
        {
            // A null entity returns null without connecting. Connection and service exceptions are
            // not caught and reach the caller.
            VelviViaService.Entity result = null;
            if (entity != null)
            {
                CheckAndConnect();
                result = velviViaClient.Insert(entity);
            }
            return result;
        }

        /// <summary>
        /// Update the entity in the Connect Service
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public VelviViaService.Entity UpdateEntity(VelviViaService.Entity entity)
        {
            // Same contract as InsertEntity: a null entity returns null without a service call,
            // and exceptions propagate.
            VelviViaService.Entity result = null;
            if (entity != null)
            {
                CheckAndConnect();
                result = velviViaClient.Update(entity);
            }
            return result;
        }

        /// <summary>
        /// Link the source entity and the target entity
        /// </summary>
        /// <param name="sourceEntityId"></param>
        /// <param name="targetEntityId"></param>
        /// <returns></returns>
        public bool LinkItems(string sourceEntityId, string targetEntityId, EntityFqdn sourceEntityFqdn, EntityFqdn targetEntityFqdn, bool isContactPerson = false, string targetCollection = null, bool isCaseBaseDocument = false, bool isRelatedDocumentCaseBase = false)
        {
            logger.Debug(">> LinkItems method.");
            bool isSuccessful = false;
            // An empty id on either side skips all lookups and returns false.
            if (!string.IsNullOrEmpty(sourceEntityId) && !string.IsNullOrEmpty(targetEntityId))
            {
                logger.DebugFormat("[LinkItems] sourceEntityId:{0} , targetEntityId:{1} , sourceEntityFqdn:{2} , targetEntityFqdn:{3}", sourceEntityId, targetEntityId, sourceEntityFqdn.ToString(), targetEntityFqdn.ToString());
                // The source is looked up with isCaseBaseDocument as its case-document switch and
                // with no collection override. The target uses isRelatedDocumentCaseBase and
                // targetCollection. Both lookups go through GetEntity, which also refreshes the
                // channel used by LinkEntity below.
                VelviViaService.Entity sourceEntity = GetEntity(sourceEntityFqdn, sourceEntityId, isContactPerson, isCaseBaseDocument);
                VelviViaService.Entity targetEntity = GetEntity(targetEntityFqdn, targetEntityId, isContactPerson, isRelatedDocumentCaseBase, targetCollection);
                // GetEntity returns null both when nothing matches and when a lookup failed with a
                // logged exception, so both cases end here as an unlinked false.
                if (sourceEntity != null && targetEntity != null)
                {
                    // Exceptions from LinkEntity itself are not caught and reach the caller.
                    isSuccessful = velviViaClient.LinkEntity(sourceEntity, targetEntity);
                }
                else
                {
                    logger.Error("One of the entity is null so not linked");
                }
            }
            logger.Debug("<< LinkItems method.");
            return isSuccessful;
        }

        /// <summary>
        /// Get the related items of the provided entity
        /// </summary>
        /// <param name="relatedToIdentifier"></param>
        /// <returns></returns>
        public List<VelviViaService.Entity> GetRelatedItems(string relatedToIdentifier, EntityFqdn relatedEntity, EntityFqdn relatedToEntity, List<string> collections, bool isContactPerson = false, bool isSourceEqualToTarget = false, VelviViaService.Filter filter = null)
        {
            logger.Debug(">> GetRelatedItems method.");
            List<VelviViaService.Entity> items = new List<VelviViaService.Entity>();
            // An empty identifier or an empty collection list returns an empty list without any
            // service call.
            if (!string.IsNullOrEmpty(relatedToIdentifier) && collections != null && collections.Count > 0)
            {
                try
                {
                    logger.DebugFormat("[GetRelatedItems]: relatedToIdentifier: {0}, relatedToEntity: {1}", relatedToIdentifier, relatedToEntity.ToString());
                    CheckAndConnect();
                    // GetEntity runs without the collections argument, so the anchor entity is
                    // found through the identifier's own collections or the cached collections for
                    // relatedToEntity.
                    VelviViaService.Entity entity = GetEntity(relatedToEntity, relatedToIdentifier, isContactPerson);
                    if (entity != null)
                    {
                        // When the requested type equals the anchor's type and
                        // isSourceEqualToTarget is false, the anchor itself is the only result.
                        // Otherwise ServiceHelper searches the given collections. Only case
                        // searches receive the filter, and entity types without a case here leave
                        // the list empty.
                        switch (relatedEntity)
                        {
                            case EntityFqdn.Case:
                                if (relatedToEntity == EntityFqdn.Case && !isSourceEqualToTarget)
                                {
                                    items.Add(entity);
                                }
                                else
                                {
                                    List<VelviViaService.Entity> connectItems = ServiceHelper.GetRelatedCases(velviViaClient, entity, collections, filter);
                                    items.AddRange(connectItems);
                                }
                                break;
                            case EntityFqdn.CaseType:
                                if (relatedToEntity == EntityFqdn.CaseType && !isSourceEqualToTarget)
                                {
                                    items.Add(entity);
                                }
                                else
                                {
                                    List<VelviViaService.Entity> connectItems = ServiceHelper.GetRelatedCaseTypes(velviViaClient, entity, collections);
                                    items.AddRange(connectItems);
                                }
                                break;
                            case EntityFqdn.Person:
                                if (relatedToEntity == EntityFqdn.Person && !isSourceEqualToTarget)
                                {
                                    items.Add(entity);
                                }
                                else
                                {
                                    // Persons come back as a Person list and are added as
                                    // entities. Person is assumed to derive from Entity for
                                    // AddRange to compile.
                                    List<VelviViaService.Person> connectPersons = ServiceHelper.GetRelatedPersons(velviViaClient, entity, collections);
                                    items.AddRange(connectPersons.ToList());
                                }
                                break;
                            case EntityFqdn.Organization:
                                if (relatedToEntity == EntityFqdn.Organization && !isSourceEqualToTarget)
                                {
                                    items.Add(entity);
                                }
                                else
                                {
                                    List<VelviViaService.Entity> connectItems = ServiceHelper.GetRelatedOrganizations(velviViaClient, entity, collections);
                                    items.AddRange(connectItems);
                                }
                                break;
                            case EntityFqdn.Document:
                                if (relatedToEntity == EntityFqdn.Document && !isSourceEqualToTarget)
                                {
                                    items.Add(entity);
                                }
                                else
                                {
                                    List<VelviViaService.Entity> connectItems = ServiceHelper.GetRelatedDocuments(velviViaClient, entity, collections);
                                    items.AddRange(connectItems);
                                }
                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure is logged and swallowed. Since items are added only after a
                    // helper returns, the caller usually receives an empty list on error.
                    logger.Error(ex);
                }
            }
            return items;
        }

        /// <summary>
        /// Gets the entity for the provided type and identifier.
        /// </summary>
        /// <param name="entityFqdn"></param>
        /// <param name="identifier"></param>
        /// <returns></returns>
        public VelviViaService.Entity GetEntity(EntityFqdn entityFqdn, string identifier, bool isContactPerson = false, bool isCaseBasedSearchEnabled = false, string collection = null)
        {
            logger.Debug(">> GetEntity method.");
            VelviViaService.Entity entity = null;
            // Nothing is looked up and null is returned when ParseIdentifier returns false.
            // Otherwise its outputs ids and collections drive the query.
            if (ServiceHelper.ParseIdentifier(identifier, out List<string> ids, out List<string> collections))
            {
                CheckAndConnect();
                // An empty collection list from the identifier is filled from the explicit
                // collection argument, or else from the cached collection list for the entity
                // type. A null list skips the lookup and returns null.
                if (collections != null && collections.Count == 0)
                {
                    if (string.IsNullOrEmpty(collection))
                    {
                        collections = ConnectCollections.GetCollection(velviViaClient, entityFqdn, isContactPerson);
                    }
                    else
                    {
                        collections = new List<string> { collection };
                    }
                }
                if (collections != null)
                {
                    logger.DebugFormat("Finding [{0}] on '{1}' in '{2}' collections", entityFqdn.ToString(), identifier, collections.Count);
                    try
                    {
                        logger.DebugFormat("Finding [{0}] in multiple '{1}' collection ", entityFqdn.ToString(), string.Join("|", collections.ToArray()));
                        switch (entityFqdn)
                        {
                            case EntityFqdn.Person:
                                // A non-contact person lookup in exactly one collection is
                                // switched to the contact-person query when that collection is one
                                // of the PERSON collections. Example: a single collection that
                                // appears in the PERSON list makes the code call GetPersons
                                // instead of GetCitizens.
                                if (!isContactPerson && collections.Count == 1)
                                {
                                    List<string> personCollections = ConnectCollections.GetCollection(velviViaClient, "PERSON", true);
                                    if (personCollections != null && personCollections.Contains(collections[0]))
                                    {
                                        isContactPerson = true;
                                    }
                                }
                                if (isContactPerson)
                                {
                                    var persons = velviViaClient.GetPersons(ids, collections);
                                    if (persons != null && persons.Count > 0)
                                    {
                                        // Only the first match is returned, even when several ids
                                        // or collections produce several results.
                                        entity = persons[0];
                                    }
                                }
                                else
                                {
                                    var citizens = velviViaClient.GetCitizens(ids, collections);
                                    if (citizens != null && citizens.Count > 0)
                                    {
                                        entity = citizens[0];
                                    }
                                }
                                break;
                            case EntityFqdn.Case:
                                var cases = velviViaClient.GetCases(ids, collections);
                                if (cases != null && cases.Count > 0)
                                {
                                    entity = cases[0];
                                }
                                break;
                            case EntityFqdn.Organization:
                                var companyNHRs = velviViaClient.GetCompanyNHRs(ids, collections);
                                if (companyNHRs != null && companyNHRs.Count > 0)
                                {
                                    entity = companyNHRs[0];
                                }
                                break;
                            case EntityFqdn.Document:                                
                                // When the flag is set, documents are queried through the
                                // case-document operation instead of the plain document query.
                                if (isCaseBasedSearchEnabled)
                                {
                                    var caseDocuments = velviViaClient.GetCaseDocuments(ids, collections);
                                    if (caseDocuments != null && caseDocuments.Count > 0)
                                    {
                                        entity = caseDocuments[0];
                                    }
                                }
                                else
                                {
                                    var documents = velviViaClient.GetDocuments(ids, collections);
                                    if (documents != null && documents.Count > 0)
                                    {
                                        entity = documents[0];
                                    }
                                }
                                break;
                            case EntityFqdn.CaseType:
                                var caseTypes = velviViaClient.GetCaseTypes(ids, collections);
                                if (caseTypes != null && caseTypes.Count > 0)
                                {
                                    entity = caseTypes[0];
                                }
                                break;
                        }
                    }
                    catch (FaultException fe)
                    {
                        // Faults with code name "00004" are logged as a warning and other codes as
                        // errors. A fault with an empty code name is not logged. In every case the
                        // method continues and returns null.
                        if (fe != null && !string.IsNullOrEmpty(fe.Code.Name))
                        {
                            logger.ErrorFormat("ERROR CODE = {0}", fe.Code.Name);
                            if (string.Compare(fe.Code.Name, "00004", StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                logger.Warn("Insufficient rights issue from connect");
                            }
                            else
                            {
                                logger.Error(fe);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex);
                    }
                }
            }
            logger.Debug("<< GetEntity method.");
            return entity;
        }

        /// <summary>
        /// Gets the specific item type List based on filter
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="filter"></param>
        /// <returns></returns>
        public List<T> GetItems<T>(string logonUserName, VelviViaService.Filter filter)
        {
            logger.Debug(">> GetItems method.");
            List<T> items = new List<T>();
            // The type name, compared without regard to case, is the only switch. Only a type
            // named Task gets results. Any other T returns an empty list without an error,
            // although CheckAndConnect still runs.
            string typeName = typeof(T).Name;
            if (!string.IsNullOrEmpty(typeName))
            {
                logger.DebugFormat("GetItems: for {0}", typeName);
                CheckAndConnect();
                if (typeName.ToUpperInvariant() == "TASK")
                {
                    var tasks = ServiceHelper.GetTasksFromConnect(velviViaClient, logonUserName, filter);
                    // Cast<T> throws InvalidCastException if the returned tasks are not of type T.
                    items.AddRange(tasks.Cast<T>());
                }
            }
            // items is always a new list at this point, so the count is always logged.
            if (items != null)
            {
                logger.DebugFormat("GetItems result: {0}", items.Count);
            }
            logger.Debug("<< GetItems method.");
            return items;
        }

        /// <summary>
        /// Gets the specific item type List based on filter
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="filter"></param>
        /// <returns></returns>
        public List<T> GetItems<T>(VelviViaService.Filter filter, List<string> collections)
        {
            logger.Debug(">> GetItems method.");
            List<T> items = new List<T>();
            string typeName = typeof(T).Name;
            if (!string.IsNullOrEmpty(typeName))
            {
                logger.DebugFormat("GetItems: for {0}", typeName);
                CheckAndConnect();
                // Only a type named Case, compared without regard to case, is fetched, from the
                // given collections with the filter. Any other T gives an empty list, and the
                // result count is not logged.
                if (typeName.ToUpperInvariant() == "CASE")
                {
                    var cases = ServiceHelper.GetCases(velviViaClient, collections, filter);
                    items.AddRange(cases.Cast<T>());
                }
            }
            return items;
        }
    }
    #endregion ConnectServiceConnection

    #region ConnectCollections
    /// <summary>
    /// Static cache of collection identifiers per entity type name, shared by all connections in
    /// the process. Keys ignore case, so "Person" and "PERSON" share an entry. The lists themselves
    /// are compared with the default case-sensitive equality.
    /// </summary>
    public static class ConnectCollections
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(ConnectCollections));
        private static Dictionary<string, List<string>> Collections = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// With isGetCachedCopy true, a cached list is returned when one exists. Otherwise the
        /// service is asked, the first column of each row is read, and a non-empty result replaces
        /// the cache entry. An empty or null table returns null and is not cached, so the next call
        /// asks the service again.
        /// </summary>
        public static List<string> GetCollection(VelviViaService.IEntityServiceChannel velviViaClient, string entityType, bool isGetCachedCopy = true)
        {
            List<string> collections = null;
            if (isGetCachedCopy)
            {
                // The cached list instance itself is returned, so a caller that adds to or removes
                // from it changes what every later caller receives.
                collections = GetCachedCollection(entityType);
            }
            if (collections == null)
            {
                DataTable collectionIdsTable = velviViaClient.GetCollectionIdentifiers(entityType);
                if (collectionIdsTable != null && collectionIdsTable.Rows.Count > 0)
                {
                    collections = new List<string>();
                    foreach (DataRow dr in collectionIdsTable.Rows)
                    {
                        collections.Add(dr[0].ToString());
                    }
                    CacheCollection(entityType, collections);
                }
            }
            if(collections != null)
            {
                logger.DebugFormat("Returning {0} collection for type: {1}.",collections.Count,entityType);
            }
            return collections;
        }

        /// <summary>
        /// Maps the entity kind to the service's type name, using PERSON for contact persons and
        /// CITIZEN otherwise, and always reads through the cache. Kinds not listed return an empty
        /// list, while a type the service has no collections for returns null.
        /// </summary>
        public static List<string> GetCollection(VelviViaService.IEntityServiceChannel velviViaClient, EntityFqdn entityFqdn, bool isContactPerson = false)
        {
            List<string> collections = new List<string>();
            switch (entityFqdn)
            {
                case EntityFqdn.Person:
                    if (isContactPerson)
                    {
                        collections = GetCollection(velviViaClient, "PERSON", true);
                    }
                    else
                    {
                        collections = GetCollection(velviViaClient, "CITIZEN", true);
                    }
                    break;
                case EntityFqdn.Case:
                    collections = GetCollection(velviViaClient, "CASE", true);
                    break;
                case EntityFqdn.Organization:
                    collections = GetCollection(velviViaClient, "COMPANYNHR", true);
                    break;
                case EntityFqdn.Document:
                    collections = GetCollection(velviViaClient, "DOCUMENT", true);
                    break;
                case EntityFqdn.CaseType:
                    collections = GetCollection(velviViaClient, "CASETYPE", true);
                    break;
            }
            return collections;
        }

        /// <summary>
        /// Always bypasses the cache and queries the service, which also refreshes the cached list
        /// for the type. Each identifier becomes a BookDto whose name and value are the identifier.
        /// It is marked selected when selectedCollections contains the identifier, using
        /// case-sensitive comparison. An empty entityType or no collections gives an empty list.
        /// </summary>
        public static List<BookDto> GetCollection(VelviViaService.IEntityServiceChannel velviViaClient, string entityType, List<string> selectedCollections)
        {
            List<BookDto> result = new List<BookDto>();
            if (!string.IsNullOrEmpty(entityType))
            {
                BookDto book;
                List<string> collections = GetCollection(velviViaClient, entityType, false);
                if (collections != null && collections.Count > 0)
                {
                    foreach (string s in collections)
                    {
                        book = new BookDto();
                        book.Name = s;
                        book.Value = s;
                        if (selectedCollections != null && selectedCollections.Contains(s))
                        {
                            book.IsSelected = true;
                        }
                        result.Add(book);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Splits on semicolons only, with no trimming and no removal of empty entries. Example:
        /// "A;B;;C" gives "A", "B", "" and "C". A null or empty input gives an empty list.
        /// </summary>
        public static List<string> SplitCollections(string collections)
        {
            List<string> cols = new List<string>();
            if (!string.IsNullOrEmpty(collections))
            {
                cols = collections.Split(';').ToList();
            }
            return cols;
        }
        #region Collection cache
        private static List<string> GetCachedCollection(string entityType)
        {
            // A null or empty type name always misses and returns null, as does an uncached type.
            if (!string.IsNullOrEmpty(entityType) && Collections.ContainsKey(entityType))
            {
                return Collections[entityType];
            }
            return null;
        }

        private static void CacheCollection(string entityType, List<string> collection)
        {
            // Replaces any earlier list for the type, so a fresh read through the non-cached
            // overloads wins.
            Collections[entityType] = collection;
        }
        #endregion Collection cache

        #region Case document collection
        /// <summary>
        /// Reads the cached "CaseDocument" collection list, fetched from the service on first use,
        /// and checks membership with case-sensitive comparison. The result is false when the
        /// service reports no such collections.
        /// </summary>
        public static bool IsCaseDocumentCollectionType(string collectionName, VelviViaService.IEntityServiceChannel velviViaService)
        {
            bool result = false;
            List<string> collectionType = ConnectCollections.GetCollection(velviViaService, "CaseDocument", true);
            if (collectionType != null && collectionType.Count > 0 && collectionType.Contains(collectionName))
            {
                result = true;
            }
            return result;
        }
        #endregion
    }
    #endregion ConnectCollections

    #region VelviViaProxyDetails

    /// <summary>
    /// Cache entry for one user or source key, pairing the channel with the time it was created or
    /// cached, which the inactivity check compares against the binding timeout.
    /// </summary>
    public class VelviViaProxyDetails
    {
        public VelviViaService.IEntityServiceChannel VelviViaClient { get; set; }

        /// <summary>
        /// DateTime when connect proxy retrieved.
        /// </summary>
        public DateTime LastRetrievalDateTime { get; set; }

        public VelviViaProxyDetails()
        {
        }
    }
    #endregion VelviViaProxyDetails
}
