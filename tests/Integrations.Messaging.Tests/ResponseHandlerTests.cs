using System;
using System.IO;
using System.Threading.Tasks;
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.NServiceBus;
using NServiceBus;
using Xunit;

namespace Integrations.Messaging.Tests
{
    /// <summary>
    /// The response handler (046) in an NServiceBus 7 endpoint: a response sent to the endpoint is
    /// handed to the caller that waits for its correlation id.
    /// </summary>
    public class ResponseHandlerTests
    {
        private sealed class Settings : IResponseHandlerSettings
        {
            public uint MaxWaitPeriod { get; set; } = 20000;
            public uint WaitInterval => 100;
        }

        [Fact]
        public async Task AResponseReceivedByTheEndpointEndsTheWaitForItsId()
        {
            string storage = Path.Combine(Path.GetTempPath(), "i22-nsb-" + Guid.NewGuid().ToString("N"));
            var config = new EndpointConfiguration("i22.responses");
            config.UseTransport<LearningTransport>().StorageDirectory(storage);
            config.UsePersistence<LearningPersistence>();
            config.UseSerialization<XmlSerializer>();
            config.Conventions().DefiningMessagesAs(t => typeof(BaseMessage).IsAssignableFrom(t));
            config.SendOnly();
            var sender = await Endpoint.Start(config);

            var receiveConfig = new EndpointConfiguration("i22.responses");
            receiveConfig.UseTransport<LearningTransport>().StorageDirectory(storage);
            receiveConfig.UsePersistence<LearningPersistence>();
            receiveConfig.UseSerialization<XmlSerializer>();
            receiveConfig.Conventions().DefiningMessagesAs(t => typeof(BaseMessage).IsAssignableFrom(t));
            var receiver = await Endpoint.Start(receiveConfig);
            try
            {
                await sender.Send("i22.responses", new BaseMessage { CorrelationId = "c-42" });
                BaseMessage response = await Task.Run(() => new ResponseHandler(new Settings()).WaitForResponse<BaseMessage>("c-42"));
                Assert.NotNull(response);
                Assert.Equal("c-42", response.CorrelationId);
                Assert.Null(new ResponseHandler(new Settings { MaxWaitPeriod = 1000 }).WaitForResponse<BaseMessage>("c-43"));
            }
            finally
            {
                await receiver.Stop();
                await sender.Stop();
                try { Directory.Delete(storage, true); } catch (IOException) { }
            }
        }

        // A response that is already in when the caller starts to wait is handed over at once.
        [Fact]
        public void AResponseReceivedBeforeTheWaitIsReturnedAtOnce()
        {
            new ResponseHandler(new Settings()).Handle(new BaseMessage { CorrelationId = "c-44" }, null).GetAwaiter().GetResult();

            var watch = System.Diagnostics.Stopwatch.StartNew();
            BaseMessage response = new ResponseHandler(new Settings()).WaitForResponse<BaseMessage>("c-44");

            Assert.Equal("c-44", response?.CorrelationId);
            Assert.True(watch.Elapsed < TimeSpan.FromSeconds(10), "waited " + watch.Elapsed);
        }
    }
}
