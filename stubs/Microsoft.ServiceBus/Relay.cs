// Stand-in for the Service Bus relay (Microsoft.ServiceBus), which is not served here: the relay binding is a plain
// basic HTTP binding, the relay's address is built on this machine (SERVICEBUS_RELAY_HOST, else 127.0.0.1), and the
// endpoint behaviour only keeps its token provider; nothing signs in at a relay.
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace Microsoft.ServiceBus
{
    public enum ConnectivityMode
    {
        AutoDetect,
        Tcp,
        Http,
        Https
    }

    public class ConnectivitySettings
    {
        public ConnectivityMode Mode { get; set; }
    }

    public static class ServiceBusEnvironment
    {
        public static ConnectivitySettings SystemConnectivity { get; } = new ConnectivitySettings();

        public static Uri CreateServiceUri(string scheme, string serviceNamespace, string servicePath)
        {
            string host = Environment.GetEnvironmentVariable("SERVICEBUS_RELAY_HOST") ?? "127.0.0.1";
            return new Uri(scheme + "://" + host + "/" + serviceNamespace + "/" + servicePath.TrimStart('/'));
        }
    }

    public class BasicHttpRelayBinding : BasicHttpBinding
    {
    }

    public abstract class TokenProvider
    {
        public static TokenProvider CreateSharedAccessSignatureTokenProvider(string keyName, string sharedAccessKey)
        {
            return new SharedAccessSignatureTokenProvider(keyName, sharedAccessKey);
        }

        private class SharedAccessSignatureTokenProvider : TokenProvider
        {
            public SharedAccessSignatureTokenProvider(string keyName, string sharedAccessKey)
            {
                KeyName = keyName;
                SharedAccessKey = sharedAccessKey;
            }

            public string KeyName { get; }

            public string SharedAccessKey { get; }
        }
    }

    public class TransportClientEndpointBehavior : IEndpointBehavior
    {
        public TokenProvider TokenProvider { get; set; }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime) { }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { }

        public void Validate(ServiceEndpoint endpoint) { }
    }
}
