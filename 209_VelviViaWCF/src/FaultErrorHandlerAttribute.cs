/*
 * Service behavior that registers FaultErrorHandler on the host's channel dispatchers, so
 * exceptions thrown by operations pass through it before a reply is sent. It can sit on the
 * service class as an attribute or be added to the host description, as the factory does; only
 * ApplyDispatchBehavior acts, and the other two members leave binding parameters and validation
 * unchanged.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.Collections.ObjectModel;

namespace VelviVia.WCF
{
    public class FaultErrorHandlerAttribute : Attribute, IServiceBehavior
    {
        #region IServiceBehavior Members

        public void AddBindingParameters(System.ServiceModel.Description.ServiceDescription serviceDescription, System.ServiceModel.ServiceHostBase serviceHostBase, System.Collections.ObjectModel.Collection<System.ServiceModel.Description.ServiceEndpoint> endpoints, System.ServiceModel.Channels.BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(System.ServiceModel.Description.ServiceDescription serviceDescription, System.ServiceModel.ServiceHostBase serviceHostBase)
        {
            foreach (System.ServiceModel.Dispatcher.ChannelDispatcherBase channelDispatcherBase in serviceHostBase.ChannelDispatchers)
            {
                ChannelDispatcher dispatcher = channelDispatcherBase as ChannelDispatcher;
                // Each channel dispatcher gets its own handler instance.
                dispatcher.ErrorHandlers.Add(new FaultErrorHandler());
            }
        }

        public void Validate(System.ServiceModel.Description.ServiceDescription serviceDescription, System.ServiceModel.ServiceHostBase serviceHostBase)
        {
        }

        #endregion
    }
}
