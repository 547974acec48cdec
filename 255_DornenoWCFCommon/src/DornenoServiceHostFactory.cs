/*
 * Builds WCF service hosts that get no base addresses and instead add one endpoint per given
 * address, on the first interface of the service type marked as a service contract. Each address
 * goes through the overridable CreateBinding, which by default gives a BasicHttpBinding. Metadata
 * over HTTP GET is turned on for the first http and first https address that got an endpoint.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
namespace Dorneno.WCF.Common
{ 
    public abstract class DornenoServiceHostFactory : ServiceHostFactory
    {
        protected override ServiceHost CreateServiceHost(Type serviceType, Uri[] baseAddresses)
        {
            // The empty array keeps base addresses off the host, so each endpoint and metadata URL
            // must be absolute, as the loop supplies.
            ServiceHost result = base.CreateServiceHost(serviceType, new Uri[0]);

            var metadataBehaviour = new ServiceMetadataBehavior();
            metadataBehaviour.HttpGetEnabled = false;
            metadataBehaviour.HttpsGetEnabled = false;
            Type serviceContractType = null;
            foreach (Type t in serviceType.GetInterfaces())
            {
                if (Attribute.IsDefined(t, typeof(ServiceContractAttribute)))
                {
                    serviceContractType = t;
                    break;
                }
            }

            // Without a contract interface the host gets no endpoints, only the metadata behaviour
            // with both GET options off.
            if (serviceContractType != null)
            {
                foreach (Uri uriBaseAddress in baseAddresses)
                {
                    string sEndpointAddress;
                    if (CreateBinding(uriBaseAddress, out Binding b, out sEndpointAddress))
                    {
                        result.AddServiceEndpoint(serviceContractType, b, sEndpointAddress);

                        // Because of the else-if, only the first address of each scheme sets a
                        // metadata URL; later ones only add endpoints.
                        if (!metadataBehaviour.HttpGetEnabled && uriBaseAddress.Scheme == "http")
                        {
                            metadataBehaviour.HttpGetEnabled = true;
                            metadataBehaviour.HttpGetUrl = uriBaseAddress;
                        }
                        else if (!metadataBehaviour.HttpsGetEnabled && uriBaseAddress.Scheme == "https")
                        {
                            metadataBehaviour.HttpsGetEnabled = true;
                            metadataBehaviour.HttpsGetUrl = uriBaseAddress;
                        }
                    }
                }
            }

            // Skips the add if a metadata behaviour is already in the collection.
            if (!result.Description.Behaviors.Contains(typeof(ServiceMetadataBehavior)))
                result.Description.Behaviors.Add(metadataBehaviour);

            return result;
        }

        protected virtual bool CreateBinding(Uri uriBaseAddress, out Binding b, out string sEndpointAddress)
        {
            // A false result makes the caller skip the address, with b set to null.
            if (CreateBasicHttpBinding(uriBaseAddress, out BasicHttpBinding httpBinding, out sEndpointAddress))
            {
                b = httpBinding;
                return true;
            }
            else
            {
                b = null;
                return false;
            }
        }

        protected virtual bool CreateBasicHttpBinding(Uri uriBaseAddress, out BasicHttpBinding b, out string sEndpointAddress)
        {
            b = new BasicHttpBinding();
            sEndpointAddress = uriBaseAddress.AbsoluteUri;

            if (uriBaseAddress.Scheme == "https")
            {
                b.Security.Mode = BasicHttpSecurityMode.Transport;
                sEndpointAddress += "/https";
            }

            return true;
        }
    }
}
