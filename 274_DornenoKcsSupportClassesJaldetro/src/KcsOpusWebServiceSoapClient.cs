/*
 * Wraps a generated SOAP proxy behind IKcsOpusWebServiceSoapClient so that callers can hold an
 * interface instead of the proxy. Every service method hands its arguments straight to the wrapped
 * proxy and returns its result unchanged. Dispose shuts the channel down according to its
 * communication state. After Dispose the wrapped proxy is null, so any further service call throws
 * NullReferenceException.
 */
using Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService;
using log4net;
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Dorneno.Kcs.SupportClasses.Jaldetro
{
    public class KcsOpusWebServiceSoapClient : IKcsOpusWebServiceSoapClient, IDisposable
    {
        /// <summary>
        /// Set by each constructor and cleared by Dispose; all service calls go through it.
        /// </summary>
        private OpusWebServiceSoapClient client;
        private ILog logger = LogManager.GetLogger(typeof(KcsOpusWebServiceSoapClient));

        public KcsOpusWebServiceSoapClient()
        {
            this.client = new OpusWebServiceSoapClient();
        }

        /// <summary>
        /// Adopts a proxy the caller built, and takes over its shutdown in Dispose.
        /// </summary>
        public KcsOpusWebServiceSoapClient(OpusWebServiceSoapClient client)
        {
            this.client = client;
        }

        /// <summary>
        /// The binding and address decide how and where the proxy talks, without any configuration
        /// file.
        /// </summary>
        public KcsOpusWebServiceSoapClient(Binding binding, EndpointAddress remoteAddress)
        {
            client = new OpusWebServiceSoapClient(binding, remoteAddress);
        }

        public SessionTO StartSession(string username, string password, Guid applicationId)
        {
            logger.Debug("credentails while starting the session");
            logger.Debug("Username : " + username);
            logger.Debug("Application id " + applicationId.ToString());
            // The password is passed on but left out of the debug log above.
            return client.StartSession(username, password, applicationId);
        }

        public EntityTO GetEntity(Guid sessionId, Guid entityId)
        {
            return client.GetEntity(sessionId, entityId);
        }

        public EntityTypeTO[] GetEntityTypes(Guid sessionId)
        {
            return client.GetEntityTypes(sessionId);
        }

        public MainPropertyCategoryTO[] GetMainPropertyCategories(Guid sessionId)
        {
            return client.GetMainPropertyCategories(sessionId);
        }

        public PropertyTO[] GetProperties(Guid sessionId, Guid entityTypeId)
        {
            return client.GetProperties(sessionId, entityTypeId);
        }

        public PropertyValueTO GetPropertyValue(Guid sessionId, Guid entityId, Guid propertyId)
        {
            return client.GetPropertyValue(sessionId, entityId, propertyId);
        }

        public SessionTO ActivateSession(Guid sessionId, string username, string password)
        {
            return client.ActivateSession(sessionId, username, password);
        }

        public SearchResultTO[] ExecuteSearchCommand(Guid sessionId, SearchCommandTO command)
        {
            return client.ExecuteSearchCommand(sessionId, command);
        }


        /// <summary>
        /// Calling Dispose again is harmless, because the null check skips the shutdown once client
        /// has been cleared.
        /// </summary>
        public void Dispose()
        {
            if (client != null)
            {
                try
                {
                    // Close on a faulted channel throws, so a faulted channel is aborted instead.
                    if (client.State == CommunicationState.Faulted)
                        client.Abort();
                    else
                        client.Close();
                }
                catch (CommunicationException)
                {
                    // A Close that fails part way still leaves the channel open, so Abort is
                    // needed to release it.
                    client.Abort();
                }
                catch (TimeoutException)
                {
                    client.Abort();
                }
            }
            // Cleared on every path, so a disposed wrapper never reuses a closed proxy.
            client = null;
        }
    }
}
