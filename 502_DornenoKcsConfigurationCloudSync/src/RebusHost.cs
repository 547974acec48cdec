/*
 * Hosts the process. Main sets log4net global properties from environment variables, builds a
 * Windsor container from every installer in this assembly, then calls Start on each registered
 * IWantToRunAfterStartingTheBus. The installers register message handlers and startup classes and
 * configure and start a Rebus bus during installation, so the bus is already running when the
 * startup classes run. ShortAndReadableTopicsRebusConfigurationExtensions supplies the topic
 * naming convention used with the Azure Service Bus transport.
 */
using System;
using System.Collections.Generic;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using log4net;
using Rebus.Bus;
using Rebus.CastleWindsor;
using Rebus.Compression;
using Rebus.Config;
using Rebus.Handlers;
using Rebus.Log4Net;
using Rebus.Routing;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration;
using Rebus.Events;
using Rebus.Persistence.InMem;
using Rebus.Retry.Simple;

public class RebusHost
{
    private static readonly ILog _logger = LogManager.GetLogger(typeof (RebusHost));
    public static void Main(string[] args)
    {
        try
        {
            // global variables in log4net
            GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            // Install runs every installer before returning, so a failing RebusInstaller exits the
            // process here, before any startup class is resolved.
            var windsor = new WindsorContainer().Install(Castle.Windsor.Installer.FromAssembly.This());

            var startups = windsor.ResolveAll<IWantToRunAfterStartingTheBus>();
            foreach (var startup in startups)
            {
                startup.Start();
            }

            // Blocks until console input arrives; after that Main ends.
            Console.Read();

        }
        catch (Exception ex)
        {
            // Any setup exception is logged and printed, and Main then returns.
            _logger.Error(ex);
            Console.WriteLine(ex);
        }
    }

    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }

    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // The transient lifestyle gives each resolve of a handler, e.g.
            // IHandleMessages<LoadBalanceConfigurationUpdated>, a new instance.
            container.Register(Classes.FromAssembly(System.Reflection.Assembly.GetExecutingAssembly())
                                   .BasedOn<IHandleMessages>()
                                   .WithService.AllInterfaces()
                                   .LifestyleTransient());
        }
    }

    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // These are registered with Windsor's default singleton lifestyle, so ResolveAll in
            // Main gets one instance per class.
            container.Register(Classes.FromAssembly(System.Reflection.Assembly.GetExecutingAssembly())
                                   .BasedOn<IWantToRunAfterStartingTheBus>()
                                   .WithService.AllInterfaces());
        }
    }

    public class RebusInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            try
            {
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");

                var bus = Configure.With(new CastleWindsorContainerAdapter(container))
                    .Options(o =>
                             {
                                 // The Workers setting sets both the worker count and the
                                 // parallelism cap.
                                 o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                                 o.SetMaxParallelism(RebusConfigSettings.Workers);
                                 // After RetryAttempts failed deliveries a message is moved to the
                                 // "error" queue.
                                 o.RetryStrategy("error", RebusConfigSettings.RetryAttempts);
                             }
                    )
                    .Logging(l => l.Log4Net())
                    .Routing(r => r.TypeBasedRoutingFromAppConfig())
                                          .Events(e =>
                     {
                         e.BeforeMessageSent += (IBus busObj, Dictionary<string, string> headers, object message, Rebus.Pipeline.OutgoingStepContext context) =>
                         {

                             // A setting of "-1" leaves outgoing messages without an expiry; any
                             // other value is added as the time-to-be-received header together
                             // with the express header.
                             if (RebusConfigSettings.TimeToBeReceived != "-1")
                             {
                                 headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                                 headers.Add("rbs2-express", "rebus-express");
                             }
                         };
                     });


                string azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                // A non-blank service bus address selects Azure Service Bus; otherwise MSMQ with
                // in-memory timeouts is used.
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    string enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");

                    bus.Options(o =>
                    {
                        // Compression is on only when the variable equals "true", ignoring case.
                        if (!string.IsNullOrEmpty(enableCompression) &&
                        string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                        }

                        o.UseShortTopicNames();
                    });

                    // Peek locks are renewed automatically while a message is being handled.
                    bus.Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock())
                        .Start();
                }
                else
                {
                    bus.Timeouts(x => x.StoreInMemory())
                    .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                    .Start();
                }
            }
            catch (Exception e)
            {
                _logger.Error("RebusInstaller.Install: " + e.Message, e);
                // Exit code 1 reports a failed bus setup; the log shows why.
                Environment.Exit(1);
            }
        }
    }
}

public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        configurer.Register<Rebus.Topic.ITopicNameConvention>((c) => new ShortTopicNamesConvention());
    }

    class ShortTopicNamesConvention : Rebus.Topic.ITopicNameConvention
    {

        /// <summary>
        /// Uses only the type's short name plus the environment id, e.g. ConfigurationUpdated in
        /// environment "7" gives "ConfigurationUpdated-7", and just "ConfigurationUpdated" without
        /// one; types with the same name in different namespaces share a topic.
        /// </summary>
        public string GetTopic(System.Type type)
        {
            var topicName = type.Name;
            string envId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!string.IsNullOrEmpty(envId))
                topicName = topicName + "-" + envId;
            return topicName;
        }
    }
}
