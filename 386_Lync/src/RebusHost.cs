/*
 * Console entry point for the endpoint. Main tags log4net output with customer, instance and
 * environment ids, then runs every Windsor installer in this assembly. Those installers register
 * the message handlers and the startup actions, and also configure and start the Rebus bus. Main
 * then calls Start on each startup action and waits on the console. The transport is Azure Service
 * Bus when ALDEVIK_AzureServiceBusUrl is set, and MSMQ with in-memory timeouts otherwise.
 */
using System;
using System.Reflection;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using Castle.Windsor.Installer;
using log4net.Config;
using Rebus.Bus;
using Rebus.Config;
using Rebus.Handlers;
using Rebus.Subscriptions;
using Castle.MicroKernel;
using System.Collections.Generic;
using log4net;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Rebus.Timeouts;
using Rebus.Persistence.InMem;
using Rebus.Retry.Simple;
using Rebus.Compression;
using Dorneno.Kcs.Core.ITOps;
using Rebus.Topic;
using Rebus.AzureServiceBus;

public class RebusHost
{
    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost)); 

    /// <summary>
    /// Implementations are registered by StartupInstaller and started by Main, which runs them
    /// after the installers.
    /// </summary>
    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }

    public static void Main(string[] args)
    {

        try
        {
            log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            // RebusInstaller starts the bus inside this call, so the bus is already running when
            // the startup actions below are resolved.
            var container = new WindsorContainer()
                .Install(FromAssembly.This());

            var startupActions = container
                .ResolveAll<IWantToRunAfterStartingTheBus>();

            foreach (var startupAction in startupActions)
            {
                startupAction.Start();
            }

            // Blocks the main thread so the process, and the bus workers running in the
            // background, stay alive until console input arrives.
            Console.Read();
        }
        catch (Exception ex)
        {
            _logger.Error(ex);
            Console.WriteLine(ex);
            return;
        }
    }

    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // Every IHandleMessages type in the assembly is registered under all of its
            // interfaces. Transient lifestyle gives a new handler instance on each resolve.
            container.Register(Classes
               .FromAssembly(Assembly.GetExecutingAssembly())
               .BasedOn<IHandleMessages>()
               .WithService.AllInterfaces()
               .LifestyleTransient());
        }
    }

    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            container.Register(Classes
                .FromAssembly(Assembly.GetExecutingAssembly())
                .BasedOn<IWantToRunAfterStartingTheBus>()
                .WithService.AllInterfaces());
        }
    }

    public class RebusInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            try
            {
                // This runs before the configurer below reads RebusConfigSettings.InputQueue.
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");

                var rebusConfigurer = Configure
                    .With(new CastleWindsorContainerAdapter(container))
                    .Options(o =>
                    {
                        o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                        // Making the parallelism equal to the worker count caps concurrent
                        // handlers at Workers. Each handler task that never completes, such as a
                        // started CacheAvailabilityHandler, holds one of those slots for good.
                        o.SetMaxParallelism(RebusConfigSettings.Workers);
                        // A message that keeps failing is tried RetryAttempts times and then moved
                        // to the "error" queue.
                        o.RetryStrategy("error", RebusConfigSettings.RetryAttempts);
                    })
                    .Logging(l => l.Log4Net())
                    .Serialization(s => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(s, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                    .Routing(r => r.TypeBasedRoutingFromAppConfig())
                    .Events(e => e.BeforeMessageSent += (IBus bus, Dictionary<string, string> headers, object message, Rebus.Pipeline.OutgoingStepContext context) =>
                    {
                        // "-1" turns off the expiry and express headers; any other value is added
                        // to every outgoing message.
                        if (RebusConfigSettings.TimeToBeReceived != "-1")
                        {
                            headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                            headers.Add("rbs2-express", "rebus-express");
                        }
                    });

                var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    rebusConfigurer.Options(o =>
                    {
                        // Compression is turned on only when the variable equals "true", ignoring
                        // case.
                        if (!string.IsNullOrEmpty(enableCompression) && String.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            var maxMessageSize = RebusConfigSettings.MessageCompressionSize;
                            o.EnableCompression(maxMessageSize);
                        }
                        o.UseShortTopicNames();
                    })
                    .Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue)
                    .AutomaticallyRenewPeekLock())
                    .Start();
                }
                else
                {
                    // In-memory timeouts hold deferred messages, such as
                    // CacheAvailabilityHandler's retry request, and they are lost when the process
                    // exits.
                    rebusConfigurer.Timeouts(x => x.StoreInMemory())
                    .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                    .Start();
                }

            }
            catch (Exception ex)
            {
                // The exception is logged, and the process exits with code 1 because the bus
                // did not start.
                _logger.Error("RebusInstaller.Install: " + ex.Message, ex);
                Environment.Exit(1);
            }
        }
    }

}
