/*
 * Builds a Castle Windsor container from the installers in this assembly, then calls Start on each
 * startup task it resolves. It keeps the process alive until console input arrives. One installer
 * registers the message handlers, one registers the startup tasks, and one configures and starts a
 * Rebus bus. The bus uses Azure Service Bus when a connection string is set in the environment,
 * and MSMQ with in-memory timeouts when it is not. ReportHelper turns call transfer, hangup and
 * end-call messages into report log requests and waits until each one is sent. A topic naming
 * convention appends the environment id to message type names.
 */
using System;
using System.Reflection;
using System.Threading.Tasks;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Phone.Dtos;
using Dorneno.Kcs.Phone.Messages;
using Dorneno.Kcs.Reports.Dtos;
using Dorneno.Kcs.Reports.Messages;
using log4net;
using Rebus.CastleWindsor;
using Rebus.Config;
using Rebus.Serialization.Json;
using Rebus.Activation;
using Rebus.Handlers;
using Rebus.Injection;
using Rebus.Log4Net;
using Rebus.Persistence.InMem;
using Rebus.Retry.Simple;
using Rebus.Routing;
using Rebus.Topic;
using Rebus.Transport;
using Rebus.Bus;
using Rebus.Compression;
using Rebus.Timeouts;

public class RebusHost
{
    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

    public static void Main(string[] args)
    {
        try
        {
            // These log4net global properties are set before the container is built, so log lines
            // written while the installers run also carry them.
            log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            // The bus is started inside RebusInstaller.Install, so it is already running when the
            // startup tasks are resolved and started here.
            foreach (var startup in new WindsorContainer()
                      .Install(Castle.Windsor.Installer.FromAssembly.This())
                      .ResolveAll<IWantToRunAfterStartingTheBus>())
            {
                startup.Start();
            }

            // Blocks the main thread so the bus workers keep handling messages; console input lets
            // Main return and the process end.
            Console.Read();
        }
        catch (Exception exc)
        {
            // Covers container setup and the Start calls; a failure is logged and printed, and
            // Main then returns.
            _logger.Error(exc);
            Console.WriteLine(exc);
        }
    }

    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // Registers each IHandleMessages implementation under all of its interfaces with a
            // transient lifestyle, so every resolve returns a new handler instance.
            container.Register(
              Classes.FromAssembly(Assembly.GetExecutingAssembly())
                  .BasedOn<IHandleMessages>()
                  .WithService.AllInterfaces()
                  .LifestyleTransient()
            );
        }
    }

    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // No lifestyle is given, so Windsor's default singleton applies and each startup task
            // has one instance.
            container.Register(
              Classes.FromAssembly(Assembly.GetExecutingAssembly())
                  .BasedOn<IWantToRunAfterStartingTheBus>()
                  .WithService.AllInterfaces()
            );
        }
    }

    public class RebusInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            try
            {
                //update the queuename in the config file: XXXPhoneGTConnect.exe.Config for the queuename rebus with: custumerId.queuename.environmentId
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");

                // The JSON settings below use TypeNameHandling.All, which writes .NET type names
                // into message bodies so receivers can rebuild the concrete types. Nothing runs
                // until Start is called in one of the transport branches below.
                var c = Configure.With(new CastleWindsorContainerAdapter(container))
                    .Options(o =>
                    {
                        // Workers and parallelism share one value, so with Workers = 4 at most 4
                        // messages are handled at once.
                        o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                        o.SetMaxParallelism(RebusConfigSettings.Workers);

                        // After RetryAttempts failed deliveries a message goes to the "error"
                        // queue. Second-level retries are off, and the int.MaxValue header length
                        // keeps the full exception text.
                        o.RetryStrategy
                        (
                            errorQueueName: "error",
                            maxDeliveryAttempts: RebusConfigSettings.RetryAttempts,
                            secondLevelRetriesEnabled: false,
                            errorDetailsHeaderMaxLength: int.MaxValue
                        );
                    })
                    .Logging(l => l.Log4Net())
                    .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                    .Routing(r =>
                    {
                        // The destination queue for each message type is read from the app config
                        // file.
                        r.TypeBasedRoutingFromAppConfig();
                    })
                    .Events(e =>
                    {
                        e.BeforeMessageSent += (bus, headers, message, context) =>
                        {
                            // A setting of "-1" leaves outgoing messages as they are; any other
                            // value adds a time-to-be-received header and marks every sent message
                            // as express.
                            if (RebusConfigSettings.TimeToBeReceived != "-1")
                            {
                                headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                                headers.Add("rbs2-express", "rebus-express");
                            }
                        };
                    })
                    ;

                //azure service bus
                var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");

                // An empty or whitespace connection string selects the MSMQ branch.
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");

                    c.Options(o =>
                    {
                        // Compression is turned on only when the value equals "true" in any letter
                        // case, so "TRUE" enables it and "yes" does not; bodies larger than
                        // MessageCompressionSize are compressed.
                        if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                        }
                        o.UseShortTopicNames();
                    });

                    // Peek-lock renewal keeps the lock on a message while a long-running handler
                    // is still working on it.
                    c.Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock())
                    .Start();
                }
                else
                {
                    // Deferred messages are kept in process memory in this branch, so any that are
                    // still pending are lost when the process stops.
                    c.Timeouts(x => x.StoreInMemory())
                    .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                    .Start();
                }
            }
            catch (Exception exc)
            {
                _logger.Error("RebusInstaller.Install: " + exc.Message, exc);
                // Exits with a non-zero code because the bus failed to start, so a supervisor that
                // checks exit codes sees a failed stop.
                System.Environment.Exit(1);
            }

        }
    }

    /// <summary>
    /// Implementations are found by StartupInstaller, and Main calls Start once on each resolved
    /// instance after the container is installed.
    /// </summary>
    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }
}

namespace Dorneno.Kcs.Phone
{
    public static class ReportHelper
    {
        internal static void CreateAndSend(IBus bus, Message requestMessage)
        {
            CreateAndSend(bus, requestMessage, null, null);
        }

        internal static void CreateAndSend(IBus bus, Message requestMessage, string CallTransferedFromEmpId, string CallTransferedToEmpId)
        {
            // Pattern matching on the runtime type; a message of any other type leaves the switch
            // without sending anything.
            switch (requestMessage)
            {
                case TransferCallRequest transferCallRequest:
                    // The send runs on the thread pool and is waited for, so any send failure is
                    // raised here.
                    Task.Run(() => CreateAndSendTransferMessage(bus, transferCallRequest, CallTransferedFromEmpId, CallTransferedToEmpId)).GetAwaiter().GetResult();
                    break;

                case HangupCallRequest hangupCallRequest:
                    // Hangup requests and end-call events produce the same report message, built
                    // from their CallDto.
                    Task.Run(() => CreateAndSendHangupMessage(bus, hangupCallRequest.CallDto)).GetAwaiter().GetResult();
                    break;

                case EndCallEvent endCallEvent:
                    Task.Run(() => CreateAndSendHangupMessage(bus, endCallEvent.CallDto)).GetAwaiter().GetResult();
                    break;
            }
        }

        private static async Task CreateAndSendTransferMessage(IBus bus, TransferCallRequest requestMessage, string CallTransferedFromEmpId, string CallTransferedToEmpId)
        {
            // A null CallDto or CallerId throws here, and the exception reaches the caller of
            // CreateAndSend through GetResult.
            var msg = new LogReportDataRequest
            {
                EntityDto = new PhoneDto
                {
                    Extension = requestMessage.CallDto.Id,
                    CallerId = requestMessage.CallDto.CallerId.RawCallerId
                },
                Action = LogReportAction.Insert,           
            };

            await AldevikBus.Send(bus, ComponentQueueName.REPORTS_TRIGGER_LISTENER, msg);
        }

        private static async Task CreateAndSendHangupMessage(IBus bus, CallDto CallDto)
        {
            var msg = new LogReportDataRequest
            {
                EntityDto = new PhoneDto
                {
                    Extension = CallDto.Id,
                    CallerId = CallDto.CallerId.RawCallerId
                },
                Action = LogReportAction.Insert,  // call end is not an option for report triggering, so transfer it is.       
            };
            await AldevikBus.Send(bus, ComponentQueueName.REPORTS_TRIGGER_LISTENER, msg);
        }

    }
}

public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    class ShortTopicNamesConvention : ITopicNameConvention
    {
        public string GetTopic(Type type)
        {
            // Only the short type name is used, without the namespace, and the environment
            // variable is read on every call. For example, LogReportDataRequest with environment
            // "Prod" gives "LogReportDataRequest-Prod", and with no environment set it gives
            // "LogReportDataRequest".
            var topic = type.Name;
            var env = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            if (!string.IsNullOrEmpty(env))
            {
                topic += $"-{env}";
            }
            return topic;
        }
    }

    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        // Registers a topic convention for the bus, so Azure Service Bus topics take their names
        // from GetTopic.
        configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention());
    }
}
