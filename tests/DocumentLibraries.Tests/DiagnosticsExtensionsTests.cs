using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Dorneno.Diagnostics.Trace.Logstash.Extension;
using log4net;
using log4net.Config;
using log4net.Layout;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Xunit;

namespace DocumentLibraries.Tests
{
    public class DiagnosticsExtensionsTests
    {
        private class ListListener : TraceListener
        {
            public readonly List<string> Lines = new List<string>();

            public override void TraceEvent(TraceEventCache cache, string source, TraceEventType type, int id, string message) => Lines.Add(type + " " + source + ": " + message);

            public override void Write(string message) => Lines.Add(message);

            public override void WriteLine(string message) => Lines.Add(message);
        }

        [Fact]
        public void ILogger_of_the_container_writes_to_the_trace_source_log()
        {
            var listener = new ListListener();
            var services = new ServiceCollection();
            services.AddTraceSourceLogging(b => b.AddTraceListener(listener).SetMinimumLogLevel(Dorneno.Diagnostics.LogLevel.Information));
            services.AddLogging(b => b.UseDornenoDiagnostics());
            using (var provider = services.BuildServiceProvider())
            {
                var logger = provider.GetRequiredService<ILogger<DiagnosticsExtensionsTests>>();
                logger.LogDebug("not written");
                logger.LogWarning("Document {Id} stored in {Container}", 42, "Permits");
                logger.LogError(new InvalidOperationException("disk full"), "Store failed");
            }
            Assert.Equal(2, listener.Lines.Count);
            Assert.Equal("Warning " + typeof(DiagnosticsExtensionsTests).FullName + ": Document 42 stored in Permits Id=42, Container=Permits", listener.Lines[0]);
            Assert.StartsWith("Error " + typeof(DiagnosticsExtensionsTests).FullName + ": Store failed" + Environment.NewLine + "System.InvalidOperationException: disk full", listener.Lines[1]);
        }

        [Fact]
        public void LogstashAppender_posts_warnings_and_errors_with_their_context()
        {
            var received = new ConcurrentQueue<string>();
            var http = new HttpListener();
            http.Prefixes.Add("http://127.0.0.1:9591/");
            http.Start();
            var serve = Task.Run(() =>
            {
                while (http.IsListening)
                {
                    try
                    {
                        var context = http.GetContext();
                        using (var reader = new StreamReader(context.Request.InputStream))
                            received.Enqueue(reader.ReadToEnd());
                        context.Response.StatusCode = 200;
                        context.Response.Close();
                    }
                    catch (HttpListenerException) { return; }
                    catch (ObjectDisposedException) { return; }
                }
            });
            try
            {
                var data = new LogstashAppenderData();
                data.AddProperty(new LogstashAppenderDataProperty { Name = "Case", Layout = new RawPropertyLayout { Key = "Case" } });
                var appender = new LogstashAppender { URL = "http://127.0.0.1:9591/", Source = "DocumentLibraries.Tests", Data = data };
                appender.ActivateOptions();
                var repository = LogManager.CreateRepository("i11b-" + Guid.NewGuid().ToString("N"));
                BasicConfigurator.Configure(repository, appender);
                var log = LogManager.GetLogger(repository.Name, "Tests");

                var customerId = Guid.NewGuid();
                ThreadContext.Properties["CustomerId"] = customerId.ToString();
                ThreadContext.Properties["SessionId"] = "S-1";
                ThreadContext.Properties["Case"] = "Z-7";
                log.Info("info is not sent");
                log.Error("store failed");
                ThreadContext.Properties.Clear();
                repository.Shutdown();

                Assert.Single(received);
                var json = Newtonsoft.Json.Linq.JObject.Parse(received.Single());
                Assert.Equal("store failed", (string)json["message"]);
                Assert.Equal("Error", (string)json["level"]);
                Assert.Equal("DocumentLibraries.Tests", (string)json["source"]);
                Assert.Equal(customerId, (Guid)json["customerId"]);
                Assert.Equal("S-1", (string)json["sessionId"]);
                Assert.Equal("Z-7", (string)json["data"]["Case"]);
            }
            finally
            {
                http.Stop();
                http.Close();
            }
        }
    }
}
