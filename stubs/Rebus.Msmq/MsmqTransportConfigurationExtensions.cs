// Stand-in for Rebus.Msmq, which is not served here: the MSMQ transport hands on to Rebus's own
// file-system transport, in one folder shared by every process on this machine. The folder is
// named by the environment variable REBUS_MSMQ_FOLDER (default: rebus-msmq in the temp folder).
// That transport claims a message file by opening it with FileShare.Delete, which Mono does not
// enforce within a process: with more than one message in flight, a file still being handled is
// read and delivered again. So a process that receives here handles one message at a time.
// A send makes its destination queue when no process has made it yet, as an MSMQ queue stays
// once installed: a component that starts before its Coordinator loses no subscription.
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Rebus.Messages;
using Rebus.Transport;
using Rebus.Transport.FileSystem;

namespace Rebus.Config
{
    public static class MsmqTransportConfigurationExtensions
    {
        public static string QueueFolder
        {
            get
            {
                var folder = Environment.GetEnvironmentVariable("REBUS_MSMQ_FOLDER");
                return string.IsNullOrWhiteSpace(folder) ? Path.Combine(Path.GetTempPath(), "rebus-msmq") : folder;
            }
        }

        public static void UseMsmq(this StandardConfigurer<ITransport> configurer, string inputQueueName)
        {
            configurer.UseFileSystem(QueueFolder, inputQueueName);
            configurer.Decorate(c => new InstalledQueues(c.Get<ITransport>()));
            configurer.OtherService<Options>().Decorate(c =>
            {
                var options = c.Get<Options>();
                options.MaxParallelism = 1;
                return options;
            });
        }

        public static void UseMsmqAsOneWayClient(this StandardConfigurer<ITransport> configurer)
        {
            configurer.UseFileSystemAsOneWayClient(QueueFolder);
            configurer.Decorate(c => new InstalledQueues(c.Get<ITransport>()));
        }

        class InstalledQueues : ITransport
        {
            readonly ITransport _transport;

            public InstalledQueues(ITransport transport)
            {
                _transport = transport;
            }

            public string Address
            {
                get { return _transport.Address; }
            }

            public void CreateQueue(string address)
            {
                _transport.CreateQueue(address);
            }

            public Task Send(string destinationAddress, TransportMessage message, ITransactionContext context)
            {
                _transport.CreateQueue(destinationAddress);
                return _transport.Send(destinationAddress, message, context);
            }

            public Task<TransportMessage> Receive(ITransactionContext context, CancellationToken cancellationToken)
            {
                return _transport.Receive(context, cancellationToken);
            }
        }
    }
}

namespace Rebus.Msmq
{
    // The namespace the callers import.
    internal static class MsmqNamespace
    {
    }
}
