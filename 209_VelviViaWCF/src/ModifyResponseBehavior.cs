/*
 * Hides WCF help-page and WSDL replies when a configuration check says the WSDL should not be
 * shown. As a service behavior, it walks the host's channel dispatchers and adds itself as a
 * dispatch message inspector on each endpoint. Every reply then passes through BeforeSendReply,
 * which swaps those metadata replies for an empty message of the same version. The decision reads
 * the static ConnectWsdlEnabledTimestamp, so all instances share one value.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Management;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using Dorneno.DornenoApp;

namespace VelviVia.WCF
{
    /// <summary>
    /// Behavior that suppresses the WSDL and help page responses when they are not enabled.
    /// </summary>
    public class ModifyResponseBehavior : BehaviorExtensionElement,
        IEndpointBehavior,
        IDispatchMessageInspector,
        IClientMessageInspector,
        IServiceBehavior
    {
        /// <summary>
        /// Static and shared by every instance; it is passed to Config.ShowConnectWsdl each time a
        /// metadata reply is checked.
        /// </summary>
        public static string ConnectWsdlEnabledTimestamp { get; set; }

        public override Type BehaviorType
        {
            get { return typeof(ModifyResponseBehavior); }
        }

        #region IEndpointBehavior Members

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
            return;
        }

        public void AddBindingParameters(ServiceDescription serviceDescription,
                                            ServiceHostBase serviceHostBase,
                                            Collection<ServiceEndpoint> endpoints,
                                            BindingParameterCollection bindingParameters)
        {
            return;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
            return;
        }

        public object AfterReceiveRequest(ref Message request,
                                                     IClientChannel channel,
                                                     InstanceContext instanceContext)
        {
            return null;
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint,
                                          ClientRuntime clientRuntime)
        {
            // The client-side inspector methods here return null or do nothing, so on a client,
            // messages pass through unchanged.
            clientRuntime.MessageInspectors.Add(this);
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint,
                                            EndpointDispatcher endpointDispatcher)
        {
            return;
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription,
                                           ServiceHostBase serviceHostBase)
        {
            try
            {
                foreach (ChannelDispatcherBase cdb in serviceHostBase.ChannelDispatchers)
                {
                    // The cast is inside the try, so an exception here jumps to the catch and ends
                    // the whole loop; dispatchers after that point get no inspector.
                    for (int i = 0; i < ((ChannelDispatcher)cdb).Endpoints.Count; i++)
                    {
                        EndpointDispatcher ed = ((ChannelDispatcher)cdb).Endpoints[i];

                        // the BeforeSendReply gets called for this endpoint
                        ed.DispatchRuntime.MessageInspectors.Add(this);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        public void BeforeSendReply(ref Message reply, object correlationState)
        {
            try
            {
                if (ShouldRemoveReply(reply))
                {
                    // The replacement keeps the original envelope version but has an empty action
                    // and no body, so the client receives no metadata.
                    reply = Message.CreateMessage(reply.Version, "");
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }
        private bool ShouldRemoveReply(Message reply)
        {
            try
            {
                var typeName = reply.GetType().Name;
                // Replies are matched only by these two exact runtime type names; every other
                // reply, including normal operation replies, is kept.
                if (typeName== "MetadataOnHelpPageMessage" || typeName== "ServiceDescriptionMessage")
                {
                    // The reply is removed only when ShowConnectWsdl returns false for the current
                    // timestamp.
                    return !(Config.ShowConnectWsdl(ConnectWsdlEnabledTimestamp));
                    
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            // This is reached for non-metadata replies and after any exception, so failures leave
            // the reply as it was.
            return false;
        }

        public object BeforeSendRequest(ref Message request,
                                                 IClientChannel channel)
        {
            return null;
        }

        public void Validate(ServiceEndpoint endpoint)
        {
            return;
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            return;
        }
        #endregion

        protected override object CreateBehavior()
        {
            // Returns this same instance, so the configuration element is itself the behavior that
            // WCF applies.
            return this;
        }
    }

}
