// Stand-in for Microsoft.ServiceBus (WindowsAzure.ServiceBus), which is not served here: topics and
// subscriptions are folders under one root shared by all processes on the machine
// (SERVICEBUS_ROOT, else <temp>/servicebus); a message is a file, and a subscription keeps the
// messages whose correlation id matches its filter. The connection string is not used.
using System;
using System.IO;
using System.Threading;
using Microsoft.ServiceBus.Messaging;

namespace Microsoft.ServiceBus
{
    public class NamespaceManager
    {
        internal static string Root =>
            Environment.GetEnvironmentVariable("SERVICEBUS_ROOT") ?? Path.Combine(Path.GetTempPath(), "servicebus");

        public static NamespaceManager CreateFromConnectionString(string connectionString) => new NamespaceManager();

        internal static string TopicPath(string topicPath) => Path.Combine(Root, topicPath);

        internal static string SubscriptionPath(string topicPath, string name) => Path.Combine(Root, topicPath, name);

        public bool TopicExists(string path) => Directory.Exists(TopicPath(path));

        public void CreateTopic(string path) => Directory.CreateDirectory(TopicPath(path));

        public bool SubscriptionExists(string topicPath, string name) => Directory.Exists(SubscriptionPath(topicPath, name));

        public void CreateSubscription(string topicPath, string name, Filter filter)
        {
            string folder = SubscriptionPath(topicPath, name);
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, ".filter"), (filter as CorrelationFilter)?.CorrelationId ?? string.Empty);
        }
    }
}

namespace Microsoft.ServiceBus.Messaging
{
    public enum ReceiveMode
    {
        PeekLock,
        ReceiveAndDelete
    }

    public abstract class Filter
    {
    }

    public class CorrelationFilter : Filter
    {
        public CorrelationFilter(string correlationId)
        {
            CorrelationId = correlationId;
        }

        public string CorrelationId { get; }
    }

    public class BrokeredMessage
    {
        public string CorrelationId { get; set; }

        public string MessageId { get; set; } = Guid.NewGuid().ToString("N");
    }

    public class TopicClient
    {
        private readonly string topicPath;

        private TopicClient(string topicPath)
        {
            this.topicPath = topicPath;
        }

        public static TopicClient CreateFromConnectionString(string connectionString, string path) => new TopicClient(path);

        /// <summary>
        /// Drops the message into every subscription of the topic whose filter it matches.
        /// </summary>
        public void Send(BrokeredMessage message)
        {
            foreach (string folder in Directory.GetDirectories(NamespaceManager.TopicPath(topicPath)))
            {
                string filterFile = Path.Combine(folder, ".filter");
                string filter = File.Exists(filterFile) ? File.ReadAllText(filterFile) : string.Empty;
                if (filter.Length == 0 || string.Equals(filter, message.CorrelationId, StringComparison.Ordinal))
                {
                    string tmp = Path.Combine(folder, message.MessageId + ".tmp");
                    File.WriteAllText(tmp, message.CorrelationId ?? string.Empty);
                    File.Move(tmp, Path.Combine(folder, DateTime.UtcNow.Ticks.ToString("D20") + "-" + message.MessageId + ".msg"));
                }
            }
        }

        public void Close()
        {
        }
    }

    public class SubscriptionClient
    {
        private readonly string folder;
        private volatile bool closed;

        private SubscriptionClient(string topicPath, string name)
        {
            TopicPath = topicPath;
            Name = name;
            folder = NamespaceManager.SubscriptionPath(topicPath, name);
        }

        public static SubscriptionClient CreateFromConnectionString(string connectionString, string topicPath, string name, ReceiveMode mode)
            => new SubscriptionClient(topicPath, name);

        public string Name { get; }

        public string TopicPath { get; }

        /// <summary>
        /// Takes the oldest message, waiting up to the timeout; null when none came or the client
        /// was closed.
        /// </summary>
        public BrokeredMessage Receive(TimeSpan serverWaitTime)
        {
            DateTime end = DateTime.UtcNow + serverWaitTime;
            while (!closed)
            {
                if (Directory.Exists(folder))
                {
                    var files = Directory.GetFiles(folder, "*.msg");
                    Array.Sort(files, StringComparer.Ordinal);
                    foreach (string file in files)
                    {
                        try
                        {
                            string correlationId = File.ReadAllText(file);
                            File.Delete(file);
                            return new BrokeredMessage
                            {
                                CorrelationId = correlationId,
                                MessageId = Path.GetFileNameWithoutExtension(file)
                            };
                        }
                        catch (IOException)
                        {
                            // Another receiver took it first.
                        }
                    }
                }

                if (DateTime.UtcNow >= end)
                    break;
                Thread.Sleep(200);
            }

            return null;
        }

        public void Close()
        {
            closed = true;
        }
    }
}
