// Stand-in for Rebus.AzureServiceBus, which is not served here: Azure Service Bus is an outside
// server that this machine cannot reach, so choosing it (by setting its URL) stops the start
// with a plain error. Without the URL the programs use the MSMQ stand-in.
using System;
using Rebus.AzureServiceBus;
using Rebus.Transport;

namespace Rebus.Config
{
    public static class AzureServiceBusConfigurationExtensions
    {
        public static AzureServiceBusTransportSettings UseAzureServiceBus(this StandardConfigurer<ITransport> configurer, string connectionString, string inputQueueAddress)
        {
            configurer.Register(c => { throw new NotSupportedException("Azure Service Bus is not served on this machine: leave ALDEVIK_AzureServiceBusUrl empty to use the local queues."); });
            return new AzureServiceBusTransportSettings();
        }

        public static void UseAzureServiceBusAsOneWayClient(this StandardConfigurer<ITransport> configurer, string connectionString)
        {
            configurer.Register(c => { throw new NotSupportedException("Azure Service Bus is not served on this machine: leave ALDEVIK_AzureServiceBusUrl empty to use the local queues."); });
        }
    }
}

namespace Rebus.AzureServiceBus
{
    public class AzureServiceBusTransportSettings
    {
        public AzureServiceBusTransportSettings AutomaticallyRenewPeekLock()
        {
            return this;
        }

        public AzureServiceBusTransportSettings SetAutoDeleteOnIdle(TimeSpan duration) { return this; }

        public AzureServiceBusTransportSettings SetMessagePeekLockDuration(TimeSpan duration) { return this; }

        public AzureServiceBusTransportSettings SetDefaultMessageTimeToLive(TimeSpan duration) { return this; }
    }
}
