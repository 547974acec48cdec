// Stand-in for Rebus.Msmq, which is not served here: the MSMQ transport hands on to Rebus's own
// file-system transport, in one folder shared by every process on this machine. The folder is
// named by the environment variable REBUS_MSMQ_FOLDER (default: rebus-msmq in the temp folder).
// That transport claims a message file by opening it with FileShare.Delete, which Mono does not
// enforce within a process: with more than one message in flight, a file still being handled is
// read and delivered again. So a process that receives here handles one message at a time.
using System;
using System.IO;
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
