using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Connect.DataServices;
using Dorneno.Integrations.Connect.Messages;
using Dorneno.Integrations.ConnectCommon;
using Dorneno.Integrations.ConnectHandler;
using Dorneno.Integrations.VelviVia;
using Moq;
using NServiceBus;
using Case = VelviVia.Entities.Case;
using Entity = VelviVia.Entities.Entity;
using Xunit;

namespace Integrations.Admin.Tests
{
    /// <summary>
    /// The Connect handler (024) on an NServiceBus endpoint as its start configures it (learning
    /// transport, XML serializer, the integrations' messages by convention); Connect's entity
    /// service is an outside server, for which a mock keeps what it is sent.
    /// </summary>
    public class ConnectHandlerTests
    {
        public class ReplyCatcher : IHandleMessages<CaseResponse>, IHandleMessages<BusinessExceptionMessage>
        {
            public static TaskCompletionSource<BaseMessage> Reply = new TaskCompletionSource<BaseMessage>();

            public Task Handle(CaseResponse message, IMessageHandlerContext context)
            {
                Reply.TrySetResult(message);
                return Task.CompletedTask;
            }

            public Task Handle(BusinessExceptionMessage message, IMessageHandlerContext context)
            {
                Reply.TrySetResult(message);
                return Task.CompletedTask;
            }
        }

        static EndpointConfiguration Endpoint(string name, string storage)
        {
            var config = new EndpointConfiguration(name);
            config.UseTransport<LearningTransport>().StorageDirectory(storage);
            config.UsePersistence<LearningPersistence>();
            config.UseSerialization<XmlSerializer>();
            config.Conventions().DefiningMessagesAs(t => typeof(BaseMessage).IsAssignableFrom(t));
            config.SendFailedMessagesTo("error");
            config.Recoverability().Immediate(i => i.NumberOfRetries(0)).Delayed(d => d.NumberOfRetries(0));
            return config;
        }

        [Fact]
        public async Task CaseRequestCreatesTheCaseInConnectAndIsAnswered()
        {
            var inserted = new List<Entity>();
            var connect = new Mock<IConnectEntityService>();
            connect.Setup(c => c.Insert(It.IsAny<Entity>())).Returns((Entity e) =>
            {
                e.Identifier = "ZAAK-" + (inserted.Count + 1);
                e.DornenoUniqueID = "U-" + (inserted.Count + 1);
                inserted.Add(e);
                return e;
            });
            var settings = new Mock<IConnectConfigurationProvider>();
            settings.Setup(s => s.CaseCollectionIdentifier).Returns("CASES");

            string storage = Path.Combine(Environment.GetEnvironmentVariable("REBUS_MSMQ_FOLDER") ?? "/var/tmp/g22-queues", "nsb-" + Guid.NewGuid().ToString("N"));
            var handlerConfig = Endpoint("g22.connecthandler", storage);
            handlerConfig.RegisterComponents(c => c.ConfigureComponent(() => new HandleConnectRequest
            {
                ConfigurationSettingManager = new Mock<IConfigurationSettingManager>().Object,
                ServiceFactory = new ServiceFactory(new DataServiceContext { ConnectEntityService = connect.Object, ConfigurationProvider = settings.Object })
            }, DependencyLifecycle.InstancePerCall));
            var handler = await NServiceBus.Endpoint.Start(handlerConfig);
            var client = await NServiceBus.Endpoint.Start(Endpoint("g22.connectclient", storage));
            try
            {
                ReplyCatcher.Reply = new TaskCompletionSource<BaseMessage>();
                await client.Send("g22.connecthandler", new CaseRequest
                {
                    CorrelationId = "case-1",
                    Case = new CaseDto { IsEmpty = true },
                    Action = Dorneno.Integrations.Base.Dtos.Action.Create
                });

                var done = await Task.WhenAny(ReplyCatcher.Reply.Task, Task.Delay(TimeSpan.FromSeconds(60)));
                Assert.Same(ReplyCatcher.Reply.Task, done);
                var response = Assert.IsType<CaseResponse>(ReplyCatcher.Reply.Task.Result);
                Assert.Equal("case-1", response.CorrelationId);
                Assert.True(response.Success);
                Assert.Equal("ZAAK-1", Assert.Single(response.Cases).Number);
                var created = Assert.IsType<Case>(Assert.Single(inserted));
                Assert.Equal("CASES", created.CollectionIdentifier);
            }
            finally
            {
                await client.Stop();
                await handler.Stop();
                try { Directory.Delete(storage, true); } catch (IOException) { }
            }
        }
    }
}
