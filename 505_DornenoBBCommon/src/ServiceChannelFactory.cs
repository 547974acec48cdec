/*
 * Creates WCF client proxies for two remote services, choosing by the simple name of the generic
 * argument. The entity service gets a WS-HTTP channel that signs in with the configured system id
 * and password. The validation service gets a client built by WebUtil from certificate settings,
 * and any other type yields null. Over plain HTTP, the entity service's X.509 identity is loaded
 * from a .p12 resource embedded in this assembly. ApplicationContext creates one factory per
 * service and calls CreateServiceChannel once on each.
 */
using System.ServiceModel;
using log4net;
using System;
using System.ServiceModel.Channels;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using Dorneno.BB.ConfigurationSettings;
using Dorneno.BB.BerichtenBoxServiceWrapper.BBValidationService;
using System.ServiceModel.Description;
using Dorneno.BB.Utility;
using Dorneno.BB.Exceptions;
using Dorneno.Integrations.Base.WCFExtension;
using Dorneno.Integrations.Common.Web;

namespace Dorneno.BB.Common
{
    class ServiceChannelFactory<T> where T : class
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ServiceChannelFactory<T>));
        const string ERRORCODE = "BE200102";

        public T CreateServiceChannel()
        {
            // Matching uses the name without its namespace, so another interface called
            // IEntityService would take the same branch.
            String typeName = this.GetType().GetGenericArguments()[0].Name;
            Logger.DebugFormat("Start creating service channel for {0}", typeName);
            switch (typeName)
            {
                case "IEntityService":
                    return (T)CreateSvcServiceChannel();

                case "IBerichtenboxValidatieService":

                    // as T turns a type mismatch into null rather than an exception.
                    return CreateBasicServiceChannel() as T;

                default:
                    Logger.Debug("End CreateServiceChannel");
                    // Unknown types return null without any error, so the caller receives a null
                    // service.
                    return default(T);
            }
        }

        public IBerichtenboxValidatieService CreateBasicServiceChannel()
        {
            ServiceParameters serviceParams = new ServiceParameters()
            {
                CertificatePath = Settings.BBValidateServiceCertificateLocation,
                CertificatePassword = Settings.BBValidateServiceCertificatePassword,
                EndpointBehavior = new IntegrationEndPointBehavior(),
                ServiceURL = Settings.BBValidationServiceUrl,
                SkipServerCertificateValidation = false
            };
            return WebUtil.GetServiceClient<BerichtenboxValidatieServiceClient, IBerichtenboxValidatieService>(serviceParams);
        }

        private T CreateSvcServiceChannel()
        {
            // Each missing setting throws with its own sub-code added to ERRORCODE. The checks run
            // in order: "02" for the URL, "03" for the system id, "04" for the password.
            if (string.IsNullOrWhiteSpace(Settings.ConnectUrl))
            {
                throw new BusinessException(BB.Utility.Helper.CreateBusinessExceptionCode(ERRORCODE, "02"));
            }
            if (string.IsNullOrWhiteSpace(Settings.SystemId))
            {
                throw new BusinessException(BB.Utility.Helper.CreateBusinessExceptionCode(ERRORCODE, "03"));
            }
            if (string.IsNullOrWhiteSpace(Settings.SystemPassword))
            {
                throw new BusinessException(BB.Utility.Helper.CreateBusinessExceptionCode(ERRORCODE, "04"));
            }

            bool isHttps = false;
            if (!string.IsNullOrEmpty(Settings.ConnectUrl))
            {
                isHttps = Settings.ConnectUrl.StartsWith("https", StringComparison.OrdinalIgnoreCase);
            }

            Logger.DebugFormat("Creating service channel for connect entity service url : {0}", Settings.ConnectUrl);
            EndpointAddress serviceUrl = null;

            if (!isHttps)
            {
                // Plain HTTP uses message security without negotiation, so the endpoint must carry
                // the service certificate as its identity.
                X509Certificate2 certificate = GetConnectCertificate();

                serviceUrl = new EndpointAddress(new Uri(Settings.ConnectUrl),
                         EndpointIdentity.CreateX509CertificateIdentity(certificate));
            }
            else
            {
                serviceUrl = new EndpointAddress(new Uri(Settings.ConnectUrl));
            }

            // isHttps selects TransportWithMessageCredential or Message security inside the WS
            // binding.
            var channelFactory = new ChannelFactory<T>(BindingUtility.CreateWsBinding(isHttps), serviceUrl);

            // Both security modes use user-name message credentials, so these are sent in either
            // case.
            channelFactory.Credentials.UserName.UserName = Settings.SystemId;
            channelFactory.Credentials.UserName.Password = Settings.SystemPassword;
            return channelFactory.CreateChannel();
        }

        private static X509Certificate2 GetConnectCertificate()
        {
            X509Certificate2 certificate = null;
            Assembly assembly = Assembly.GetExecutingAssembly();
            if (assembly != null)
            {
                // The lookup uses only the assembly's simple name followed by
                // ".velvivia_cert.p12".
                string executingPath = assembly.GetName().Name;
                Logger.DebugFormat("Certificate path: {0} or {1}", executingPath, "Dorneno.BB." + assembly.GetName().Name);

                using (var stream = assembly.GetManifestResourceStream(executingPath + ".velvivia_cert.p12"))
                {
                    // A missing resource leaves certificate null, and null is returned to the
                    // caller.
                    if (stream != null)
                    {
                        // The whole resource is read into a byte buffer, because the
                        // X509Certificate2 constructor used here takes raw bytes.
                        var utext = BB.Utility.Helper.ReadToEnd(stream);
                        certificate = new X509Certificate2(utext, "<certificate-password>");
                    }
                }
            }

            return certificate;
        }
    }
}
