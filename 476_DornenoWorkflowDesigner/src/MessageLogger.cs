using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Text;

namespace Dorneno.Workflow.Designer
{
    /// <summary>
    /// Once added to the serviceStability behavior configuration this class can log messages.
    /// <para>
    /// Edit the following app/web config properties:
    /// <list type="bullet">
    ///     <item>
    ///         <term>WFDESIGNERLOGDIR key added to appSettings</term>
    ///         <description> contains the directory full name (DorneNo server). Drop this key (don't use an empty value) to DISABLE logging.</description>
    ///     </item>
    ///     <item>
    ///         <term>add element added to system.serviceModel/extensions/behavior Extensions</term>
    ///         <description>name attribute value "MessageLogger" + type attribute value "Dorneno.Workflow.Designer.MessageLogger,Dorneno.Workflow.Designer.Server"</description>
    ///     </item>
    ///     <item>
    ///         <term>binding added to the a system.serviceModel/bindings/customBinding element.</term>
    ///         <description>Every binding must have a unique name attribute value, one will be named "WorkflowMessageBindingElement" and another "WorkflowMessageBindingElement-cci".</description>
    ///     </item>
    ///     <item>
    ///         <term>Specify "WorkflowMessageBindingElement" as bindingConfiguration attribute value in a system.serviceModel/services/service/endpoint element</term>
    ///         <description>add element with @name="WorkflowMessageBindingElement" and @type="Dorneno.Workflow.Designer.WorkflowMessageBindingElement+WorkflowMessageBindingElementExtensionElement, Dorneno.Workflow.Designer.Server"</description>
    ///     </item>
    ///     <item>
    ///         <term>Specify "WorkflowMessageBindingElement-cci" as bindingConfiguration attribute value in a system.serviceModel/client/endpoint element</term>
    ///         <description>add element with @name="WorkflowMessageBindingElement-cci" and @type="Dorneno.Workflow.Designer.WorkflowMessageBindingElement+WorkflowMessageBindingElementExtensionElement, Dorneno.Workflow.Designer.Server"</description>
    ///     </item>
    ///     <item>
    ///         <term>Specify "MessageLogger" as behaviorConfiguration attribute value in a system.serviceModel/services/service/serviceBehaviors/behavior element</term>
    ///         <description>add element with @type="Dorneno.Workflow.Designer.MessageLogger"</description>
    ///     </item>
    /// </list></para>
    /// </summary>
    public class MessageLogger : BehaviorExtensionElement, IEndpointBehavior, IDispatchMessageInspector, IClientMessageInspector, IServiceBehavior
    {
        /// <summary>
        /// Stays null unless the configured folder existed at construction; null or empty turns
        /// logging off.
        /// </summary>
        private string m_sLogDirectory;

        /// <summary>
        /// The server reads its own config file; the other constructor lets a caller pass in
        /// settings from elsewhere.
        /// </summary>
        public MessageLogger() : this(ConfigurationManager.AppSettings)
        {

        }

        public MessageLogger(NameValueCollection appSettings)
        {
            // Explicitly pass AppSettings so this class can also be used by the client-side Designer 6.x which still uses .NET Framework 4.5
            var sLogDirectory = appSettings["WFDESIGNERLOGDIR"];
            // The folder is checked once here. A folder created later is not picked up by this
            // instance.
            if (sLogDirectory != null && Directory.Exists(sLogDirectory))
            {
                this.m_sLogDirectory = sLogDirectory;
            }
        }

        #region BehaviorExtensionElement

        public override Type BehaviorType
        {
            get { return typeof(MessageLogger); }
        }
        #endregion BehaviorExtensionElement

        #region IEndpointBehavior

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, System.Collections.ObjectModel.Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void AfterReceiveReply(ref System.ServiceModel.Channels.Message reply, object correlationState)
        {
            // Event names decide the file name suffix, so client-side and server-side log files
            // can be told apart.
            this.Log("AfterReceiveReply", reply);
        }

        public object AfterReceiveRequest(ref System.ServiceModel.Channels.Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            this.Log("Request", request);
            // No correlation state is needed, so BeforeSendReply receives null.
            return null;
        }

        /// <summary>
        /// Corrects a request that has Xml defined in a string value node to a type safe request
        /// </summary>
        private Message CorrectMessage(Message request)
        {
            var sRequestXml = request.ToString();
            // The message is rebuilt only when CorrectMessageXml reports true. Otherwise the
            // original request is returned unchanged and not logged a second time.
            if (MessageCorrection.CorrectMessageXml(ref sRequestXml, "WFLinkToSave"))
            {
                request = MessageCorrection.CreateMessageFromRequestAndBodyXml(request, sRequestXml);
                this.Log("Request-corrected", request);
            }
            return request;
        }

        /// <summary>
        /// Gets the matching WorkflowLink subclass type for a "WFLinkToSave" element value's Xml attribute value.
        /// </summary>
        /// <param name="sWFLinkClass"><see cref="System.String"/> value of "WFLinkToSave" element value's Xml attribute.</param>
        private static Type GetWorkflowLinkType(string sWFLinkClass)
        {
            // The name must be namespace-qualified and follow the pattern, so "Foo" resolves to
            // "Dorneno.Workflow.Designer.WorkflowFooLink". Type.GetType returns null when no such
            // type is found.
            return Type.GetType(string.Format("Dorneno.Workflow.Designer.Workflow{0}Link", sWFLinkClass));
        }

        private void Log(string sEventName, System.ServiceModel.Channels.Message msg)
        {
            // Every logging failure is only traced, so a bad folder or a locked file never breaks
            // message handling.
            try
            {
                if (!string.IsNullOrEmpty(this.m_sLogDirectory))
                {
                    // Periods replace colons because colons are not allowed in Windows file names,
                    // giving for example "yyyy-MM-dd HH.mm.ss.ffff Request.xml". Two events with
                    // the same name in the same 0.1 ms overwrite each other's file.
                    File.WriteAllText(
                        Path.Combine(this.m_sLogDirectory, string.Format("{0:yyyy-MM-dd HH.mm.ss.ffff} {1}.xml", DateTime.Now, sEventName)),
                        msg.ToString(),
                        Encoding.UTF8
                    );
                }
            }
            catch (Exception exception)
            {
                System.Diagnostics.Trace.Write(exception);
            }
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // On the client side this instance sees outgoing requests and incoming replies.
            clientRuntime.MessageInspectors.Add(this);
        }

        /// <summary>
        /// Server-side inspectors are added by the IServiceBehavior overload below, not here.
        /// </summary>
        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        #endregion IEndpointBehavior

        #region IDispatchMessageInspector

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            try
            {
                foreach (ChannelDispatcherBase dispatcher in serviceHostBase.ChannelDispatchers)
                {
                    // The cast throws if a dispatcher is not a ChannelDispatcher. Endpoints added
                    // before the throw keep the inspector, and the exception is only traced.
                    foreach (EndpointDispatcher endpoint in ((ChannelDispatcher)dispatcher).Endpoints)
                    {
                        endpoint.DispatchRuntime.MessageInspectors.Add(this);
                    }
                }
            }
            catch (Exception exception)
            {
                System.Diagnostics.Trace.Write(exception);
            }
        }

        public void BeforeSendReply(ref System.ServiceModel.Channels.Message reply, object correlationState)
        {
            this.Log("Reply", reply);
        }
        #endregion IDispatchMessageInspector


        #region IClientMessageInspector

        public object BeforeSendRequest(ref System.ServiceModel.Channels.Message request, IClientChannel channel)
        {
            this.Log("BeforeSendRequest", request);
            return null;
        }

        #endregion IClientMessageInspector

        #region IServiceBehavior

        public void Validate(ServiceEndpoint endpoint)
        {
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }

        #endregion IServiceBehavior

        protected override object CreateBehavior()
        {
            // The configuration element itself is the behavior. One instance and its log folder
            // are shared by every endpoint and service it is applied to.
            return this;
        }

    }
}
