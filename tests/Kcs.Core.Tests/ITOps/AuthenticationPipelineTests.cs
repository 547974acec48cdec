namespace Kcs.Core.Tests.ITOps
{
    using System;
    using System.Collections.Concurrent;
    using System.Threading.Tasks;
    using Dorneno.Kcs.Configuration.Messages;
    using Dorneno.Kcs.Core.Global;
    using Dorneno.Kcs.Core.ITOps;
    using Dorneno.Kcs.Core.Messages;
    using Rebus.Activation;
    using Rebus.Config;
    using Rebus.Handlers.Reordering;
    using Rebus.Transport.InMem;
    using Xunit;

    public class AuthenticationPipelineTests
    {
        [Fact]
        public async Task MessagesWithoutSessionAreStoppedAndAnswered()
        {
            var network = new InMemNetwork();
            var reached = new ConcurrentQueue<Message>();
            var lastReached = new TaskCompletionSource<bool>();
            var failures = new ConcurrentQueue<TokenFailedResponse>();

            using (var server = new BuiltinHandlerActivator())
            using (var client = new BuiltinHandlerActivator())
            {
                // The hosts put AuthenticationHandler first in every pipeline.
                server.Register((bus, context) => new AuthenticationHandler(bus));
                server.Handle<Message>(message =>
                {
                    reached.Enqueue(message);
                    if (message.UniqueId == "last")
                    {
                        lastReached.TrySetResult(true);
                    }
                    return Task.CompletedTask;
                });
                Configure.With(server)
                    .Logging(l => l.None())
                    .Transport(t => t.UseInMemoryTransport(network, "server"))
                    .Options(o =>
                    {
                        o.SpecifyOrderOfHandlers().First<AuthenticationHandler>();
                        o.SetNumberOfWorkers(1);
                        o.SetMaxParallelism(1);
                    })
                    .Start();

                client.Handle<TokenFailedResponse>(response =>
                {
                    failures.Enqueue(response);
                    return Task.CompletedTask;
                });
                Configure.With(client)
                    .Logging(l => l.None())
                    .Transport(t => t.UseInMemoryTransport(network, "client"))
                    .Start();

                var routing = client.Bus.Advanced.Routing;
                await routing.Send("server", new GetCustomContextMenuItemsRequest { UniqueId = "no session" });
                await routing.Send("server", new HealthCheckRequest { UniqueId = "no authentication required" });
                await routing.Send("server", new GetCustomContextMenuItemsRequest { UniqueId = "last", SessionId = SessionTokenManager.StaticSystemSessionId });

                Assert.True(await Task.WhenAny(lastReached.Task, Task.Delay(TimeSpan.FromSeconds(20))) == lastReached.Task);
                for (int i = 0; i < 100 && failures.IsEmpty; i++)
                {
                    await Task.Delay(100);
                }

                Assert.Equal(new[] { "no authentication required", "last" }, Array.ConvertAll(reached.ToArray(), m => m.UniqueId));
                TokenFailedResponse failure = Assert.Single(failures);
                Assert.Equal(typeof(AuthenticationHandler).FullName, failure.Handler);
                Assert.False(string.IsNullOrEmpty(failure.MessageId));
            }
        }

        [Fact]
        public void ExternalTokenIsTakenFromTheEncryptedLogOnName()
        {
            string encrypted = Cryptographer.Encrypt("#jdoe|ext-token-1$");

            Assert.Equal("jdoe|ext-token-1", AuthenticationHelper.Decrypt(encrypted));
            Assert.Equal(string.Empty, AuthenticationHelper.Decrypt(null));
        }
    }
}
