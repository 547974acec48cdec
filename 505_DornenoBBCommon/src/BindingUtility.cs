/*
 * Builds WCF HTTP bindings that share the same large limits. Open, close, send and receive
 * timeouts are ten minutes, message and buffer-pool sizes go up to int.MaxValue, and XML reader
 * quotas are unbounded except for a nesting depth of 32. The basic binding adds security only when
 * HTTPS is requested. The WS binding always carries user-name credentials in the message, layered
 * on TLS for HTTPS or protected by message security alone over HTTP.
 */
using Dorneno.BB.ConfigurationSettings;
using log4net;
using System.ServiceModel;
using System.Xml;

namespace Dorneno.BB.Common
{
    public static class BindingUtility
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(BindingUtility));
        public static BasicHttpBinding CreateBasicBinding(bool isHttps)
        {
            Logger.Debug("Start : CreateBasicBinding()");
            // Sizes are unbounded, but MaxDepth stays at 32, so a message nested deeper than that
            // still fails to read.
            var xmlQuota = new XmlDictionaryReaderQuotas
            {
                MaxArrayLength = int.MaxValue,
                MaxBytesPerRead = int.MaxValue,
                MaxDepth = 32,
                MaxStringContentLength = int.MaxValue,
                MaxNameTableCharCount = int.MaxValue
            };

            var binding = new BasicHttpBinding
            {
                MaxReceivedMessageSize = int.MaxValue,
                CloseTimeout = new System.TimeSpan(0, 10, 0),
                OpenTimeout = new System.TimeSpan(0, 10, 0),
                ReceiveTimeout = new System.TimeSpan(0, 10, 0),
                SendTimeout = new System.TimeSpan(0, 10, 0),
                MaxBufferPoolSize = int.MaxValue,
                ReaderQuotas = xmlQuota
            };
            // Without HTTPS the basic binding keeps its default security mode of None, so nothing
            // is secured.
            if (isHttps)
            {
                binding.Security.Mode = BasicHttpSecurityMode.Transport;
                binding.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.Certificate;
            }

            Logger.Debug("End : CreateBasicBinding()");
            return binding;
        }

        public static WSHttpBinding CreateWsBinding(bool isHttps = false)
        {
            Logger.Debug("Start : CreateWsBinding()");
            var xmlQuota = new XmlDictionaryReaderQuotas
            {
                MaxArrayLength = int.MaxValue,
                MaxBytesPerRead = int.MaxValue,
                MaxDepth = 32,
                MaxStringContentLength = int.MaxValue,
                MaxNameTableCharCount = int.MaxValue
            };

            // The ten-minute timeouts also bound how long a call may hang before it fails.
            var binding = new WSHttpBinding
            {
                Security = { Message = { ClientCredentialType = MessageCredentialType.UserName, NegotiateServiceCredential = false } },
                MaxReceivedMessageSize = int.MaxValue,
                CloseTimeout = new System.TimeSpan(0, 10, 0),
                OpenTimeout = new System.TimeSpan(0, 10, 0),
                ReceiveTimeout = new System.TimeSpan(0, 10, 0),
                SendTimeout = new System.TimeSpan(0, 10, 0),
                MaxBufferPoolSize = int.MaxValue,
                ReaderQuotas = xmlQuota
            };
            if (isHttps)
            {
                // Over HTTPS the TLS connection protects the traffic and the user name and
                // password travel inside the message; no client certificate is requested at
                // transport level.
                binding.Security.Mode = SecurityMode.TransportWithMessageCredential;
                binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
            }
            else
            {
                binding.Security.Mode = SecurityMode.Message;
                // Under Mono each message carries the credentials, as 209 takes them there: Mono's WCF keeps no security session.
                binding.Security.Message.EstablishSecurityContext = System.Type.GetType("Mono.Runtime") == null;
            }

            Logger.Debug("End : CreateWsBinding()");
            return binding;
        }
    }
}
