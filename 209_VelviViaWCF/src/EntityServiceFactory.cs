/*
 * Builds the WCF host for EntityService from the addresses the hosting environment passes in.
 * CreateServiceHost keeps only the first base address, works out from its scheme whether HTTP or
 * HTTPS endpoints are needed and whether the SHA-256 certificate applies, then has the private
 * overload build the host and its endpoints. It then attaches credentials with a custom user-name
 * validator and the service certificate, metadata, throttling and debug behaviors when Connect is
 * enabled, and in every case a custom authorization manager. The three endpoint builders differ
 * only in how security is carried: over a transport the proxy may leave plain, over HTTPS, or
 * inside the message.
 */
using VelviVia.Exceptions;
using Dorneno.DornenoApp;
using System;
using System.Collections.Generic;
using System.IdentityModel.Selectors;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Activation;
using System.ServiceModel.Security;

namespace VelviVia.WCF
{
    public class EntityServiceFactory : ServiceHostFactory {
        public override ServiceHostBase CreateServiceHost(string constructorString, Uri[] baseAddresses)
        {
            // Stays empty when no base address is given, which skips the narrowing and the first
            // SHA-256 check below.
            string baseAddr = string.Empty;
            if (baseAddresses != null && baseAddresses.Length > 0)
            {
                baseAddr = baseAddresses[0].ToString();
            }

            bool bUseHttps = false;
            bool bUseHttp = false;
            bool bUseSHA256Certificate = false;
            Dorneno.DornenoApp.App app = Common.GetConnectWebAppObject();
            if (baseAddr.Length > 0)
            {
                // Only the first base address is kept; e.g. given an https and an http address,
                // only the https one is hosted, so only bUseHttps becomes true.
                baseAddresses = new Uri[] { new Uri(baseAddr) };
                // The SHA-256 certificate is chosen only when the feature is on and the address
                // equals the configured URL, compared case-insensitively.
                bUseSHA256Certificate = app.Config.ConnectEnableSha256Certificate && string.Compare(baseAddr, app.Config.ConnectEntityServiceSha256CertURL, true) == 0;
            }

            for (int i = 0; i < baseAddresses.Length; i++)
            {
                // Any scheme other than https, not only http, counts as plain HTTP.
                if (string.Compare(baseAddresses[i].Scheme, "https", true) == 0)
                {
                    bUseHttps = true;
                }
                else
                {
                    bUseHttp = true;
                }

                // Repeats the URL match on AbsoluteUri, the escaped form of the address, so a
                // match missed by the ToString comparison above can still be found; once true the
                // flag stays true.
                if (!bUseSHA256Certificate && app.Config.ConnectEnableSha256Certificate)
                {
                    bUseSHA256Certificate = string.Compare(baseAddresses[i].AbsoluteUri, app.Config.ConnectEntityServiceSha256CertURL, true) == 0;
                }
            }

            // The host and its endpoints are built from the flags above; behaviors are attached to
            // the returned host afterwards.
            ServiceHost svc = CreateServiceHost(baseAddresses, bUseHttps, bUseHttp, app);

            ServiceCredentials credentials = new ServiceCredentials();
            // Custom mode makes WCF check each user name and password with the validator set below
            // instead of Windows accounts.
            credentials.UserNameAuthentication.UserNamePasswordValidationMode = UserNamePasswordValidationMode.Custom;

            // On an online server the validator is bound to the current database name; otherwise
            // it is created without one.
            if (ConfigDornenoOnline.IsDornenoOnlineServer)
                credentials.UserNameAuthentication.CustomUserNamePasswordValidator = new SystemValidator(app.DataConn.DatabaseName);
            else
                credentials.UserNameAuthentication.CustomUserNamePasswordValidator = new SystemValidator();

            // Picks the SHA-256 or the default service certificate according to the flag derived
            // above.
            Common.SetConnectCertificate(credentials.ServiceCertificate, bUseSHA256Certificate);
            // Client certificates, where one is sent, must chain to a trusted root.
            credentials.ClientCertificate.Authentication.CertificateValidationMode = X509CertificateValidationMode.ChainTrust;

            svc.Description.Behaviors.Remove(credentials);
            svc.Description.Behaviors.Add(credentials);

            if (app.Config.ConnectEnabled)
            {
                ServiceMetadataBehavior smb = new ServiceMetadataBehavior();
                // Metadata is served by GET only over the schemes actually hosted, and this
                // behavior is added only when configuration has not already supplied one.
                smb.HttpsGetEnabled = bUseHttps;
                smb.HttpGetEnabled = bUseHttp;
                if (!svc.Description.Behaviors.Contains(typeof(ServiceMetadataBehavior)))
                    svc.Description.Behaviors.Add(smb);

                // Makes generated metadata take the host name from the incoming request, so
                // addresses in the WSDL match what the client called, for instance behind a proxy.
                UseRequestHeadersForMetadataAddressBehavior urhma = new UseRequestHeadersForMetadataAddressBehavior();
                svc.Description.Behaviors.Remove(urhma);
                svc.Description.Behaviors.Add(urhma);

                Common.AddDornenoServiceThrottleBehavior(svc);

                if (app.Config.ErrorLogging)
                {
                    ServiceDebugBehavior sdb = new ServiceDebugBehavior();
                    sdb.IncludeExceptionDetailInFaults = false;
                    // Removing by type replaces any debug behavior from configuration with this
                    // one.
                    svc.Description.Behaviors.Remove(typeof(ServiceDebugBehavior));
                    svc.Description.Behaviors.Add(sdb);
                }
            }

            ServiceAuthorizationBehavior authBehavior = new ServiceAuthorizationBehavior();
            authBehavior.ServiceAuthorizationManager = new ServiceAuthorization();
            // Replaces any configured authorization behavior so every call goes through
            // ServiceAuthorization, whether or not Connect is enabled.
            svc.Description.Behaviors.Remove(typeof(ServiceAuthorizationBehavior));
            svc.Description.Behaviors.Add(authBehavior);

            return svc;
        }

        private static ServiceHost CreateServiceHost(Uri[] baseAddresses, bool bUseHttps, bool bUseHttp, Dorneno.DornenoApp.App app)
        {
            // The host is bound to EntityService and the kept base addresses; each endpoint below
            // uses an empty relative address, so it listens at the base address itself.
            ServiceHost svcHost = new ServiceHost(typeof(EntityService), baseAddresses);
            // The service's fault handler ([FaultErrorHandler] on the class), which Mono's service host does not take from the class.
            if (svcHost.Description.Behaviors.Find<FaultErrorHandlerAttribute>() == null)
                svcHost.Description.Behaviors.Add(new FaultErrorHandlerAttribute());

            // Behind an HTTPS proxy the single proxy endpoint replaces both others whatever the
            // schemes; e.g. an https base address then still gets no transport-secured endpoint.
            if (app.Config.ConnectEnableHttpsProxy)
            {
                AddServiceEndpointWithInsecureTransportSecurity(svcHost);
            }
            else
            {
                if (bUseHttp)
                    AddServiceEndpointWithMessageSecurity(svcHost);

                if (bUseHttps)
                    AddServiceEndpointWithTransportSecurity(svcHost);
            }

            return svcHost;
        }

        private static void AddServiceEndpointWithInsecureTransportSecurity(ServiceHost svc)
        {
            // Allow insecure transport (when using a proxy server / load balancer).
            CustomBinding myBinding = new CustomBinding();
            // User name and password travel in the message header over the transport;
            // AllowInsecureTransport lets that transport be plain HTTP coming from the proxy.
            TransportSecurityBindingElement tsbe = SecurityBindingElement.CreateUserNameOverTransportBindingElement();
            tsbe.AllowInsecureTransport = true;

            TextMessageEncodingBindingElement teBindingElement = new TextMessageEncodingBindingElement();
            // Quotas raised to int.MaxValue lift the default reader limits so large strings and
            // arrays are not rejected.
            teBindingElement.ReaderQuotas.MaxStringContentLength = int.MaxValue; // 2147483647
            teBindingElement.ReaderQuotas.MaxArrayLength = int.MaxValue; // 2147483647;

            HttpsViaProxyTransportBindingElement httpBindingElement = new HttpsViaProxyTransportBindingElement();
            httpBindingElement.MaxReceivedMessageSize = int.MaxValue;
            httpBindingElement.MaxBufferPoolSize = int.MaxValue;
            // Anonymous at HTTP level: callers are authenticated by the user-name token in the
            // message, not by the HTTP layer.
            httpBindingElement.AuthenticationScheme = AuthenticationSchemes.Anonymous;

            // Order matters in a CustomBinding: security first, then encoding, with the transport
            // last.
            myBinding.Elements.Add(tsbe);
            myBinding.Elements.Add(teBindingElement);
            myBinding.Elements.Add(httpBindingElement);

            myBinding.Namespace = "www.vendor.example/services";

            // The contract is named by string, so renaming IEntityService requires changing it
            // here and in both other builders.
            svc.AddServiceEndpoint("VelviVia.WCF.IEntityService", myBinding, "");
        }

        private static void AddServiceEndpointWithTransportSecurity(ServiceHost svc)
        {
            // Allow all WS* standards + secure communication.
            WSHttpBinding myBinding = new WSHttpBinding();

            myBinding.Namespace = "www.vendor.example/services";
            // TLS protects the channel while the user name and password ride in the message,
            // checked by the custom validator.
            myBinding.Security.Mode = SecurityMode.TransportWithMessageCredential;
            myBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
            myBinding.Security.Message.ClientCredentialType = MessageCredentialType.UserName;
            myBinding.Security.Message.NegotiateServiceCredential = false;
            myBinding.MaxReceivedMessageSize = int.MaxValue; // 2147483647
            myBinding.MaxBufferPoolSize = int.MaxValue; // 2147483647

            myBinding.ReaderQuotas.MaxStringContentLength = int.MaxValue; // 2147483647
            myBinding.ReaderQuotas.MaxArrayLength = int.MaxValue; // 2147483647

            svc.AddServiceEndpoint("VelviVia.WCF.IEntityService", myBinding, "");
        }

        private static void AddServiceEndpointWithMessageSecurity(ServiceHost svc)
        {
            WSHttpBinding myBinding = new WSHttpBinding();
            myBinding.Namespace = "www.vendor.example/services";
            // Without TLS, the messages themselves are signed and encrypted with the service
            // certificate.
            myBinding.Security.Mode = SecurityMode.Message;
            myBinding.Security.Message.ClientCredentialType = MessageCredentialType.UserName;
            // Without negotiation the client must already hold the service certificate rather than
            // obtain it in a handshake.
            myBinding.Security.Message.NegotiateServiceCredential = false;
            // Under Mono each message carries the system's credentials (as the KCS connectors send them with HTTPS
            // offloading): Mono's WCF keeps no security session, its client has no session channel for one.
            myBinding.Security.Message.EstablishSecurityContext = Type.GetType("Mono.Runtime") == null;
            myBinding.MaxReceivedMessageSize = int.MaxValue; // 2147483647
            myBinding.MaxBufferPoolSize = int.MaxValue; // 2147483647
            myBinding.ReaderQuotas.MaxStringContentLength = int.MaxValue; // 2147483647
            myBinding.ReaderQuotas.MaxArrayLength = int.MaxValue; // 2147483647
            svc.AddServiceEndpoint("VelviVia.WCF.IEntityService", myBinding, "");
        }
    }
}
