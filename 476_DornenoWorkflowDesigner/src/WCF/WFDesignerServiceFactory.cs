/*
 * Customises the service host factory for the designer service. The basic HTTP binding gets raised
 * size, depth and timeout limits, and the host gets a MessageLogger behavior. The endpoint
 * receives the binding that WorkflowMessageBindingElement.ReplaceEncodingBindingElement builds
 * from the basic HTTP binding.
 */
using System;
using System.ServiceModel.Description;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using Dorneno.WCF.Common;
using Dorneno.Workflow.Designer.WCF;
using System.ServiceModel.Dispatcher;

namespace Dorneno.Workflow.Designer.WCF
{
    public class WFDesignerServiceFactory : DornenoServiceHostFactory
    {
        /// <summary>
        /// Limits are applied only when the base created a binding.
        /// </summary>
        protected override bool CreateBasicHttpBinding(Uri uriBaseAddress, out BasicHttpBinding b, out string sEndpointAddress)
        {
            bool bResult = base.CreateBasicHttpBinding(uriBaseAddress, out b, out sEndpointAddress);
            if (bResult)
            {
                ConfigureBinding(b);
            }
            return bResult;
        }

        private void ConfigureBinding(BasicHttpBinding binding)
        {
            // MaxBufferSize and MaxReceivedMessageSize get the same value, which WCF requires for
            // buffered transfer.
            binding.MaxBufferSize = int.MaxValue;
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.ReaderQuotas.MaxDepth = int.MaxValue;
            binding.SendTimeout = new TimeSpan(0, 59, 0);
            binding.ReceiveTimeout = new TimeSpan(0, 59, 0);
        }
        protected override ServiceHost CreateServiceHost(Type serviceType, Uri[] baseAddresses)
        {
            ServiceHost Host = base.CreateServiceHost(serviceType, baseAddresses);
            // Now add our own behavior that will provide logging.
            Host.Description.Behaviors.Add(new MessageLogger());
            return Host;
        }

        protected override bool CreateBinding(Uri uriBaseAddress, out Binding b, out string sEndpointAddress)
        {
            BasicHttpBinding basicHttpBinding;
            // Calling the virtual method puts the raised limits on the binding before its encoding
            // element is replaced.
            bool bResult = CreateBasicHttpBinding(uriBaseAddress, out basicHttpBinding, out sEndpointAddress);
            if (bResult)
            {
                b = WorkflowMessageBindingElement.ReplaceEncodingBindingElement(basicHttpBinding);
                return true;
            }
            // Out parameters need a value on every path, and null paired with false tells the
            // caller that no binding exists.
            b = null;
            return false;
        }

    }
}
