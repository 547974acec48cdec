// Stand-in for Microsoft.ServiceBus (WindowsAzure.ServiceBus), which is not served here: topics and
// subscriptions are folders under one root shared by all processes on the machine
// (SERVICEBUS_ROOT, else <temp>/servicebus); a message is a file (its text the correlation id) that
// the sender drops into the subscription's folder, and the subscription's filter is kept there in
// .filter. The connection string is not used. A message's text is its correlation id and its body;
// OnMessage hands each message to the callback on a background thread, and an abandoned message is
// put back.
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
            File.WriteAllText(Path.Combine(folder, ".filter"), (filter as CorrelationFilter)?.CorrelationId ?? (filter as SqlFilter)?.SqlExpression ?? string.Empty);
        }

        public void DeleteSubscription(string topicPath, string name) => Directory.Delete(SubscriptionPath(topicPath, name), true);
    }
}

namespace Microsoft.ServiceBus.Messaging
{
    public enum ReceiveMode
    {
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

    public class SqlFilter : Filter
    {
        public SqlFilter(string sqlExpression)
        {
            SqlExpression = sqlExpression;
        }

        public string SqlExpression { get; }

        public override string ToString() => SqlExpression;
    }

    public class BrokeredMessage
    {
        internal string Folder;

        public string CorrelationId { get; set; }

        public System.Collections.Generic.IDictionary<string, object> Properties { get; } = new System.Collections.Generic.Dictionary<string, object>();

        public T GetBody<T>() => (T)(object)CorrelationId;

        public void Complete()
        {
        }

        /// <summary>
        /// Puts the message back into its subscription, to be received again.
        /// </summary>
        public void Abandon() => File.WriteAllText(Path.Combine(Folder, DateTime.UtcNow.Ticks.ToString("D20") + "-" + Guid.NewGuid().ToString("N") + ".msg"), CorrelationId);
    }

    public class ExceptionReceivedEventArgs : EventArgs
    {
        public ExceptionReceivedEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; }
    }

    public class OnMessageOptions
    {
        public bool AutoComplete { get; set; }

        public TimeSpan AutoRenewTimeout { get; set; }

        public event EventHandler<ExceptionReceivedEventArgs> ExceptionReceived;

        internal void RaiseExceptionReceived(object sender, Exception exception) => ExceptionReceived?.Invoke(sender, new ExceptionReceivedEventArgs(exception));
    }

    public class SubscriptionClient
    {
        private readonly string folder;
        private volatile bool closed;

        private SubscriptionClient(string topicPath, string name)
        {
            Name = name;
            folder = NamespaceManager.SubscriptionPath(topicPath, name);
        }

        public static SubscriptionClient CreateFromConnectionString(string connectionString, string topicPath, string name, ReceiveMode mode)
            => new SubscriptionClient(topicPath, name);

        public static SubscriptionClient CreateFromConnectionString(string connectionString, string topicPath, string name)
            => new SubscriptionClient(topicPath, name);

        /// <summary>
        /// Hands each message to the callback, one at a time on a background thread, until the
        /// client is closed.
        /// </summary>
        public void OnMessage(Action<BrokeredMessage> callback, OnMessageOptions options)
        {
            new Thread(() =>
            {
                while (!closed)
                {
                    var message = Receive(TimeSpan.FromSeconds(5));
                    if (message == null)
                        continue;
                    try
                    {
                        callback(message);
                    }
                    catch (Exception exception)
                    {
                        options.RaiseExceptionReceived(this, exception);
                    }
                }
            }) { IsBackground = true }.Start();
        }

        public string Name { get; }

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
                                Folder = folder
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
