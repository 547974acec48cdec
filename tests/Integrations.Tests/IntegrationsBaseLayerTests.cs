using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Dorneno.Diagnostics;
using Dorneno.Diagnostics.Trace;
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.Common.IO;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Log;
using Dorneno.Integrations.Log4Net;
using Dorneno.Integrations.Messaging.Exception;
using Dorneno.Integrations.Messaging.ResponseHandler;
using Dorneno.Integrations.TraceListeners;
using Ninject;
using Rebus.Activation;
using Rebus.Ninject;
using Rebus.Transport;
using Xunit;

namespace Integrations.Tests
{
    public class IntegrationsBaseLayerTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "integrations-tests-" + Guid.NewGuid().ToString("N"));

        public IntegrationsBaseLayerTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        [Fact]
        public void EnvironmentVariableIsReadFromTheProcess()
        {
            string name = "StUF_Test_" + Guid.NewGuid().ToString("N");
            Environment.SetEnvironmentVariable(name, "value-1");

            Assert.Equal("value-1", EnvironmentVariable.Get(name));
        }

        [Fact]
        public void FileMessageLoggerWritesTheMessageUnderIncoming()
        {
            var logger = new FileMessageLogger();
            logger.Initialize(new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("LogPath", folder) });

            string path = logger.LogContent(new Message
            {
                SessionId = "s1",
                Operation = "op",
                Type = MessageType.Request,
                Content = new StringBuilder("<a/>")
            });

            Assert.Contains("Incoming", path);
            Assert.Equal("<a/>", File.ReadAllText(path));
        }

        [Fact]
        public void FileMessageLoggerCachesThePathOfASessionWithBraces()
        {
            var logger = new FileMessageLogger();
            logger.Initialize(new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("LogPath", folder) });
            string sessionId = "{" + Guid.NewGuid() + "}";

            string path = logger.LogContent(new Message
            {
                SessionId = sessionId,
                Operation = "op",
                Type = MessageType.Request,
                Content = new StringBuilder("<a/>")
            });

            Assert.Equal(path, Dorneno.Integrations.Common.Caching.CacheManager.Get<string>(("MESSAGELOG_Request_" + sessionId).ToUpper()));
        }

        [Fact]
        public void LogFileTraceListenerWritesLogEntriesOfTheDiagnosticsLog()
        {
            var factory = new LogFactoryBuilder().UseTraceSource()
                .SetMinimumLogLevel(LogLevel.Info)
                .AddTraceListener(new LogFileTraceListener(folder, "app"))
                .Build();
            AsyncLocalContext.SessionId.Value = "session-1";

            ILog log = factory.Create("Tests.Logger");
            log.Error("something failed");
            log.Debug("not written");

            string file = folder + "\\" + "app_" + DateTime.Today.ToString("yyyyMMdd") + ".log";
            string text = File.ReadAllText(file);
            Assert.Contains("Error Tests.Logger - something failed", text);
            Assert.DoesNotContain("not written", text);
        }

        [Fact]
        public void Log4netManagerWritesToTheApplicationLogFile()
        {
            string name = "Test" + Guid.NewGuid().ToString("N");
            Log4netManager.Initialize(name);
            log4net.LogManager.GetLogger(typeof(IntegrationsBaseLayerTests)).Info("hello from test");

            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", name + ".log");
            using (var reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                Assert.Contains("hello from test", reader.ReadToEnd());
            }
        }

        [Fact]
        public void IOUtilBuildsFileNamesFromTheParts()
        {
            string name = IOUtil.GetFileName("-", ".xml", "op:1", "", "%GUID%");

            Assert.Matches("^op_1-[0-9a-f]{32}\\.xml$", name);
        }

        // 378's Serializer caches its serializers: each call is still written with the overrides, and read
        // with the default namespace, it is given, not with those of an earlier call for the same type.
        [Fact]
        public void SerializerWritesAndReadsEachCallAsItAsks()
        {
            Func<string, System.Xml.Serialization.XmlAttributeOverrides> named = name =>
            {
                var overrides = new System.Xml.Serialization.XmlAttributeOverrides();
                overrides.Add(typeof(Note), "Text", new System.Xml.Serialization.XmlAttributes { XmlElements = { new System.Xml.Serialization.XmlElementAttribute(name) } });
                return overrides;
            };

            Assert.Contains("<First>x</First>", Dorneno.Integrations.Common.Serializer.Serialize(new Note { Text = "x" }, named("First")));
            Assert.Contains("<Second>x</Second>", Dorneno.Integrations.Common.Serializer.Serialize(new Note { Text = "x" }, named("Second")));
            Assert.Equal("a", Dorneno.Integrations.Common.Serializer.Deserialize<Note>("<Note xmlns=\"urn:a\"><Text>a</Text></Note>", "urn:a")?.Text);
            Assert.Equal("b", Dorneno.Integrations.Common.Serializer.Deserialize<Note>("<Note xmlns=\"urn:b\"><Text>b</Text></Note>", "urn:b")?.Text);
        }

        public class Note
        {
            public string Text { get; set; }
        }

        [Fact]
        public void FileSystemWatcherRaisesFilesThatAreAlreadyThereOnStart()
        {
            File.WriteAllText(Path.Combine(folder, "a.xml"), "<a/>");
            File.WriteAllText(Path.Combine(folder, "b.txt"), "b");
            var raised = new List<string>();
            using (var signal = new System.Threading.ManualResetEventSlim())
            using (var watcher = new DornenoFileSystemWatcher("test", folder)
            {
                Setting = new FileWatcherSetting { Filter = "*.xml", EnableManualCrawl = true }
            })
            {
                watcher.Changed += (sender, e) => { lock (raised) raised.Add(e.Name); signal.Set(); };
                watcher.Start();

                Assert.True(signal.Wait(TimeSpan.FromSeconds(10)));
            }

            Assert.Equal(new[] { "a.xml" }, raised.Distinct());
        }

        [Fact]
        public void UnknownExceptionBecomesTheGenericBusinessExceptionMessage()
        {
            BusinessExceptionMessage message = ExceptionTransmitter.GetMessageUsingException("c1", new InvalidOperationException("x"));

            Assert.Equal("c1", message.CorrelationId);
            Assert.Contains("GE000001", message.ExceptionDetails.Message);
            Assert.Contains("unexpected error", message.ExceptionDetails.Message);
        }

        [Fact]
        public void ReplyReceivedThroughTheBindingModuleEndsTheWaitForIt()
        {
            var kernel = new StandardKernel(new BindingModule());
            kernel.Bind<IContainerAdapter>().To<NinjectContainerAdapter>().WithConstructorArgument("kernel", kernel);
            var reply = new BusinessExceptionMessage { CorrelationId = Guid.NewGuid().ToString() };

            using (var scope = new RebusTransactionScope())
            {
                var handlers = kernel.Get<IContainerAdapter>().GetHandlers(reply, scope.TransactionContext).Result.ToList();
                Assert.Single(handlers);
                handlers[0].Handle(reply).Wait();
            }

            var waiter = new ResponseHandler(new Settings());
            Assert.Same(reply, waiter.WaitForResponse<ResponseMessage>(reply.CorrelationId));
        }

        private class Settings : IResponseHandlerSettings
        {
            public uint MaxWaitPeriod => 2000;

            public uint WaitInterval => 100;
        }
    }
}
