using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Dorneno.Diagnostics.Trace.Logstash
{
    public static class LogstashLogFactoryBuilderExtensions
    {
        /// <summary>Sends every entry of the factory's logs to Logstash's HTTP input at the URL.</summary>
        public static TraceSourceLogFactoryBuilder AddLogstash(this TraceSourceLogFactoryBuilder builder, string url)
        {
            return builder.AddTraceListener(new LogstashTraceListener(url));
        }
    }

    /// <summary>
    /// Posts each entry as one JSON document to Logstash's HTTP input, from a queue on a
    /// background task so that writing a log never waits for the server; Close waits until the
    /// queue is empty. An entry the server does not take is written to the console's error stream.
    /// </summary>
    public class LogstashTraceListener : TraceListener
    {
        private readonly string url;
        private readonly BlockingCollection<string> queue = new BlockingCollection<string>();
        private readonly Task sender;

        public LogstashTraceListener(string url)
            : base("Logstash")
        {
            this.url = url;
            sender = Task.Factory.StartNew(Send, TaskCreationOptions.LongRunning);
        }

        public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data)
        {
            var entry = data as LogEntry;
            var document = new Dictionary<string, object>
            {
                ["@timestamp"] = (entry?.Timestamp ?? DateTimeOffset.Now).ToString("o"),
                ["level"] = eventType.ToString(),
                ["source"] = entry?.Source ?? source,
                ["message"] = entry != null ? entry.Message : data?.ToString(),
                ["sourceName"] = GlobalContext.Source,
                ["instanceId"] = GlobalContext.InstanceId,
            };
            if (entry?.Data != null)
                document["data"] = entry.Data;
            if (entry?.Context?.CustomerId != null)
                document["customerId"] = entry.Context.CustomerId;
            if (!string.IsNullOrEmpty(entry?.Context?.SessionId))
                document["sessionId"] = entry.Context.SessionId;
            Enqueue(JsonConvert.SerializeObject(document));
        }

        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string message)
        {
            TraceData(eventCache, source, eventType, id, (object)message);
        }

        public override void Write(string message)
        {
            TraceData(null, Name, TraceEventType.Information, 0, (object)message);
        }

        public override void WriteLine(string message)
        {
            Write(message);
        }

        private void Enqueue(string json)
        {
            if (!queue.IsAddingCompleted)
                queue.Add(json);
        }

        private void Send()
        {
            foreach (var json in queue.GetConsumingEnumerable())
            {
                try
                {
                    using (var client = new WebClient { Encoding = Encoding.UTF8 })
                    {
                        client.Headers[HttpRequestHeader.ContentType] = "application/json";
                        client.UploadString(url, "POST", json);
                    }
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("Logstash at " + url + " did not take the entry: " + ex.Message);
                }
            }
        }

        public override void Close()
        {
            if (!queue.IsAddingCompleted)
                queue.CompleteAdding();
            sender.Wait();
            base.Close();
        }
    }
}
