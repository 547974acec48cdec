/*
 * Wraps the Connect entity WCF service behind IConnectEntityService. Each operation goes to a
 * fresh channel made from one shared ChannelFactory, which is guarded by a lock. The constructor
 * builds a template EntityServiceClient, and GetFactory copies that client's binding, address and
 * user-name credentials into the factory. Reinitialize rebuilds the template after inactivity or
 * when its state is bad, and UpdateUser swaps the user and drops the factory so the next call
 * rebuilds it. The forwarding methods share one sequence: get the factory, create a channel, open
 * an APM span, attach the tracing header inside an OperationContextScope, call the service, then
 * close the channel, aborting and rethrowing on failure. A few lookups are cached through
 * CacheManager, a few refuse blank collection identifiers, and UploadFilePart retries with a
 * configured count and pause.
 */
using VelviVia.Entities;
using VelviVia.Entities.Government;
using VelviVia.Filters;
using Dorneno.Integrations.Apm;
using Dorneno.Integrations.Apm.Services;
using Dorneno.Integrations.Common;
using Dorneno.Integrations.Common.Caching;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.VelviVia.Proxy;
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using File = VelviVia.Entities.File;
using FileVersion = VelviVia.Entities.FileVersion;
using Meeting = VelviVia.Entities.Meeting;

namespace Dorneno.Integrations.VelviVia
{
    using VelviVia = global::VelviVia;
    /// <summary>
    /// Client for the Connect entity service. Every call is made over its own channel.
    /// </summary>
    public class ConnectEntityService : IConnectEntityService
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ConnectEntityService));
        /// <summary>
        /// Template proxy. Its Endpoint.Binding, Endpoint.Address and ClientCredentials are read by
        /// GetFactory to build the shared factory, while the service calls themselves travel over
        /// channels from _factory rather than through this client. InitEntityService replaces the
        /// reference, and GetFactory and UpdateUser touch it under _lock.
        /// </summary>
        private EntityServiceClient entityServiceClient;
        /// <summary>
        /// Not readonly because UpdateUser replaces it. InitEntityService copies it into the
        /// template client's credentials, and GetFactory copies it from there into each new
        /// factory.
        /// </summary>
        private string userName;
        /// <summary>
        /// Fixed for the life of the object. An empty or whitespace value is still applied to the
        /// credentials; InitEntityService only logs a warning about it.
        /// </summary>
        private readonly string password;
        /// <summary>
        /// Decides both the endpoint and the security mode. A value starting with https, in any
        /// letter case, selects transport security, and any other non-blank value selects message
        /// security with the embedded certificate. A null, empty or whitespace value falls back to
        /// the parameterless proxy constructor.
        /// </summary>
        private readonly string url;
        /// <summary>
        /// Read only in the https branch of InitEntityService, where true turns off the security
        /// context session so each request carries its own user name token.
        /// </summary>
        private bool connectHttpsOffloading;
        /// <summary>
        /// Both constants are handed to MappingLogger.Log as the operation label. Insert and Update
        /// also use them as the span's method name, in place of a VelviViaConstants value.
        /// </summary>
        private const string UPDATE = "Update";
        private const string INSERT = "Insert";

        /// <summary>
        /// last time at which service was created
        /// </summary>
        private DateTime lastRetrievalDate = DateTime.Now;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="url"></param>
        /// <param name="connectHttpsOffloading"></param>
        public ConnectEntityService(string userName, string password, string url, bool connectHttpsOffloading)
        {
            // The fields are assigned before InitEntityService runs because that method reads
            // userName, password, url and connectHttpsOffloading from the instance.
            this.userName = userName;
            this.password = password;
            this.url = url;
            this.connectHttpsOffloading = connectHttpsOffloading;

            // Builds the template client at construction, so a bad configuration surfaces here.
            // For example, a non-https URL that is not an absolute URI makes new Uri throw;
            // InitEntityService logs that and throws VelviViaBusinessException with ERROR00002
            // instead, so the constructor fails with that exception.
            InitEntityService();
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~ConnectEntityService()
        {
            // The template client is closed only when the cached-disabled setting converts to
            // true, the client exists and it is not already Closed. Convert.ToBoolean turns a null
            // string into false and accepts true or false in any letter case, so a null setting
            // leaves the client as it is.
            if (Convert.ToBoolean(EnvironmentVariable.Get($"{AppConstants.STUF_CONNECT_CACHED_DISABLED_KEY}")) && entityServiceClient != null && entityServiceClient.State != CommunicationState.Closed)
            {
                entityServiceClient.Close();
                entityServiceClient = null;
            }
        }

        /// <summary>
        /// gets the service after reinitializing it
        /// </summary>
        private EntityServiceClient Service
        {
            get
            {
                // Every read of this property runs the staleness check first. The client handed
                // out has therefore been rebuilt if it was idle longer than the inactivity
                // timeout, or if it had left the Created and Opened states.
                Reinitialize();
                return entityServiceClient;
            }
        }

        /// <summary>
        /// Guards _factory and entityServiceClient in GetFactory and UpdateUser. A C# lock is
        /// reentrant for the thread holding it, so Reinitialize and InitEntityService, called from
        /// inside the lock, do not block.
        /// </summary>
        private readonly object _lock = new object();

        /// <summary>
        /// One factory serves every channel until it is set to null or found Faulted. UpdateUser
        /// sets it to null, and so does every call under Mono. Channels made from it are created
        /// per call and closed by the calling method, never by the factory's owner.
        /// </summary>
        private ChannelFactory<IEntityService> _factory;
        /// <summary>
        /// Returns Factory object
        /// </summary>
        /// <returns>Factory instance using client service's binding and entityAddress</returns>
        private ChannelFactory<IEntityService> GetFactory()
        {
            Logger.Debug("Requesting factory object");
            // The whole check-and-build runs under the lock. Two threads that both find _factory
            // null therefore build only one factory between them, and a concurrent UpdateUser
            // cannot swap the user halfway through a build.
            lock (_lock)
            {
                Logger.Debug("Initializing factory object");
                // Under Mono a factory serves one call: Mono disposes a factory's inner (transaction flow)
                // channel factory with the channel it made, and the service certificate's token when the
                // channel ends, which empties the certificate of the client's address (the factory's); the
                // client is then built again with a fresh one.
                if (System.Type.GetType("Mono.Runtime") != null)
                {
                    // Dropping the reference here sends control into the null branch below, so
                    // under Mono each call builds, configures and opens a factory of its own.
                    _factory = null;
                }
                // The as cast yields null for an https address, which carries no X509 identity.
                // This check therefore only affects message-security endpoints built with the
                // embedded certificate.
                var identity = entityServiceClient?.Endpoint.Address.Identity as X509CertificateEndpointIdentity;
                // A Handle of IntPtr.Zero means the X509Certificate2 no longer wraps a native
                // certificate. Rebuilding the client reloads the certificate from the embedded
                // resource, so a factory built afterwards gets a usable identity.
                if (identity != null && identity.Certificates.Count > 0 && identity.Certificates[0].Handle == IntPtr.Zero)
                {
                    InitEntityService();
                }
                // A null factory comes from first use, from UpdateUser, or from the Mono reset
                // above.
                if (_factory == null)
                {
                    Logger.Debug("Factory was NULL, so initializing factory object");
                    // Reinitialize runs before the endpoint is read. A client that has gone stale
                    // is replaced first, so the factory takes the current binding, address and
                    // credentials.
                    Reinitialize();
                    // The factory receives the client's binding and address objects, not the
                    // client itself, so channels it creates are independent of the client's own
                    // state.
                    _factory = new ChannelFactory<IEntityService>(entityServiceClient.Endpoint.Binding, entityServiceClient.Endpoint.Address);
                    // The credentials are copied when the factory is built. A later UpdateUser
                    // clears this factory, so the next call rebuilds it with the new user name.
                    _factory.Credentials.UserName.UserName = entityServiceClient.ClientCredentials.UserName.UserName;
                    _factory.Credentials.UserName.Password = entityServiceClient.ClientCredentials.UserName.Password;
                }
                else if (_factory.State == CommunicationState.Faulted)
                {
                    Logger.Debug("Factory was marked as FAULTED, so reinitializing factory object");
                    Reinitialize();
                    try
                    {
                        // Abort may itself throw on a broken factory. The empty catch ignores that
                        // because the old object is replaced on the next line either way.
                        _factory.Abort();
                    }
                    catch
                    {
                    }
                    _factory = new ChannelFactory<IEntityService>(entityServiceClient.Endpoint.Binding, entityServiceClient.Endpoint.Address);
                    _factory.Credentials.UserName.UserName = entityServiceClient.ClientCredentials.UserName.UserName;
                    _factory.Credentials.UserName.Password = entityServiceClient.ClientCredentials.UserName.Password;
                }
                Logger.Debug("Initialised factory object");
                // Mono's WS binding always carries a transaction flow element, whose factory leaves an ambient
                // transaction on the thread that opens it (never completed: every later query of the thread joined it).
                if (_factory.State == CommunicationState.Created)
                {
                    // Open runs only once per factory, while it is still in the Created state. The
                    // current ambient transaction, null when there is none, is saved before Open.
                    var ambientTransaction = System.Transactions.Transaction.Current;
                    _factory.Open();
                    // Writing the saved value back after Open replaces whatever transaction Open
                    // set on this thread, so later work on the thread sees the ambient transaction
                    // it had before.
                    System.Transactions.Transaction.Current = ambientTransaction;
                }

                // The factory is opened by the time it is returned. Callers create their channels
                // after the lock is released; if Open throws, the exception leaves GetFactory and
                // reaches the calling method.
                return _factory;
            }
        }

        /// <summary>
        /// Ends a channel after a call, choosing Close or Abort by its state so the channel does
        /// not stay half open. A null channel is ignored.
        /// </summary>
        private void CloseChannel(IClientChannel clientChannel)
        {
            if (clientChannel == null)
            {
                // UploadFilePart can pass null here when its first attempt failed in GetFactory or
                // CreateChannel, before any channel existed.
                return;
            }

            try
            {
                // Close performs the orderly shutdown and waits for it. On a Faulted channel Close
                // would throw, so Abort tears it down at once instead.
                if (clientChannel.State != System.ServiceModel.CommunicationState.Faulted)
                {
                    clientChannel.Close();
                }
                else
                {
                    clientChannel.Abort();
                }
            }
            catch (ObjectDisposedException)
            {
                // Intentionally left blank. After closing failed and the channel is already disposed, no furter action is needed
            }
            catch
            {
                // Any other Close failure, such as a timeout or a communication error, falls back
                // to Abort so the channel's resources are released.
                clientChannel.Abort();
            }
        }

        /// <summary>
        /// Validates the Service client  and service connectivity against provided credentials.
        /// </summary>
        /// <returns>boolean True if validation is successful else false.</returns>
        public bool IsValid()
        {
            // Stays false unless the probe call returns, so any exception inside the try yields
            // false.
            var isvalid = false;
            // GetFactory and CreateChannel sit outside the try. Their exceptions, such as
            // VelviViaBusinessException from a failed client rebuild, reach the caller instead of
            // producing false.
            var factory = GetFactory();
            var channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            // The span reuses the GetCollectionIdentifiers method label because that operation is
            // the one used as the probe.
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_ISVALID, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETCOLLECTIONIDENTIFIERS, url);
            try
            {
                Logger.Debug("Validating the creadential and connection details for the EntityService...");
                // The scope makes OperationContext.Current refer to this channel, so the header
                // added below goes only onto this call's outgoing message. Disposing the scope
                // restores the previous context.
                using (new OperationContextScope(client))
                {
                    // Carries the current distributed tracing data so the server side can join the
                    // same trace. The header name and namespace must match what the service reads.
                    // Without tracing data it is empty (each call alike): Mono's message security
                    // fails to verify the signature of a nil header.
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The call needs accepted credentials and a reachable endpoint to return; the
                    // DataTable it returns is thrown away.
                    channel.GetCollectionIdentifiers("CASE");
                }
                // Set before CloseChannel, which deals with its own errors, so a problem while
                // closing does not change the answer.
                isvalid = true;
                CloseChannel(client);
                Logger.Debug("Provided connection and credentials details are valid.");
            }
            catch (global::System.Exception e)
            {
                // Unlike the forwarding methods, the exception is logged and swallowed rather than
                // rethrown, and the channel is aborted rather than closed.
                Logger.Error(e, e);
                client.Abort();
            }
            if (!isvalid)
            {
                Logger.Debug("Provided connection\\credentials details are not valid.");
            }
            // Reached both after success and after a caught failure, because the catch does not
            // rethrow.
            span?.End();
            return isvalid;
        }

        /// <summary>
        /// Reinitializes the service with new user name
        /// </summary>
        /// <param name="userName"></param>
        public void UpdateUser(string userName)
        {
            // Takes the same lock as GetFactory, so no factory is being built from the old client
            // while the user is swapped.
            lock (_lock)
            {
                // Assigned before InitEntityService because that method reads this field into the
                // new client's credentials.
                this.userName = userName;
                // If this throws, userName already holds the new value while _factory, never
                // cleared, still carries the old credentials.
                InitEntityService();
                // Clearing the factory is what puts the change into effect. The next GetFactory
                // builds a factory from the new client and copies the new user name into it.
                _factory = null;
            }
        }

        /// <summary>
        /// Removes the link of the given relation type between two entities
        /// </summary>
        /// <param name="oEntity1"></param>
        /// <param name="oEntity2"></param>
        /// <param name="enumEntityRelType"></param>
        /// <returns></returns>
        public bool UnlinkEntityWithRelationType(Entity oEntity1, Entity oEntity2, EntityRelationType enumEntityRelType)
        {
            // Default result. It is replaced only by the service's answer, because a failed call
            // rethrows instead of returning false.
            var retVal = false;
            // The shared factory is fetched first. Fetching it may rebuild the template client and
            // the factory, and it throws VelviViaBusinessException when such a rebuild fails.
            var factory = GetFactory();
            // Each call gets its own channel. The channel is closed or aborted before the method
            // returns and is never stored on the instance.
            IEntityService channel = factory.CreateChannel();
            // Channels from ChannelFactory also implement IClientChannel, which provides Close and
            // Abort and lets OperationContextScope bind to the channel.
            var client = (IClientChannel)channel;
            // The span may be null, which is why it is ended with the null-conditional operator.
            // It is created after the channel and outside the try.
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_UNLINKENTITYWITHRELATIONTYPE, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_UNLINKENTITYWITHRELATIONTYPE, url);

            try
            {
                // The scope is what gives this channel an OperationContext.Current for the header,
                // so the header applies to this call only. The scope is disposed before the
                // channel is closed.
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The two entities and the relation type go to the service unchanged; the
                    // returned boolean is the service's own result.
                    retVal = channel.UnlinkEntityWithRelationType(oEntity1, oEntity2, enumEntityRelType);
                }
                // Closing inside the try does no harm because CloseChannel handles its own
                // failures. On the success path the channel is closed gracefully rather than
                // aborted.
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                // The message and exception are logged and the channel is aborted, so no
                // half-closed channel remains. The bare throw then rethrows the original exception
                // with its stack trace.
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            // Reached only after a successful call; the rethrow in the catch leaves the method
            // before this line.
            span?.End();
            return retVal;
        }
        
        public bool LinkEntityViaRelatedEntity(Entity oEntity, Entity oContactEntity, Entity oAddressEntity)
        {
            // Follows the same sequence as UnlinkEntityWithRelationType. false remains only if the
            // service itself answers false.
            var retVal = false;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            // Span name and method label are the LinkEntityViaRelatedEntity constants, so the
            // trace shows which operation ran against url.
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_LINKENTITYVIARELATEDENTITY, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_LINKENTITYVIARELATEDENTITY, url);

            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The main entity and its contact and address entities are sent in that order,
                    // unchanged.
                    retVal = channel.LinkEntityViaRelatedEntity(oEntity, oContactEntity, oAddressEntity);
                }
                this.CloseChannel(client);

            }
            catch (global::System.Exception e)
            {
                // The failure path logs, aborts and rethrows, so callers see the WCF or service
                // exception itself rather than a wrapped one.
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }
        
        public bool UnlinkEntityViaRelatedEntity(Entity oEntity, Entity oContactEntity, Entity oAddressEntity)
        {
            // Takes the same three entities as LinkEntityViaRelatedEntity and returns the
            // service's boolean for the unlink.
            var retVal = false;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_UNLINKENTITYVIARELATEDENTITY, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_UNLINKENTITYVIARELATEDENTITY, url);
            
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // Arguments are forwarded in the order received; this method does no check on
                    // them.
                    retVal = channel.UnlinkEntityViaRelatedEntity(oEntity, oContactEntity, oAddressEntity);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                // Abort is used rather than CloseChannel, because after an exception the channel's
                // state is uncertain and Abort does not wait on the remote side.
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public Entity[] GetLinkedEntitiesWithRelationType(Entity oEntity, string sRelEntity, string sCollectionIdentifier, EntityRelationType enumEntityRelType)
        {
            Entity[] retVal = null;
            // Guard: a null, empty or whitespace collection identifier returns null at once,
            // before any factory, channel or span is created. For example, "  " returns null and
            // logs the related entity name at debug level.
            if(string.IsNullOrWhiteSpace(sCollectionIdentifier))
            {
                Logger.Debug($"Aborting request to GetLinkedEntitiesWithRelationType as collection identifier for RelEntity : {sRelEntity} is NullOrWhiteSpace.");
                // A null result from this method therefore means either a blank identifier or a
                // null answer from the service.
                return retVal;
            }
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETLINKEDENTITIESWITHRELATIONTYPE, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETLINKEDENTITIESWITHRELATIONTYPE, url);
            
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // With a non-blank identifier the four arguments are forwarded unchanged, and
                    // the array comes straight from the service.
                    retVal = channel.GetLinkedEntitiesWithRelationType(oEntity, sRelEntity, sCollectionIdentifier, enumEntityRelType);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                // Exceptions from the call, including service faults, are rethrown after the
                // abort.
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public Entity[] GetLinkedRelEntitiesWithRelationType(Entity oEntity, Entity oRelEntity, string sCollectionIdentifier, EntityRelationType enumEntityRelType)
        {
            // Unlike GetLinkedEntitiesWithRelationType, this method has no guard on the collection
            // identifier, so a blank value is sent to the service.
            Entity[] retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETLINKEDRELENTITIESWITHRELATIONTYPE, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETLINKEDRELENTITIESWITHRELATIONTYPE, url);
            
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The related side is an Entity object here, where
                    // GetLinkedEntitiesWithRelationType takes a related entity name string.
                    retVal = channel.GetLinkedRelEntitiesWithRelationType(oEntity, oRelEntity, sCollectionIdentifier, enumEntityRelType);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }
        #region Meeting related
        public MailingCode GetMailingCode(string sIdentifier)
        {
            // Looks up one mailing code by identifier. A null return can only come from the
            // service, since failures rethrow.
            MailingCode retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETMAILINGCODE, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETMAILINGCODE, url);
            
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The identifier is sent as given; no trimming or validation happens on this
                    // side.
                    retVal = channel.GetMailingCode(sIdentifier);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public Meeting GetMeeting(string sIdentifier)
        {
            // Single-meeting lookup by identifier, without a collection scope.
            Meeting retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETMEETING, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETMEETING, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The returned Meeting is whatever the service deserialized; nothing here
                    // inspects it.
                    retVal = channel.GetMeeting(sIdentifier);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public Meeting GetMeetingFromCollection(string sIdentifier, string sCollectionIdentifier)
        {
            // Same sequence as GetMeeting but scoped to one collection; both strings go to the
            // service unchanged.
            Meeting retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETMEETINGFROMCOLLECTION, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETMEETINGFROMCOLLECTION, url);
            
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // A blank collection identifier is not checked here, unlike the linked-entity
                    // lookups.
                    retVal = channel.GetMeetingFromCollection(sIdentifier, sCollectionIdentifier);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public Meeting[] GetMeetings(string[] saIdentifiers, string[] saCollectionIdentifiers)
        {
            // Batch form of GetMeeting. The identifier and collection identifier arrays are
            // forwarded as given, so any pairing or length rule between them belongs to the
            // service.
            Meeting[] retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETMEETINGS, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETMEETINGS, url);
            
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The whole array comes back in one message, bounded by MaxReceivedMessageSize
                    // and the reader quotas that InitEntityService sets to int.MaxValue.
                    retVal = channel.GetMeetings(saIdentifiers, saCollectionIdentifiers);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public Meeting[] GetMeetingsFromCollection(string sCollectionIdentifier, Filter filter)
        {
            // Filtered query within one collection; the Filter object is serialized into the
            // request.
            Meeting[] retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETMEETINGSFROMCOLLECTION, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETMEETINGSFROMCOLLECTION, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // No filter is applied on this side; the array is exactly what the service
                    // selected.
                    retVal = channel.GetMeetingsFromCollection(sCollectionIdentifier, filter);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }
        #endregion
        #region Topic related
        public Topic GetTopic(string sIdentifier)
        {
            // Topic lookup by identifier, following the same channel-per-call sequence as the
            // meeting lookups.
            Topic retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETTOPIC, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETTOPIC, url);
            
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // Returns the service's Topic, or null if the service returns null.
                    retVal = channel.GetTopic(sIdentifier);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public Topic GetTopicFromCollection(string sIdentifier, string sCollectionIdentifier)
        {
            // Topic lookup scoped to one collection; both strings pass through unchanged.
            Topic retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETTOPICFROMCOLLECTION, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETTOPICFROMCOLLECTION, url);
            
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // If the service faults, the FaultException reaches the catch, is logged and
                    // rethrown after the channel is aborted.
                    retVal = channel.GetTopicFromCollection(sIdentifier, sCollectionIdentifier);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public Topic[] GetTopics(string[] saIdentifiers, string[] saCollectionIdentifiers)
        {
            // Batch topic lookup; the two arrays go to the service as one request.
            Topic[] retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETTOPICS, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETTOPICS, url);
            
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The arrays are not checked for null or equal length before sending.
                    retVal = channel.GetTopics(saIdentifiers, saCollectionIdentifiers);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public Topic[] GetTopicsFromCollection(string sCollectionIdentifier, Filter filter)
        {
            // Topics of one collection matching the filter, selected by the service.
            Topic[] retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETTOPICSFROMCOLLECTION, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETTOPICSFROMCOLLECTION, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // A null filter is passed through unchanged; what it means is up to the
                    // service.
                    retVal = channel.GetTopicsFromCollection(sCollectionIdentifier, filter);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }
        #endregion
        public Entity[] GetLinkedRelEntitiesWithFilter(Entity oEntity, Entity oRelEntity, string sCollectionIdentifier, Filter oFilter)
        {
            // No guard on the collection identifier here, unlike GetLinkedEntitiesWithFilter.
            Entity[] retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETLINKEDRELENTITIESWITHFILTER, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETLINKEDRELENTITIESWITHFILTER, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The main entity, the related Entity, the collection and the filter go to the
                    // service in that order.
                    retVal = channel.GetLinkedRelEntitiesWithFilter(oEntity, oRelEntity, sCollectionIdentifier, oFilter);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public Entity[] GetLinkedEntitiesWithFilter(Entity oEntity, string sRelEntity, string sCollectionIdentifier, Filter oFilter)
        {
            // Returns null without contacting the service when the collection identifier is blank,
            // as in the other GetLinkedEntities variants.
            Entity[] retVal = null;
            if(string.IsNullOrWhiteSpace(sCollectionIdentifier))
            {
                // The debug line names the related entity type so a skipped call can be traced in
                // the log.
                Logger.Debug($"Aborting request to GetLinkedEntitiesWithFilter as collection identifier for RelEntity : {sRelEntity} is NullOrWhiteSpace.");
                return retVal;
            }
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETLINKEDENTITIESWITHFILTER, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETLINKEDENTITIESWITHFILTER, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The filtered linked-entity array comes back unchanged from the service.
                    retVal = channel.GetLinkedEntitiesWithFilter(oEntity, sRelEntity, sCollectionIdentifier, oFilter);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public Entity[] GetLinkedEntitiesWithRelationTypeFilter(Entity oEntity, string sRelEntity, string sCollectionIdentifier, EntityRelationType enumEntityRelType, Filter oFilter)
        {
            // The guard runs first, so a blank identifier costs no channel, no factory refresh and
            // no span.
            Entity[] retVal = null;
            if(string.IsNullOrWhiteSpace(sCollectionIdentifier))
            {
                Logger.Debug($"Aborting request to GetLinkedEntitiesWithRelationTypeFilter as collection identifier for RelEntity : {sRelEntity} is NullOrWhiteSpace.");
                return retVal;
            }
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETLINKEDENTITIESWITHRELATIONTYPEFILTER, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETLINKEDENTITIESWITHRELATIONTYPEFILTER, url);
            
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // Relation type and filter are both applied by the service; nothing is
                    // post-filtered here.
                    retVal = channel.GetLinkedEntitiesWithRelationTypeFilter(oEntity, sRelEntity, sCollectionIdentifier, enumEntityRelType, oFilter);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public Entity[] GetLinkedRelEntitiesWithRelationTypeFilter(Entity oEntity, Entity oRelEntity, string sCollectionIdentifier, EntityRelationType enumEntityRelType, Filter oFilter)
        {
            // No guard on the collection identifier, in line with the other variants that take a
            // related Entity object.
            Entity[] retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETLINKEDRELENTITIESWITHRELATIONTYPEFILTER, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETLINKEDRELENTITIESWITHRELATIONTYPEFILTER, url);
            
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // All five arguments pass through unchanged.
                    retVal = channel.GetLinkedRelEntitiesWithRelationTypeFilter(oEntity, oRelEntity, sCollectionIdentifier, enumEntityRelType, oFilter);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public Task GetTask(string sIdentifier, string sCollectionIdentifier, Entity oParentEntity)
        {
            // Fetches one task by identifier and collection, passing the parent entity along as
            // the third argument.
            Task retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETLINKEDRELENTITIESWITHRELATIONTYPEFILTER, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETLINKEDRELENTITIESWITHRELATIONTYPEFILTER, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // Returns the service's Task entity. The name is not
                    // System.Threading.Tasks.Task, because that namespace is not imported here.
                    retVal = channel.GetTask(sIdentifier, sCollectionIdentifier, oParentEntity);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        /// <summary>
        /// Returns the Connect Task Entities of the given category for the given user.
        /// </summary>
        /// <param name="eTaskCategory">Case or Process</param>
        /// <param name="sUserName">UserName</param>
        /// <param name="filter">The Task Filter Object instance</param>
        /// <returns></returns>
        public Entity[] GetTasksByCategory(TaskCategory eTaskCategory, string sUserName, Filter filter)
        {
            // Task category, user name and filter are forwarded to the service, and the tasks come
            // back as a plain Entity array.
            Entity[] retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETTASKSBYCATEGORY, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETTASKSBYCATEGORY, url);
            
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The user name parameter is independent of the credentials on the channel;
                    // both travel in the same request.
                    retVal = channel.GetTasksByCategory(eTaskCategory, sUserName, filter);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        /// <summary>
        /// Returns the Connect collections
        /// </summary>
        /// <returns> </returns>
        public string GetCollections()
        {
            // The collections come back as a single string, not as an array or a table.
            string retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETCOLLECTIONS, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETCOLLECTIONS, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The string is returned without parsing, so its format is left to the caller.
                    retVal = channel.GetCollections();
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public bool LinkEntityWithRole(Entity ent1, Entity ent2, EntityRelationType enumEntityRelation, Role oRole)
        {
            // Links two entities with a relation type and a role in a single service call.
            bool retVal = false;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_LINKENTITYWITHROLE, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_LINKENTITYWITHROLE, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The service's boolean is returned as is; false can mean the service declined
                    // the link.
                    retVal = channel.LinkEntityWithRole(ent1, ent2, enumEntityRelation, oRole);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public Role GetRole(Entity oMainItem, Entity oLinkedItem)
        {
            // Reads the role that links the main item to the linked item.
            Role retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETROLE, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETROLE, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // A null Role can only come from the service, since exceptions are rethrown.
                    retVal = channel.GetRole(oMainItem, oLinkedItem);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public string[] GetPossibleRoles()
        {
            // The cache key has no user name or URL in it, so every caller sharing this
            // CacheManager gets the same role list.
            string roleKey = "POSSIBLEROLES";
            string[] possibleRoles = CacheManager.Get<string[]>(roleKey);
            // A cache hit returns before any factory, channel or span is made.
            if (possibleRoles != null)
            {
                Logger.Debug("Providing Cached PossibleRoles.");
                return possibleRoles;
            }
            string[] retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETPOSSIBLEROLES, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETPOSSIBLEROLES, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    retVal = channel.GetPossibleRoles();
                    // Only a non-null answer is cached, so after a null reply the next call
                    // contacts the service again.
                    if (retVal != null)
                    {
                        // The TimeSpan is hours, minutes, seconds, so a constant of 30 gives
                        // 00:30:00 and a constant of 90 gives 01:30:00.
                        CacheManager.SetWithSlidingExpiration(roleKey, retVal, new TimeSpan(0, VelviViaConstants.POSSIBLE_ROLES_CACHING_TIMEINMINUTES, 0));
                    }
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            // On a cache hit this span is never created, so only real service calls are traced.
            span?.End();
            return retVal;
        }

        #region VelviVia.Entities.Case related methods
        public CaseDocument GetCaseDocument(string sIdentifier)
        {
            // Single case document by identifier, following the shared call sequence.
            CaseDocument retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETCASEDOCUMENT, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETCASEDOCUMENT, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // No cache is involved; every call goes to the service.
                    retVal = channel.GetCaseDocument(sIdentifier);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public CaseDocument GetCaseDocumentFromCollection(string sIdentifier, string sCollectionIdentifier)
        {
            // Case document lookup scoped to one collection; both strings are forwarded unchanged.
            CaseDocument retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETCASEDOCUMENTFROMCOLLECTION, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETCASEDOCUMENTFROMCOLLECTION, url);
            
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The collection identifier is not checked for blank values here.
                    retVal = channel.GetCaseDocumentFromCollection(sIdentifier, sCollectionIdentifier);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public CaseDocument[] GetCaseDocuments(string[] saIdentifiers, string[] saCollectionIdentifiers)
        {
            // Batch lookup of case documents; the arrays travel as one request.
            CaseDocument[] retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETCASEDOCUMENTS, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETCASEDOCUMENTS, url);
            
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // One message carries the whole result, within the int.MaxValue receive limit
                    // set in InitEntityService.
                    retVal = channel.GetCaseDocuments(saIdentifiers, saCollectionIdentifiers);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public CaseDocument[] GetCaseDocumentsFromCollection(string sCollectionIdentifier, Filter filter)
        {
            // Case documents of one collection selected by the filter on the service side.
            CaseDocument[] retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETCASEDOCUMENTSFROMCOLLECTION, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETCASEDOCUMENTSFROMCOLLECTION, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The filter is forwarded as given, null included.
                    retVal = channel.GetCaseDocumentsFromCollection(sCollectionIdentifier, filter);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public CaseDecision GetCaseDecision(string sIdentifier)
        {
            // Single case decision by identifier.
            CaseDecision retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETCASEDECISION, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETCASEDECISION, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // Returns the service's CaseDecision or null; failures rethrow rather than
                    // returning null.
                    retVal = channel.GetCaseDecision(sIdentifier);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public CaseDecision GetCaseDecisionFromCollection(string sIdentifier, string sCollectionIdentifier)
        {
            // Case decision lookup scoped to one collection.
            CaseDecision retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETCASEDECISIONFROMCOLLECTION, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETCASEDECISIONFROMCOLLECTION, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // Both identifiers pass through unchanged.
                    retVal = channel.GetCaseDecisionFromCollection(sIdentifier, sCollectionIdentifier);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public CaseDecision[] GetCaseDecisions(string[] saIdentifiers, string[] saCollectionIdentifiers)
        {
            CaseDecision[] retVal = null;
            // GetFactory and CreateChannel are chained on one line here; the behaviour matches the
            // two-line form in the other methods.
            IEntityService channel = GetFactory().CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETCASEDECISIONS, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETCASEDECISIONS, url);
            
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The identifier and collection arrays are forwarded together.
                    retVal = channel.GetCaseDecisions(saIdentifiers, saCollectionIdentifiers);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public CaseDecision[] GetCaseDecisionsFromCollection(string sCollectionIdentifier, Filter filter)
        {
            // Case decisions in one collection matching the filter.
            CaseDecision[] retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETCASEDECISIONSFROMCOLLECTION, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETCASEDECISIONSFROMCOLLECTION, url);
            
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // No filtering or sorting happens on this side.
                    retVal = channel.GetCaseDecisionsFromCollection(sCollectionIdentifier, filter);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }
        #endregion
        public bool UnlinkRole(Entity ent1, Entity ent2, EntityRelationType enumEntityRelation, Role oRole)
        {
            // Removes a role-based link between two entities; the service's boolean is the result.
            var retVal = false;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_UNLINKROLE, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_UNLINKROLE, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // Takes the same argument shape as LinkEntityWithRole, so the role and
                    // relation type must be given to remove the link.
                    retVal = channel.UnlinkRole(ent1, ent2, enumEntityRelation, oRole);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public string[] GetExternalIdentifierTypes()
        {
            // Reads the list of external identifier types; unlike GetPossibleRoles, the result is
            // not cached.
            string[] retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETEXTERNALIDENTIFIERTYPES, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETEXTERNALIDENTIFIERTYPES, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // Every call contacts the service, even for repeated requests.
                    retVal = channel.GetExternalIdentifierTypes();
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }
        /// <summary>
        ///  returns the files linked to the entity.
        /// </summary>
        /// <param name="oEntity"></param>
        /// <param name="sCollectionIdentifier"></param>
        /// <returns></returns>
        public Dictionary<Entity, File[]> GetLinkedFiles(Entity oEntity, string sCollectionIdentifier)
        {
            // The result maps each entity to its files, as built by the service; this class
            // neither creates nor merges the dictionary.
            System.Collections.Generic.Dictionary<Entity, VelviVia.Entities.File[]> retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETLINKEDFILES, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETLINKEDFILES, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The entity and collection identifier are forwarded unchanged.
                    retVal = channel.GetLinkedFiles(oEntity, sCollectionIdentifier);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public Person GetPerson(string sIdentifier)
        {
            // Single person lookup by identifier.
            Person retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETPERSON, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETPERSON, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // Returns the service's Person or null.
                    retVal = channel.GetPerson(sIdentifier);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public Person GetPersonFromCollection(string sIdentifier, string sCollectionIdentifier)
        {
            // Person lookup scoped to one collection.
            Person retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETPERSONFROMCOLLECTION, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETPERSONFROMCOLLECTION, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // Both strings go to the service as received.
                    retVal = channel.GetPersonFromCollection(sIdentifier, sCollectionIdentifier);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public Person[] GetPersons(string[] saIdentifiers, string[] saCollectionIdentifiers)
        {
            // Batch person lookup from two parallel arrays.
            Person[] retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETPERSONS, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETPERSONS, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The arrays are not checked for null or matching lengths before sending.
                    retVal = channel.GetPersons(saIdentifiers, saCollectionIdentifiers);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public Person[] GetPersonsFromCollection(string sCollectionIdentifier, Filter filter)
        {
            // Persons of one collection matching the filter.
            Person[] retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETPERSONSFROMCOLLECTION, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETPERSONSFROMCOLLECTION, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The filter is serialized with the request and applied by the service.
                    retVal = channel.GetPersonsFromCollection(sCollectionIdentifier, filter);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public File GetFile(string sIdentifier)
        {
            // Reads the file entity's metadata by identifier; the content is fetched through
            // DownloadFile or the other download methods.
            File retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETFILE, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETFILE, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // Returns the service's File or null.
                    retVal = channel.GetFile(sIdentifier);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public Stream DownloadAsPDF(File ent)
        {
            // Asks the service for the file rendered as PDF and returns the stream it sends.
            Stream retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_DOWNLOADASPDF, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_DOWNLOADASPDF, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // WSHttpBinding buffers whole messages, so the stream's content is already in
                    // the received message and closing the channel right after does not cut it
                    // short; the size is bounded by MaxReceivedMessageSize.
                    retVal = channel.DownloadAsPDF(ent);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public Stream DownloadFile(File ent)
        {
            // Returns the file content in its stored format, in contrast to DownloadAsPDF.
            Stream retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_DOWNLOADFILE, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_DOWNLOADFILE, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The returned Stream is not disposed here; the caller owns it.
                    retVal = channel.DownloadFile(ent);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public FileMessage UploadFile(FileMessage request)
        {
            // Here the span is created before the factory and the channel, the reverse of the
            // order in the other methods.
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_UPLOADFILE, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_UPLOADFILE, url);
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // A fresh FileMessage carries the four fields, so the proxy serializes an
                    // object separate from the caller's request.
                    var fileMessage = new FileMessage()
                    {
                        FileEntity = request.FileEntity,
                        Token = request.Token,
                        Uploaded = request.Uploaded,
                        FileData = request.FileData
                    };
                    // The whole FileData travels in one message, within the size limits set on the
                    // binding.
                    var response = channel.UploadFile(fileMessage);
                    // The response fields are written back into the caller's request. A null
                    // response makes this line throw NullReferenceException, which the catch logs
                    // before aborting the channel and rethrowing.
                    request.FileEntity = response.FileEntity;
                    request.Token = response.Token;
                    request.Uploaded = response.Uploaded;
                    request.FileData = response.FileData;
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            // Returns the caller's own object, now holding the service's values, not a new
            // instance.
            return request;
        }

        public Stream DownloadFileVersion(string sIdentifier, FileVersion version)
        {
            // Here the factory and channel are created before retVal is declared; the order has no
            // effect on the call.
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            Stream retVal = null;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_DOWNLOADFILEVESRION, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_DOWNLOADFILEVESRION, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // Identifier and FileVersion select which stored version is streamed back.
                    retVal = channel.DownloadFileVersion(sIdentifier, version);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public File UpdateFile(File ent)
        {
            File retVal = null;
            // MappingLogger is handed the entity with the Update label before any channel exists,
            // so this happens even when the call later fails.
            MappingLogger.Log(ent, UPDATE);
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_UPDATEFILE, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_UPDATEFILE, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // Returns the File entity as updated by the service.
                    retVal = channel.UpdateFile(ent);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public bool DeleteFile(File ent)
        {
            // Deletes one file entity; the boolean comes from the service.
            var retVal = false;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_DELETEFILE, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_DELETEFILE, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // Unlike UpdateFile and InsertFile, nothing is handed to MappingLogger before
                    // the delete.
                    retVal = channel.DeleteFile(ent);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public bool ConvertToPDF(string sIdentifier)
        {
            // Triggers a PDF conversion on the service for the identified file; only a boolean
            // comes back.
            var retVal = false;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_CONVERTTOPDF, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_CONVERTTOPDF, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The converted content is not returned here; DownloadAsPDF fetches a PDF
                    // stream.
                    retVal = channel.ConvertToPDF(sIdentifier);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public File GetFileFromCollection(string sIdentifier, string sParentIdentifier, string sParentCollectionIdentifier, string sParentEntityType)
        {
            // Finds a file through its parent: the file identifier plus the parent's identifier,
            // collection and entity type.
            File retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETFILEFROMCOLLECTION, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETFILEFROMCOLLECTION, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // All four strings go to the service in the order received.
                    retVal = channel.GetFileFromCollection(sIdentifier, sParentIdentifier, sParentCollectionIdentifier, sParentEntityType);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public Stream DownloadFileVersionByEntity(File ent, FileVersion version)
        {
            // Streams a given version of a file entity, identified by the entity object rather
            // than by an identifier string.
            Stream retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_DOWNLOADFILEVESRIONBYENTITY, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_DOWNLOADFILEVESRIONBYENTITY, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The version object selects the revision; the stream follows the same
                    // buffering and ownership as DownloadFile.
                    retVal = channel.DownloadFileVersionByEntity(ent, version);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public Entity[] GetLinkedEntities(Entity entity, string sRelEntity, string sCollectionIdentifier)
        {
            // Same blank-identifier guard as the other GetLinkedEntities variants; null is
            // returned without any service call.
            Entity[] retVal = null;
            if(string.IsNullOrWhiteSpace(sCollectionIdentifier))
            {
                // Logged at debug level only, so a skipped lookup is silent at the usual log
                // levels.
                Logger.Debug($"Aborting request to GetLinkedEntities as collection identifier for RelEntity : {sRelEntity} is NullOrWhiteSpace.");
                return retVal;
            }
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETLINKEDENTITIES, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETLINKEDENTITIES, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The related entity type name and collection go to the service with the main
                    // entity.
                    retVal = channel.GetLinkedEntities(entity, sRelEntity, sCollectionIdentifier);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public Entity[] GetLinkedRelEntities(Entity entity, Entity oRelEntity, string sCollectionIdentifier)
        {
            // No guard on the collection identifier, matching the other variants that take a
            // related Entity object.
            Entity[] retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETLINKEDRELENTITIES, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETLINKEDRELENTITIES, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // Returns the service's linked entities for the given related entity and
                    // collection.
                    retVal = channel.GetLinkedRelEntities(entity, oRelEntity, sCollectionIdentifier);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        /// <summary>
        /// Adds a new entity.Only Case, Collectie and Document entity are supported
        /// </summary>
        /// <param name="ent"></param>
        /// <returns>Returns the newly added entity</returns>
        public Entity Insert(Entity ent)
        {
            Entity retVal = null;
            // MappingLogger receives the entity with the Insert label before the factory is
            // fetched, so an entry exists even for inserts that fail.
            MappingLogger.Log(ent, INSERT);
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            // The span's method label is the INSERT constant rather than a VelviViaConstants
            // value.
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_INSERT, SpanTypes.Connect, INSERT, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // Returns the entity as created by the service, which is a different object
                    // from the one passed in.
                    retVal = channel.Insert(ent);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public File InsertFile(File ent)
        {
            File retVal = null;
            // Uses the same Insert label as Insert, so MappingLogger does not distinguish file
            // inserts from other inserts.
            MappingLogger.Log(ent, INSERT);
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_INSERTFILE, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_INSERTFILE, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // Returns the service's File entity for the newly stored file.
                    retVal = channel.InsertFile(ent);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        /// <summary>
        /// Updates an existing entity.
        /// </summary>
        /// <param name="ent"></param>
        /// <returns>The updated entity</returns>
        public Entity Update(Entity ent)
        {
            Entity retVal = null;
            // MappingLogger gets the entity with the Update label before the call, as in
            // UpdateFile.
            MappingLogger.Log(ent, UPDATE);
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            // The span uses the UPDATE constant as its method label.
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_UPDATE, SpanTypes.Connect, UPDATE, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The updated entity returned by the service replaces nothing on the caller's
                    // object; the caller decides which one to keep.
                    retVal = channel.Update(ent);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        /// <summary>
        /// Updates existing entities.If there is any validation error for any entity, error will be thrown and no entities will be updated.
        /// </summary>
        /// <param name="entities"></param>
        /// <returns>updated entities</returns>
        public Entity[] UpdateEntities(Entity[] entities)
        {
            Entity[] retVal = null;
            // Batch update. No MappingLogger step here, unlike the single-entity Update.
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_UPDATEENTITIES, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_UPDATEENTITIES, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The whole array goes in one request, so the service's all-or-nothing rule
                    // from the summary applies to the single call.
                    retVal = channel.UpdateEntities(entities);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        /// <summary>
        /// Deletes an entity
        /// </summary>
        /// <param name="ent"></param>
        /// <returns>returns true if entities are successfully deleted.</returns>
        public bool Delete(Entity ent)
        {
            // Deletes one entity; the boolean is the service's result.
            var retVal = false;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_DELETE, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_DELETE, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // No MappingLogger step precedes the delete.
                    retVal = channel.Delete(ent);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        /// <summary>
        /// links an entity with another one
        /// </summary>
        /// <param name="ent1"></param>
        /// <param name="ent2"></param>
        /// <returns>returns true if entites are linked</returns>
        public bool LinkEntity(Entity ent1, Entity ent2)
        {
            // Plain link between two entities, without relation type or role.
            var retVal = false;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_LINKENTITY, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_LINKENTITY, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The two entities are sent in the order given, so the order decides which is
                    // the first side of the link.
                    retVal = channel.LinkEntity(ent1, ent2);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        /// <summary>
        /// unlinks the link creaed between two entities
        /// </summary>
        /// <param name="ent1"></param>
        /// <param name="ent2"></param>
        /// <returns></returns>
        public bool UnlinkEntity(Entity ent1, Entity ent2)
        {
            // Plain unlink between two entities; the counterpart of LinkEntity.
            var retVal = false;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_UNLINKENTITY, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_UNLINKENTITY, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // Returns the service's boolean without interpretation.
                    retVal = channel.UnlinkEntity(ent1, ent2);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        /// <summary>
        /// links an entity with other entities
        /// </summary>
        /// <param name="ent"></param>
        /// <param name="entities"></param>
        /// <returns></returns>
        public bool LinkEntities(Entity ent, Entity[] entities)
        {
            // Links one entity to several others in a single service call.
            var retVal = false;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_LINKENTITIES, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_LINKENTITIES, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // An empty or null array is forwarded as is; no check happens on this side.
                    retVal = channel.LinkEntities(ent, entities);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        /// <summary>
        /// unlinks the links between the entity and the other entities
        /// </summary>
        /// <param name="ent"></param>
        /// <param name="entities"></param>
        /// <returns></returns>
        public bool UnlinkEntities(Entity ent, Entity[] entities)
        {
            // Removes the links from one entity to several others in one call.
            var retVal = false;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_UNLINKENTITIES, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_UNLINKENTITIES, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The service's boolean covers the whole batch, not each link.
                    retVal = channel.UnlinkEntities(ent, entities);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        /// <summary>
        /// adds new entities
        /// </summary>
        /// <param name="entities"></param>
        /// <returns>returns the newly added entities</returns>
        public Entity[] InsertEntities(Entity[] entities)
        {
            // Batch insert. Unlike Insert, the entities are not handed to MappingLogger.
            Entity[] retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_INSERTENTITIES, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_INSERTENTITIES, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // Returns the new entities as created by the service.
                    retVal = channel.InsertEntities(entities);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        /// <summary>
        /// deletes entities
        /// </summary>
        /// <param name="entities"></param>
        /// <returns>returns true if entities are deleted successfully</returns>
        public bool DeleteEntities(Entity[] entities)
        {
            // Batch delete; one boolean covers the whole array.
            var retVal = false;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_DELETEENTITIES, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_DELETEENTITIES, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The entities are forwarded unchanged in one request.
                    retVal = channel.DeleteEntities(entities);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        /// <summary>
        /// checks in an entity
        /// </summary>
        /// <param name="ent"></param>
        /// <returns>returns the entity being checked in</returns>
        public Entity CheckIn(Entity ent)
        {
            // Checks an entity in and returns the entity as the service sends it back.
            Entity retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_CHECKIN, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_CHECKIN, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The result is a new object from the service, not the argument.
                    retVal = channel.CheckIn(ent);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        /// <summary>
        /// checks out an entity
        /// </summary>
        /// <param name="ent"></param>
        /// <returns>returns the entity being checked out</returns>
        public Entity CheckOut(Entity ent)
        {
            // Checks an entity out; the counterpart of CheckIn.
            Entity retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_CHECKOUT, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_CHECKOUT, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);
                    
                    // Returns the service's view of the checked-out entity.
                    retVal = channel.CheckOut(ent);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        /// <summary>
        /// Provides the Table IDs for all collections 
        /// </summary>
        /// <param name="sEntityType">
        /// The entity type for which the collection identifiers are required.
        /// Possible values: CASE | DOCUMENT | SUBJECT | COMPANY | CITIZEN | EMPLOYEE | USER
        /// </param>
        /// <returns>returns the collection identifiers in a datatable</returns>
        public DataTable GetCollectionIdentifiers(string sEntityType)
        {
            // Same service operation that IsValid uses as its probe, here with the caller's entity
            // type and the DataTable returned.
            DataTable retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETCOLLECTIONIDENTIFIERS, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETCOLLECTIONIDENTIFIERS, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The DataTable is deserialized from the response; a large table is bounded by
                    // the int.MaxValue receive limit.
                    retVal = channel.GetCollectionIdentifiers(sEntityType);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        /// <summary>
        /// This function get possible values for a Drop down type  (Reference type) property. 
        /// </summary>
        /// <param name="ent">object reference to the entity which determines the identifier and Collection to use</param>
        /// <param name="sPropertyName">The Property Name in the ent entity</param>
        /// <param name="sStartsWith">OPTIONAL: If only a part of the possible values should be returned. Then use this field to return only the values starting with this one. Search is not case sensitive</param>
        /// <param name="lstUpperLevelValues"> OPTIONAL: Array of branches if this is a tree-item in Connect (currently only organization tree)</param>
        /// <returns>Dictionary of values with displayednames and values</returns>
        public Dictionary<string, string> GetPossibleTableValues(Entity ent, string sPropertyName, string sStartsWith, string[] lstUpperLevelValues)
        {
            // Reads the choices for a reference-type property; the optional arguments are
            // forwarded even when null.
            Dictionary<string, string> retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETPOSSIBLETABLEVALUES, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETPOSSIBLETABLEVALUES, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // Returns the service's dictionary as is, with no sorting or filtering on this
                    // side.
                    retVal = channel.GetPossibleTableValues(ent, sPropertyName, sStartsWith, lstUpperLevelValues);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public bool LinkEntityWithRelationType(Entity oEntity1, Entity oEntity2, EntityRelationType enumEntityRelType)
        {
            // Links two entities with a given relation type; the counterpart of
            // UnlinkEntityWithRelationType.
            var retVal = false;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_LINKENTITYWITHRELATIONTYPE, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_LINKENTITYWITHRELATIONTYPE, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The relation type is sent unchanged.
                    retVal = channel.LinkEntityWithRelationType(oEntity1, oEntity2, enumEntityRelType);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;

        }
        /// <summary>
        /// VelviVia.Entities.Document related methods
        /// </summary>
        /// <param name="sIdentifier"></param>
        /// <returns></returns>
        public Document GetDocument(string sIdentifier)
        {
            // Single document lookup by identifier.
            Document retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETDOCUEMNT, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETDOCUEMNT, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // Returns the service's Document or null.
                    retVal = channel.GetDocument(sIdentifier);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public Document GetDocumentFromCollection(string sIdentifier, string sCollectionIdentifier)
        {
            // Document lookup scoped to one collection.
            Document retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETDOCUMENTFROMCOLLECTION, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETDOCUMENTFROMCOLLECTION, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // Both strings pass through unchanged.
                    retVal = channel.GetDocumentFromCollection(sIdentifier, sCollectionIdentifier);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public Document[] GetDocuments(string[] saIdentifiers, string[] saCollectionIdentifiers)
        {
            // Batch document lookup from two arrays.
            Document[] retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETDOCUMENTS, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETDOCUMENTS, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The arrays go in one request, with no length check.
                    retVal = channel.GetDocuments(saIdentifiers, saCollectionIdentifiers);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public Document[] GetDocumentsFromCollection(string sCollectionIdentifier, Filter filter)
        {
            // Documents of one collection matching the filter.
            Document[] retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETDOCUMENTSFROMCOLLECTION, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETDOCUMENTSFROMCOLLECTION, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The filter is applied by the service.
                    retVal = channel.GetDocumentsFromCollection(sCollectionIdentifier, filter);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public BAGObject GetBAGObject(string sIdentifier)
        {
            // Single BAGObject lookup by identifier.
            BAGObject retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETBAGOBJECT, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETBAGOBJECT, url);
            
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // Returns the service's BAGObject or null.
                    retVal = channel.GetBAGObject(sIdentifier);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public BAGObject GetBAGObjectFromCollection(string sIdentifier, string sCollectionIdentifier)
        {
            // BAGObject lookup scoped to one collection.
            BAGObject retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETBAGOBJECTFROMCOLLECTION, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETBAGOBJECTFROMCOLLECTION, url);
            
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // Both identifiers are forwarded unchanged.
                    retVal = channel.GetBAGObjectFromCollection(sIdentifier, sCollectionIdentifier);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public BAGObject[] GetBAGObjects(string[] saIdentifiers, string[] saCollectionIdentifiers)
        {
            // Batch BAGObject lookup from two arrays.
            BAGObject[] retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETBAGOBJECTS, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETBAGOBJECTS, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The whole result array arrives in one response.
                    retVal = channel.GetBAGObjects(saIdentifiers, saCollectionIdentifiers);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public BAGObject[] GetBagObjectsFromCollection(string sCollectionIdentifier, Filter filter)
        {
            // BAGObjects of one collection matching the filter; the method name's casing matches
            // the service operation it calls.
            BAGObject[] retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETBAGOBJECTSFROMCOLLECTION, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETBAGOBJECTSFROMCOLLECTION, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // Forwarded to GetBagObjectsFromCollection on the channel with the same
                    // arguments.
                    retVal = channel.GetBagObjectsFromCollection(sCollectionIdentifier, filter);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public Company GetCompany(string sIdentifier)
        {
            // Single company lookup by identifier.
            Company retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETCOMPANY, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETCOMPANY, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // Returns the service's Company or null.
                    retVal = channel.GetCompany(sIdentifier);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public Company GetCompanyFromCollection(string sIdentifier, string sCollectionIdentifier)
        {
            // Company lookup scoped to one collection.
            Company retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETCOMPANYFROMCOLLECTION, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETCOMPANYFROMCOLLECTION, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // Both strings pass through unchanged.
                    retVal = channel.GetCompanyFromCollection(sIdentifier, sCollectionIdentifier);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public Company[] GetCompanies(string[] saIdentifiers, string[] saCollectionIdentifiers)
        {
            // Batch company lookup from two arrays.
            Company[] retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETCOMPANIES, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETCOMPANIES, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // One request carries both arrays.
                    retVal = channel.GetCompanies(saIdentifiers, saCollectionIdentifiers);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public Company[] GetCompaniesFromCollection(string sCollectionIdentifier, Filter filter)
        {
            // Companies of one collection matching the filter.
            Company[] retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETCOMPANIESFROMCOLLECTION, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETCOMPANIESFROMCOLLECTION, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The filter is applied by the service.
                    retVal = channel.GetCompaniesFromCollection(sCollectionIdentifier, filter);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public CompanyNHR GetCompanyNHR(string sIdentifier)
        {
            // Single CompanyNHR lookup by identifier.
            CompanyNHR retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETCOMPANYNHR, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETCOMPANYNHR, url);
            
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // Returns the service's CompanyNHR or null.
                    retVal = channel.GetCompanyNHR(sIdentifier);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public CompanyNHR GetCompanyNHRFromCollection(string sIdentifier, string sCollectionIdentifier)
        {
            // CompanyNHR lookup scoped to one collection.
            CompanyNHR retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETCOMPANYNHRFROMCOLLECTION, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETCOMPANYNHRFROMCOLLECTION, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // Both identifiers are forwarded unchanged.
                    retVal = channel.GetCompanyNHRFromCollection(sIdentifier, sCollectionIdentifier);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public CompanyNHR[] GetCompanyNHRs(string[] saIdentifiers, string[] saCollectionIdentifiers)
        {
            // Batch CompanyNHR lookup from two arrays.
            CompanyNHR[] retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETCOMPANYNHRS, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETCOMPANYNHRS, url);
           
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The arrays are sent in one request.
                    retVal = channel.GetCompanyNHRs(saIdentifiers, saCollectionIdentifiers);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public CompanyNHR[] GetCompanyNHRsFromCollection(string sCollectionIdentifier, Filter filter)
        {
            // CompanyNHRs of one collection matching the filter.
            CompanyNHR[] retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETCOMPANYNHRSFROMCOLLECTION, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETCOMPANYNHRSFROMCOLLECTION, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The filter is applied by the service.
                    retVal = channel.GetCompanyNHRsFromCollection(sCollectionIdentifier, filter);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public VelviVia.Entities.Case GetCase(string sIdentifier)
        {
            // The type is written as VelviVia.Entities.Case through the global alias at the top of
            // the namespace; the alias keeps the name from resolving inside this namespace.
            VelviVia.Entities.Case retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETCASE, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETCASE, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // Returns the service's case or null.
                    retVal = channel.GetCase(sIdentifier);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public VelviVia.Entities.Case GetCaseFromCollection(string sIdentifier, string sCollectionIdentifier)
        {
            // Case lookup scoped to one collection.
            VelviVia.Entities.Case retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETCASEFROMCOLLECTION, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETCASEFROMCOLLECTION, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // Both strings pass through unchanged.
                    retVal = channel.GetCaseFromCollection(sIdentifier, sCollectionIdentifier);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public VelviVia.Entities.Case[] GetCases(string[] saIdentifiers, string[] saCollectionIdentifiers)
        {
            // Batch case lookup from two arrays.
            VelviVia.Entities.Case[] retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETCASES, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETCASES, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The whole array of cases arrives in one response.
                    retVal = channel.GetCases(saIdentifiers, saCollectionIdentifiers);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public VelviVia.Entities.Case[] GetCasesFromCollection(string sCollectionIdentifier, Filter filter)
        {
            // Cases of one collection matching the filter.
            VelviVia.Entities.Case[] retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETCASESFROMCOLLECTION, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETCASESFROMCOLLECTION, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The filter is applied by the service.
                    retVal = channel.GetCasesFromCollection(sCollectionIdentifier, filter);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public CaseType GetCaseType(string sIdentifier)
        {
            // Cache key built from the identifier, so "A" gives "CASETYPE-A"; a null identifier
            // gives "CASETYPE-" because string concatenation treats null as empty.
            string caseTypeCacheKey = "CASETYPE-" + sIdentifier;
            CaseType caseType = CacheManager.Get<CaseType>(caseTypeCacheKey);
            // A cache hit returns before any factory, channel or span is created.
            if (caseType != null)
            {
                Logger.Debug("Providing CaseType data from cache. for Identifier:" + sIdentifier);
                return caseType;
            }
            CaseType retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETCASETYPE, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETCASETYPE, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    retVal = channel.GetCaseType(sIdentifier);
                    // Only a non-null case type is cached, so a null reply is fetched again on the
                    // next call.
                    if (retVal != null)
                    {
                        // The TimeSpan is hours, minutes, seconds, so a
                        // CASE_TYPES_CACHING_TIMEINMINUTES of 60 gives 01:00:00.
                        CacheManager.SetWithSlidingExpiration(caseTypeCacheKey, retVal, new TimeSpan(0, VelviViaConstants.CASE_TYPES_CACHING_TIMEINMINUTES, 0));
                    }
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public CaseType GetCaseTypeFromCollection(string sIdentifier, string sCollectionIdentifier)
        {
            // The key carries both values, so identifier "A" in collection "B" gives
            // "CASETYPE-A-B".
            string caseTypeCacheKey = "CASETYPE-" + sIdentifier + "-" + sCollectionIdentifier;
            CaseType caseType = CacheManager.Get<CaseType>(caseTypeCacheKey);
            // Returns the cached case type without any service call.
            if (caseType != null)
            {
                Logger.Debug("Providing CaseType data from cache. for Identifier:" + sIdentifier + " and CollectionIdentifier:" + sCollectionIdentifier);
                return caseType;
            }
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            CaseType retVal = null;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETCASETYPEFROMCOLLECTION, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETCASETYPEFROMCOLLECTION, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    retVal = channel.GetCaseTypeFromCollection(sIdentifier, sCollectionIdentifier);
                    // As in GetCaseType, null results are not stored.
                    if (retVal != null)
                    {
                        // Uses the same caching period as GetCaseType.
                        CacheManager.SetWithSlidingExpiration(caseTypeCacheKey, retVal, new TimeSpan(0, VelviViaConstants.CASE_TYPES_CACHING_TIMEINMINUTES, 0));
                    }
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public CaseType[] GetCaseTypes(string[] saIdentifiers, string[] saCollectionIdentifiers)
        {
            // Batch case type lookup. Unlike the single lookups, it is not cached.
            CaseType[] retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETCASETYPES, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETCASETYPES, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // Every call goes to the service with both arrays.
                    retVal = channel.GetCaseTypes(saIdentifiers, saCollectionIdentifiers);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public CaseType[] GetCaseTypesFromCollection(string sCollectionIdentifier, Filter filter)
        {
            // Case types of one collection matching the filter; also not cached.
            CaseType[] retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETCASETYPESFROMCOLLECTION, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETCASETYPESFROMCOLLECTION, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The filter is applied by the service.
                    retVal = channel.GetCaseTypesFromCollection(sCollectionIdentifier, filter);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public VelviVia.Entities.Government.Citizen GetCitizen(string sIdentifier)
        {
            // Citizen comes from the Government namespace imported at the top.
            Citizen retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETCITIZEN, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETCITIZEN, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // Returns the service's Citizen or null.
                    retVal = channel.GetCitizen(sIdentifier);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public VelviVia.Entities.Government.Citizen GetCitizenFromCollection(string sIdentifier, string sCollectionIdentifier)
        {
            // Citizen lookup scoped to one collection.
            Citizen retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETCITIZENFROMCOLLECTION, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETCITIZENFROMCOLLECTION, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // Both strings pass through unchanged.
                    retVal = channel.GetCitizenFromCollection(sIdentifier, sCollectionIdentifier);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public VelviVia.Entities.Government.Citizen[] GetCitizens(string[] saIdentifiers, string[] saCollectionIdentifiers)
        {
            // Batch citizen lookup from two arrays.
            Citizen[] retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETCITIZENS, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETCITIZENS, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The arrays go in one request.
                    retVal = channel.GetCitizens(saIdentifiers, saCollectionIdentifiers);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public VelviVia.Entities.Government.Citizen[] GetCitizensFromCollection(string sCollectionIdentifier, Filter filter)
        {
            // Citizens of one collection matching the filter.
            Citizen[] retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETCITIZENSFROMCOLLECTION, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETCITIZENSFROMCOLLECTION, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The filter is applied by the service.
                    retVal = channel.GetCitizensFromCollection(sCollectionIdentifier, filter);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public Folder GetFolder(string sIdentifier)
        {
            // Single folder lookup by identifier.
            Folder retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETFOLDER, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETFOLDER, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // Returns the service's Folder or null.
                    retVal = channel.GetFolder(sIdentifier);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public Folder GetFolderFromCollection(string sIdentifier, string sCollectionIdentifier)
        {
            // Folder lookup scoped to one collection.
            Folder retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETFOLDERFROMCOLLECTION, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETFOLDERFROMCOLLECTION, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // Both identifiers are forwarded unchanged.
                    retVal = channel.GetFolderFromCollection(sIdentifier, sCollectionIdentifier);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public Folder[] GetFolders(string[] saIdentifiers, string[] saCollectionIdentifiers)
        {
            // Batch folder lookup from two arrays.
            Folder[] retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETFOLDERS, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETFOLDERS, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The whole folder array arrives in one response.
                    retVal = channel.GetFolders(saIdentifiers, saCollectionIdentifiers);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public Folder[] GetFoldersFromCollection(string sCollectionIdentifier, Filter filter)
        {
            // Folders of one collection matching the filter.
            Folder[] retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_GETFOLDERSFROMCOLLECTION, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_GETFOLDERSFROMCOLLECTION, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The filter is applied by the service.
                    retVal = channel.GetFoldersFromCollection(sCollectionIdentifier, filter);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public bool LogAudit(Entity ent, string sAuditMessage)
        {
            // Sends an audit message for an entity; the boolean is the service's result.
            var retVal = false;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_LOGAUDIT, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_LOGAUDIT, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The message text is forwarded as given.
                    retVal = channel.LogAudit(ent, sAuditMessage);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public bool UpdateIdentifier(Entity ent, string sIdentifier)
        {
            // Changes an entity's identifier on the service; the boolean reports the service's
            // result.
            var retVal = false;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_UPDATEIDENTIFIER, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_UPDATEIDENTIFIER, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // The new identifier is sent alongside the entity.
                    retVal = channel.UpdateIdentifier(ent, sIdentifier);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public FilePart DownloadFilePart(File ent, string sPartDownloadToken, FileVersion fVersion, bool bAsPDF)
        {
            // Fetches one part of a file, keyed by a part download token, optionally as PDF and
            // for a given version.
            FilePart retVal = null;
            var factory = GetFactory();
            IEntityService channel = factory.CreateChannel();
            var client = (IClientChannel)channel;
            var span = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_DOWNLOADFILEPART, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_DOWNLOADFILEPART, url);
            try
            {
                using (new OperationContextScope(client))
                {
                    MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                    var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                    OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                    // Each part needs its own call; any sequencing of tokens across calls is left
                    // to the caller.
                    retVal = channel.DownloadFilePart(ent, sPartDownloadToken, fVersion, bAsPDF);
                }
                this.CloseChannel(client);
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e.Message, e);
                client.Abort();
                throw;
            }
            span?.End();
            return retVal;
        }

        public string UploadFilePart(byte[] baFileData, File oFileEntity, string sPartUploadToken, bool bEndUpload)
        {
            string retVal = null;
            // One span covers every attempt, and it is ended only after an attempt succeeds.
            var parentSpan = Transaction.CreateSpanForCurrentTransaction(VelviViaConstants.SPAN_NAME_UPLOADFILEPART, SpanTypes.Connect, VelviViaConstants.SPAN_METHOD_UPLOADFILEPART, url);
            // Convert.ToInt32 turns a null setting into 0, which means no retries. A non-numeric
            // value throws FormatException before any attempt.
            int maxCount = Convert.ToInt32(EnvironmentVariable.Get($"{AppConstants.STUF_CONNECT_CALL_MAX_RETRY_COUNT_KEY}"));
            // Counts retries made so far, not attempts. With maxCount 2 the part is sent up to
            // three times, and the third failure is rethrown.
            int currentCount = 0;
            bool retry;
            // Declared outside the loop so the catch can close whatever channel the latest attempt
            // created.
            IEntityService channel = null;
            IClientChannel client = null;
            do
            {
                try
                {
                    // The factory and channel are fetched inside the try on every attempt, so a
                    // GetFactory failure is retried too, and a factory left Faulted is rebuilt by
                    // GetFactory on the next pass.
                    var factory = GetFactory();
                    channel = factory.CreateChannel();
                    client = (IClientChannel)channel;
                    using (new OperationContextScope(client))
                    {
                        MessageHeader<string> apmHeader = new MessageHeader<string>(Agent.GetCurrentDistributedTracingData() ?? string.Empty);
                        var untypedApmHeader = apmHeader.GetUntypedHeader(VelviViaConstants.OPERATION_CONTEXT_HEADER_NAME, VelviViaConstants.OPERATION_CONTEXT_HEADER_XMLNS);
                        OperationContext.Current.OutgoingMessageHeaders.Add(untypedApmHeader);

                        // The same bytes, file entity, token and end flag are sent on every
                        // attempt.
                        retVal = channel.UploadFilePart(baFileData, oFileEntity, sPartUploadToken, bEndUpload);
                        // Set only after the service returned, which ends the loop.
                        retry = false;
                    }
                    this.CloseChannel(client);
                }
                catch (global::System.Exception e)
                {
                    // CloseChannel is used rather than Abort here. It aborts a Faulted channel and
                    // returns at once for null, which happens when the first attempt fails before
                    // a channel exists.
                    this.CloseChannel(client);
                    // Worked case with maxCount 1: the first failure has currentCount 0, and 0 <
                    // 1, so it retries; the second failure has currentCount 1 and is rethrown.
                    retry = currentCount < maxCount;
                    if (retry)
                    {
                        // Thread.Sleep takes milliseconds, so the interval setting is read as
                        // milliseconds and blocks the calling thread; a null setting converts to 0
                        // and the retry starts immediately.
                        System.Threading.Thread.Sleep(Convert.ToInt32(EnvironmentVariable.Get($"{AppConstants.STUF_CONNECT_CALL_RETRY_INTERVAL_KEY}")));
                        currentCount++;
                        // The logged attempt number is the retry count after the increment, so the
                        // first retry logs 1.
                        Logger.ErrorFormat(string.Format("Retrying to upload file part using connect service. Attempt : {0}", currentCount));
                    }
                    else
                    {
                        Logger.ErrorFormat("Max retry reached or not set, Could not upload file part using connect service");
                        Logger.Error(e.Message, e);
                        // The bare throw keeps the last attempt's exception and stack trace;
                        // earlier failures show up only as retry notices.
                        throw;
                    }
                }
            } while (retry);
            parentSpan?.End();
            // Holds the value from the successful attempt; apart from the throw, a successful
            // attempt is the only way out of the loop.
            return retVal;
        }
        #region
        /// <summary>
        /// Builds a new entityServiceClient from url, userName and password. Any failure is logged
        /// and turned into a VelviViaBusinessException with ERROR00002, which hides the original
        /// exception type from callers.
        /// </summary>
        private void InitEntityService()
        {
            try
            {
                Logger.Debug("Initializing VelviVia EntityService....");
                // Stays false for a null or empty URL, which takes the parameterless branch below
                // anyway.
                bool isHttps = false;
                EndpointAddress address = null;
                if (!string.IsNullOrEmpty(url))
                {
                    // Only the scheme prefix decides, compared without regard to case, so an
                    // upper-case HTTPS prefix also counts.
                    isHttps = url.StartsWith("https", StringComparison.OrdinalIgnoreCase);
                }

                // A new binding is built on each call, so every rebuilt client has a binding
                // object of its own.
                var binding = new WSHttpBinding();
                binding.Name = "WSHttpBinding_IEntityService";
                // All four timeouts share SERVICE_TIMEOUT_MINUTES. The TimeSpan is hours, minutes,
                // seconds, so a value of 5 gives 00:05:00.
                binding.CloseTimeout = new TimeSpan(0, VelviViaConstants.SERVICE_TIMEOUT_MINUTES, 0);
                binding.OpenTimeout = new TimeSpan(0, VelviViaConstants.SERVICE_TIMEOUT_MINUTES, 0);
                binding.ReceiveTimeout = new TimeSpan(0, VelviViaConstants.SERVICE_TIMEOUT_MINUTES, 0);
                binding.SendTimeout = new TimeSpan(0, VelviViaConstants.SERVICE_TIMEOUT_MINUTES, 0);
                binding.BypassProxyOnLocal = false;
                binding.TransactionFlow = false;
                binding.MessageEncoding = WSMessageEncoding.Text;
                binding.TextEncoding = System.Text.Encoding.UTF8;
                binding.UseDefaultWebProxy = true;
                binding.AllowCookies = false;
                binding.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;
                // Reliable sessions are off. Reinitialize still reads the inactivity timeout set
                // next, using it as its own idle limit for rebuilding the client.
                binding.ReliableSession.Enabled = false;
                binding.ReliableSession.InactivityTimeout = new TimeSpan(0, VelviViaConstants.INACTIVITY_TIMEOUT_MINUTES, 0);
                binding.ReliableSession.Ordered = true;
                // A pool size of 0 means message buffers are not pooled and are allocated for each
                // message.
                binding.MaxBufferPoolSize = 0;
                // int.MaxValue, about 2 GB, lets large downloads and result arrays through; the
                // reader quotas below raise the string and array limits to match.
                binding.MaxReceivedMessageSize = int.MaxValue;
                binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
                binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
                // User-name credentials travel inside the SOAP message in both security modes set
                // below.
                binding.Security.Message.ClientCredentialType = MessageCredentialType.UserName;
                // With negotiation off the client must already hold the service certificate, which
                // is why the message-security branch puts it into the endpoint identity.
                binding.Security.Message.NegotiateServiceCredential = false;
                Logger.DebugFormat("Connect Url provided ={0}",url);
                if (!string.IsNullOrWhiteSpace(url))
                {
                    if (isHttps)
                    {

                        // TLS secures the connection while the user name token travels in the
                        // message; no transport-level client credential is sent.
                        binding.Security.Mode = SecurityMode.TransportWithMessageCredential;
                        binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
                        if (connectHttpsOffloading)
                        {
                            // Without a security context, each request carries the user name token
                            // itself rather than a token agreed once per session.
                            binding.Security.Message.EstablishSecurityContext = false;
                        }
                        // No identity is attached to the address; the service is authenticated by
                        // its TLS certificate.
                        address = new EndpointAddress(url);
                    }
                    else
                    {
                        // Plain HTTP gets message-level security based on the embedded service
                        // certificate.
                        binding.Security.Mode = SecurityMode.Message;
                        // Under Mono each message carries the credentials, as 209 takes them there: Mono's WCF keeps no security session.
                        binding.Security.Message.EstablishSecurityContext = System.Type.GetType("Mono.Runtime") == null;
                        // Null when the resource is missing. CreateX509CertificateIdentity then
                        // throws ArgumentNullException, which the catch turns into ERROR00002.
                        var certificate = GetConnectCertificate();

                        // The certificate becomes the expected identity of the service, and
                        // GetFactory later checks its Handle to detect when it has been emptied.
                        address = new EndpointAddress(new Uri(url), EndpointIdentity.CreateX509CertificateIdentity(certificate));
                    }

                    // The new proxy takes the binding and address built above.
                    entityServiceClient = new Proxy.EntityServiceClient(binding, address);
                }
                else
                {
                    // With a blank URL the parameterless proxy constructor is used, and the
                    // binding built above is not applied.
                    entityServiceClient = new Proxy.EntityServiceClient();
                }
                // Credentials are set in either branch whenever ClientCredentials exists, and
                // GetFactory copies them from here into the factory.
                if (entityServiceClient.ClientCredentials != null)
                {
                    Logger.DebugFormat("UserName={0}", userName);
                    if (string.IsNullOrWhiteSpace(password))
                    {
                        // An empty or whitespace password only produces a warning and is then
                        // applied as it is.
                        Logger.WarnFormat("Provided password is empty.");
                    }
                    entityServiceClient.ClientCredentials.UserName.UserName = userName;
                    entityServiceClient.ClientCredentials.UserName.Password = password;
                }
                Logger.Debug("Successfully initialized the service.");
            }
            catch (global::System.Exception e)
            {
                // The full exception, stack included, goes to the log because the exception thrown
                // next carries only the error code.
                Logger.ErrorFormat("Failed to initiate  VelviVia EntityService.{0}{1}", System.Environment.NewLine, e);
                // Callers receive VelviViaBusinessException with ERROR00002 and no inner
                // exception, whatever failed.
                throw new VelviViaBusinessException(VelviViaErrorCodes.ERROR00002);
            }
        }
        /// <summary>
        /// reinitializes the service  after InactivityTimeout
        /// </summary>
        private void Reinitialize()
        {
            try
            {
                // Time since the previous access, or since construction, where the field gets its
                // first value.
                TimeSpan inactiveTime = DateTime.Now.Subtract(lastRetrievalDate);
                Logger.Debug("Last Service instance access time is " + lastRetrievalDate.ToString());
                Logger.Debug("Time difference between current and last access time is " + inactiveTime.ToString());
                Logger.DebugFormat("((WSHttpBinding)entityServiceClient.Endpoint.Binding).ReliableSession.InactivityTimeout) : {0}", ((WSHttpBinding)entityServiceClient.Endpoint.Binding).ReliableSession.InactivityTimeout);
                // The client is rebuilt when it is null, in any state other than Created or
                // Opened, or idle longer than the binding's InactivityTimeout. With a 10-minute
                // timeout, an access 12 minutes after the previous one rebuilds it, and one after
                // 9 minutes does not.
                if (entityServiceClient == null || ((entityServiceClient.State != CommunicationState.Opened && entityServiceClient.State != CommunicationState.Created) || inactiveTime > ((WSHttpBinding)entityServiceClient.Endpoint.Binding).ReliableSession.InactivityTimeout))
                {
                    if (entityServiceClient != null)
                    {
                        Logger.DebugFormat("EntityServiceClient  is in '{0}' state, recreating the object.", entityServiceClient.State.ToString());
                    }

                    // Rebuilding the client leaves _factory alone; a factory picks up the new
                    // client only when GetFactory finds it null or Faulted.
                    InitEntityService(); //reinitialize service object
                }
                // Updated on every pass, whether or not a rebuild happened, so the idle clock
                // restarts with each access.
                lastRetrievalDate = DateTime.Now;
            }
            catch (VelviViaBusinessException)
            {
                // A VelviViaBusinessException from InitEntityService passes through unchanged, so
                // its error code is not wrapped twice.
                throw;
            }
            catch (global::System.Exception e)
            {
                Logger.Error(e, e);
                // Any other error is logged and replaced with the same ERROR00002 code, so callers
                // see one exception type from both catch branches.
                throw new VelviViaBusinessException(VelviViaErrorCodes.ERROR00002);
            }
        }
        /// <summary>
        /// Loads the service certificate from an embedded resource named after the assembly plus
        /// ".velvivia_cert.p12". Returns null when the resource is not present.
        /// </summary>
        private static X509Certificate2 GetConnectCertificate()
        {
            // Create certificate
            X509Certificate2 result = null;

            // The resource is looked up in the assembly that contains this class.
            Assembly exe = System.Reflection.Assembly.GetExecutingAssembly();
            if (exe != null)
            {
                // The resource name is the assembly's simple name followed by .velvivia_cert.p12,
                // so an assembly named MyAssembly gives MyAssembly.velvivia_cert.p12.
                // GetManifestResourceStream returns null when no such resource exists.
                using (Stream sourceStream = exe.GetManifestResourceStream(exe.GetName().Name + ".velvivia_cert.p12"))
                {
                    if (sourceStream != null)
                    {
                        // ReadToEnd supplies the whole resource as one array for the
                        // X509Certificate2 constructor. If the container cannot be read, this
                        // constructor throws, and the exception reaches InitEntityService's catch.
                        result = new X509Certificate2(ReadToEnd(sourceStream), "<certificate-password>");
                    }
                }
            }
            // Null when the assembly or the resource is missing.
            return result;
        }

        private static byte[] ReadToEnd(System.IO.Stream stream)
        {
            // The caller's position is saved and restored in finally, and reading always starts
            // from position 0, so the stream must support seeking.
            long originalPosition = stream.Position;
            stream.Position = 0;

            try
            {
                // Starts at 4096 bytes and doubles as needed.
                byte[] readBuffer = new byte[4096];

                int totalBytesRead = 0;
                int bytesRead;

                // Each Read fills the free tail of the buffer. A return of 0 means the end of the
                // stream, since the requested count is positive whenever data may remain.
                while ((bytesRead = stream.Read(readBuffer, totalBytesRead, readBuffer.Length - totalBytesRead)) > 0)
                {
                    totalBytesRead += bytesRead;

                    // When the buffer is exactly full, one probe byte decides whether to grow it;
                    // -1 means the stream ended right at the boundary.
                    if (totalBytesRead == readBuffer.Length)
                    {
                        int nextByte = stream.ReadByte();
                        if (nextByte != -1)
                        {
                            // Worked case for 5000 bytes: the first reads fill 4096, the probe
                            // reads byte 4097, and the buffer grows to 8192 with a total of 4097.
                            // The next Read returns the remaining 903 bytes, and the one after
                            // returns 0.
                            byte[] temp = new byte[readBuffer.Length * 2];
                            Buffer.BlockCopy(readBuffer, 0, temp, 0, readBuffer.Length);
                            Buffer.SetByte(temp, totalBytesRead, (byte)nextByte);
                            readBuffer = temp;
                            // The probe byte is counted here because it was not read through Read.
                            totalBytesRead++;
                        }
                    }
                }

                byte[] buffer = readBuffer;
                // A trimmed copy is made when the buffer has spare room, so 5000 bytes in an
                // 8192-byte buffer give a 5000-byte array. A stream of exactly 4096 bytes returns
                // the buffer itself, and an empty stream gives an empty array.
                if (readBuffer.Length != totalBytesRead)
                {
                    buffer = new byte[totalBytesRead];
                    Buffer.BlockCopy(readBuffer, 0, buffer, 0, totalBytesRead);
                }
                return buffer;
            }
            finally
            {
                // Runs even when a Read throws, so the caller's position is restored either way.
                stream.Position = originalPosition;
            }
        }
        #endregion
    }
}
