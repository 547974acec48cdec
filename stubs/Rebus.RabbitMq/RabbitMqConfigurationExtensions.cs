// Stand-in for Rebus.RabbitMq, which is not served here: RabbitMQ is an outside server that this
// machine does not run, so choosing it (by setting its URL) stops the start with a plain error.
// Without the URL the programs use the MSMQ stand-in.
using System;
using Rebus.Transport;

namespace Rebus.Config
{
    public static class RabbitMqConfigurationExtensions
    {
        public static void UseRabbitMq(this StandardConfigurer<ITransport> configurer, string connectionString, string inputQueueName)
        {
            configurer.Register(c => { throw new NotSupportedException("RabbitMQ is not served on this machine: leave RabbitMqUrl empty to use the local queues."); });
        }

        public static void UseRabbitMqAsOneWayClient(this StandardConfigurer<ITransport> configurer, string connectionString)
        {
            configurer.Register(c => { throw new NotSupportedException("RabbitMQ is not served on this machine: leave RabbitMqUrl empty to use the local queues."); });
        }
    }
}
