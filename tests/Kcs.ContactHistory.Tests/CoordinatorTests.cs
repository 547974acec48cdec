using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Dorneno.Kcs.ContactHistory.Messages;
using Rebus.Activation;
using Rebus.Bus;
using Rebus.Config;
using Rebus.NHibernate;
using Rebus.Routing.TypeBased;
using Xunit;

namespace Kcs.ContactHistory.Tests
{
    /// <summary>
    /// Runs the coordinator program under Mono on the file-system queues and talks to it as the
    /// web hub and the Cdr do.
    /// </summary>
    public class CoordinatorTests : IDisposable
    {
        const string CoordinatorQueue = "dorneno.kcs.contacthistory.coordinator";
        readonly string _folder = Path.Combine(Path.GetTempPath(), "kcs-ch-tests-" + Guid.NewGuid().ToString("N"));
        readonly Process _coordinator;

        public CoordinatorTests()
        {
            Environment.SetEnvironmentVariable("REBUS_MSMQ_FOLDER", _folder);
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, typeof(RebusHost).Assembly.GetName().Name + ".exe");
            var start = new ProcessStartInfo(Type.GetType("Mono.Runtime") != null ? "mono" : exe, Type.GetType("Mono.Runtime") != null ? "\"" + exe + "\"" : "")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardError = true,
                WorkingDirectory = Path.GetDirectoryName(exe),
            };
            start.EnvironmentVariables["REBUS_MSMQ_FOLDER"] = _folder;
            start.EnvironmentVariables["ALDEVIK_DatabaseType"] = "MySql";
            _coordinator = Process.Start(start);
            // The coordinator has started its bus once its input queue exists.
            var watch = Stopwatch.StartNew();
            while (!Directory.Exists(Path.Combine(_folder, CoordinatorQueue)) && watch.Elapsed < TimeSpan.FromSeconds(60) && !_coordinator.HasExited)
            {
                System.Threading.Thread.Sleep(100);
            }
        }

        public void Dispose()
        {
            if (!_coordinator.HasExited)
            {
                _coordinator.StandardInput.WriteLine();
                if (!_coordinator.WaitForExit(10000)) _coordinator.Kill();
            }
            try { Directory.Delete(_folder, true); } catch (IOException) { }
        }

        [Fact]
        public async Task SearchIsPublishedToTheCdrAndItsResponseReachesTheSender()
        {
            Assert.True(Directory.Exists(Path.Combine(_folder, CoordinatorQueue)), "The coordinator did not start: " + (_coordinator.HasExited ? "exit code " + _coordinator.ExitCode + " " + _coordinator.StandardError.ReadToEnd() : "no input queue"));
            var published = new TaskCompletionSource<SearchContactHistoryRequest>();
            var answered = new TaskCompletionSource<SearchContactHistoryResponse>();

            using (var cdr = new BuiltinHandlerActivator())
            using (var web = new BuiltinHandlerActivator())
            {
                cdr.Handle<SearchContactHistoryRequest>(async (bus, context, request) =>
                {
                    published.TrySetResult(request);
                    await bus.Send(new SearchContactHistoryResponse { UniqueId = request.UniqueId, MessageId = request.MessageId });
                });
                web.Handle<SearchContactHistoryResponse>(response =>
                {
                    answered.TrySetResult(response);
                    return Task.CompletedTask;
                });
                // Under Mono the workers only stop at the shutdown timeout.
                Configure.With(cdr)
                    .Options(o => o.SetWorkerShutdownTimeout(TimeSpan.FromSeconds(1)))
                    .Transport(t => t.UseMsmq("test.cdr"))
                    .Subscriptions(s => s.StoreInNDb())
                    .Routing(r => r.TypeBased().MapAssemblyOf<SearchContactHistoryRequest>(CoordinatorQueue))
                    .Start();
                Configure.With(web)
                    .Options(o => o.SetWorkerShutdownTimeout(TimeSpan.FromSeconds(1)))
                    .Transport(t => t.UseMsmq("test.web"))
                    .Routing(r => r.TypeBased().MapAssemblyOf<SearchContactHistoryRequest>(CoordinatorQueue))
                    .Start();

                await cdr.Bus.Subscribe<SearchContactHistoryRequest>();
                await web.Bus.Send(new SearchContactHistoryRequest { MessageId = "m1", SessionId = "s1" });

                var request = await WithTimeout(published.Task);
                Assert.Equal("m1", request.MessageId);
                // The coordinator gives each new search its saga id, which the answers echo.
                Assert.True(Guid.TryParse(request.UniqueId, out _));

                var response = await WithTimeout(answered.Task);
                Assert.Equal(request.UniqueId, response.UniqueId);
            }
        }

        static async Task<T> WithTimeout<T>(Task<T> task)
        {
            if (await Task.WhenAny(task, Task.Delay(TimeSpan.FromSeconds(60))) != task)
            {
                throw new TimeoutException("No message arrived within a minute");
            }
            return await task;
        }
    }
}
