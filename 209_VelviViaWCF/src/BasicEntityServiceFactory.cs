using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Description;
using Dorneno.DornenoApp;

namespace VelviVia.WCF
{
	/// <summary>
	/// Builds the host for BasicHttpEntityService. It throws ApplicationException unless
	/// AllowBasicAuthConnect is set, and it always installs the IP-range authorization manager.
	/// </summary>
	public class BasicEntityServiceFactory : ServiceHostFactory
	{
		/// <summary>
		/// Create a ServiceHostBase instance for a specified type and a specified set of base addresses.
		/// </summary>
		/// <param name="constructorString">The type to create.</param>
		/// <param name="baseAddresses">An array that represents the set of base addresses for the service host.</param>
		/// <returns>A ServiceHost instance.</returns>		
		public override ServiceHostBase CreateServiceHost(string constructorString, Uri[] baseAddresses)
		{
			// obtain the base address used url
			var baseAddressUsed = string.Empty;
			if (baseAddresses != null && baseAddresses.Length > 0)
			{
				baseAddressUsed = baseAddresses[0].ToString();
			}
			// set the up the flag
			bool isHttps = false;
			bool isHttp = false;
			ServiceHost serviceHost = null;

			// Only the first base address is kept, so when several are supplied, only that
			// address's scheme drives the endpoint and metadata choices below.
			if (baseAddressUsed.Length > 0)
			{
				baseAddresses = new Uri[] { new Uri(baseAddressUsed) };
			}

			// run all through base addresses if any
			for (int i = 0; i < baseAddresses.Length; i++)
			{
				// The scheme compare ignores case. Any scheme other than https is treated as plain
				// http.
				if (string.Compare(baseAddresses[i].Scheme, "https", true) == 0)
				{
					isHttps = true;
				}
				else
				{
					isHttp = true;
				}
			}

			App oConnectWebApp = Common.GetConnectWebAppObject();

			if (oConnectWebApp.Config.AllowBasicAuthConnect)
			{
				serviceHost = new ServiceHost(typeof(BasicHttpEntityService), baseAddresses);
				// The service's fault handler ([FaultErrorHandler] on the class), which Mono's service host does not take from the class.
				if (serviceHost.Description.Behaviors.Find<FaultErrorHandlerAttribute>() == null)
					serviceHost.Description.Behaviors.Add(new FaultErrorHandlerAttribute());

				/*
				 * Namespace is a must to be explicitly set, because the SOAP header name
				 * is generated based on namespace, if not set, it would not match
				 * the SOAP header name on client side (based on WSDL).
				 */

				// create the basic http binding
				if (isHttp)
				{
					BasicHttpBinding BasicHttpEntityBinding = new BasicHttpBinding(BasicHttpSecurityMode.None);
					BasicHttpEntityBinding.Namespace = "www.vendor.example/services";
					BasicHttpEntityBinding.MaxReceivedMessageSize = Int32.MaxValue;
					BasicHttpEntityBinding.MaxBufferSize = Int32.MaxValue;
					BasicHttpEntityBinding.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
					BasicHttpEntityBinding.ReaderQuotas.MaxArrayLength = Int32.MaxValue;

				    // Behind an HTTPS proxy, the endpoint advertises the configured public URL but
				    // still listens on the first base address.
				    if (oConnectWebApp.Config.ConnectEnableHttpsProxy)
				    {
				        serviceHost.AddServiceEndpoint("VelviVia.WCF.IBasicHttpEntityService",
				            BasicHttpEntityBinding, oConnectWebApp.Config.ConnectBasicHttpEntityServiceURL,
				            baseAddresses[0]);
				    }
				    else
				    {
				        serviceHost.AddServiceEndpoint("VelviVia.WCF.IBasicHttpEntityService",
				            BasicHttpEntityBinding, string.Empty);
				    }
				}

				// create the secured basic http binding
				if (isHttps)
				{
					BasicHttpBinding SecuredBasicHttpEntityBinding = new
						BasicHttpBinding(BasicHttpSecurityMode.Transport);
					SecuredBasicHttpEntityBinding.Namespace = "www.vendor.example/services";
					SecuredBasicHttpEntityBinding.ReaderQuotas.MaxStringContentLength =
						Int32.MaxValue;
					SecuredBasicHttpEntityBinding.MaxReceivedMessageSize = Int32.MaxValue;
					SecuredBasicHttpEntityBinding.MaxBufferSize = Int32.MaxValue;
					SecuredBasicHttpEntityBinding.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
					serviceHost.AddServiceEndpoint("VelviVia.WCF.IBasicHttpEntityService",
						SecuredBasicHttpEntityBinding, "");
				}

				if (oConnectWebApp.Config.ConnectEnabled)
				{
					/* 
					* How to expose metadata 
					* using an GET HTTP request to the service URL with ?wsdl 
					* This request will be handled by the Http Get Runtime 
					*/

					ServiceMetadataBehavior serviceMetadataBehavior = new ServiceMetadataBehavior();
					// WSDL over GET is enabled only for the schemes the host actually serves.
					serviceMetadataBehavior.HttpsGetEnabled = isHttps;
					serviceMetadataBehavior.HttpGetEnabled = isHttp;
					if (!serviceHost.Description.Behaviors.Contains(typeof(ServiceMetadataBehavior)))
					{
						serviceHost.Description.Behaviors.Add(serviceMetadataBehavior);
					}

					/*
					 * Use the request headers to adopt the baseAddress to be same
					 * as the transport scheme, host and port number in the WSDL
					 */

					var useRequestHeadersBehavior = new UseRequestHeadersForMetadataAddressBehavior();

					serviceHost.Description.Behaviors.Remove(useRequestHeadersBehavior);
					serviceHost.Description.Behaviors.Add(useRequestHeadersBehavior);

					// Throttling is applied only when ConnectEnabled is set, together with
					// metadata.
					Common.AddDornenoServiceThrottleBehavior(serviceHost);
				}
			}
			else
			{
				throw new ApplicationException("Unable to generate the service reference, check whether AllowBasicAuthConnect is enabled in your JOIN configuration.");
			}

			// This replaces any configured authorization behavior, so every call goes through the
			// client IP check in ServiceAuthorization.
			ServiceAuthorizationBehavior xauthorization = new ServiceAuthorizationBehavior();
            xauthorization.ServiceAuthorizationManager = new ServiceAuthorization();
            serviceHost.Description.Behaviors.Remove(typeof(ServiceAuthorizationBehavior));
			serviceHost.Description.Behaviors.Add(xauthorization);

			// return the host instance
			return serviceHost;
		}
	}
}
