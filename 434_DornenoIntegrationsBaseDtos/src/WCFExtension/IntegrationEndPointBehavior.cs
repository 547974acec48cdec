using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Text;
using System.Xml;
using log4net;

namespace Dorneno.Integrations.Base.WCFExtension
{
    /// <summary>
    /// Endpoint behavior of the Integrations web service clients and services: logs each SOAP
    /// message and lets every <see cref="IDllExtension"/> of the program rewrite it.
    /// </summary>
    public class IntegrationEndPointBehavior : IEndpointBehavior
    {
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.MessageInspectors.Add(new IntegrationMessageInspector());
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            endpointDispatcher.DispatchRuntime.MessageInspectors.Add(new IntegrationMessageInspector());
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }
    }

    /// <summary>
    /// Rewrites and logs the messages of one endpoint, in both directions.
    /// </summary>
    public class IntegrationMessageInspector : IClientMessageInspector, IDispatchMessageInspector
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(IntegrationMessageInspector));

        private static readonly Lazy<IList<IDllExtension>> Extensions = new Lazy<IList<IDllExtension>>(FindExtensions);

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            request = Process(request, "Request sent");
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
            reply = Process(reply, "Reply received");
        }

        public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            request = Process(request, "Request received");
            return null;
        }

        public void BeforeSendReply(ref Message reply, object correlationState)
        {
            reply = Process(reply, "Reply sent");
        }

        /// <summary>
        /// Runs the text through every extension in turn; the result is what travels on.
        /// </summary>
        public static StringBuilder ApplyExtensions(StringBuilder message)
        {
            foreach (var extension in Extensions.Value)
            {
                message = extension.UpdateMessage(message) ?? message;
            }

            return message;
        }

        private static Message Process(Message message, string direction)
        {
            if (message == null || message.IsEmpty)
            {
                return message;
            }

            MessageBuffer buffer = message.CreateBufferedCopy(int.MaxValue);
            var text = new StringBuilder(buffer.CreateMessage().ToString());
            text = ApplyExtensions(text);
            Logger.DebugFormat("{0}:{1}{2}", direction, Environment.NewLine, text);

            var reader = XmlReader.Create(new StringReader(text.ToString()));
            Message result = Message.CreateMessage(reader, int.MaxValue, message.Version);
            result.Properties.CopyProperties(message.Properties);
            return result;
        }

        private static IList<IDllExtension> FindExtensions()
        {
            var extensions = new List<IDllExtension>();
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic))
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (System.Reflection.ReflectionTypeLoadException ex)
                {
                    types = ex.Types.Where(t => t != null).ToArray();
                }

                foreach (var type in types.Where(t => typeof(IDllExtension).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null))
                {
                    Logger.DebugFormat("Message extension '{0}' found.", type.FullName);
                    extensions.Add((IDllExtension)Activator.CreateInstance(type));
                }
            }

            return extensions;
        }
    }
}
