/*
 * Main tags log4net output with customer, instance and environment ids, builds a Castle Windsor
 * container from every installer in this assembly, and then starts each
 * IWantToRunAfterStartingTheBus service. Installing the container registers the message handlers
 * and startup services, and it also configures and starts the Rebus bus. The bus uses Azure
 * Service Bus when its variable is set and MSMQ otherwise. Main then blocks on Console.Read so the
 * workers keep processing messages.
 */
using System;
using System.Collections.Generic;
using Castle.Windsor;
using Castle.Windsor.Installer;
using Rebus.Config;
using Rebus.Handlers;
using Castle.MicroKernel.Registration;
using System.Reflection;
using Castle.Core;
using Dorneno.Kcs.Employees.Messages;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Dtos;
using Newtonsoft.Json;
using Rebus.Bus;
using Rebus.Compression;
using Rebus.Persistence.InMem;
using Rebus.Retry.Simple;
using log4net;
using log4net.Config;

public class RebusHost
{
    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));
    public static void Main(string[] args)
    {
        try
        {
            // GlobalContext properties are attached to every log event, so layouts can print them,
            // for example with %property{CustomerId}.
            log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            // Running the installers is what starts the bus, so the services resolved next can
            // defer messages right away.
            var container = new WindsorContainer().Install(FromAssembly.This());
            var whatToRun = container.ResolveAll<IWantToRunAfterStartingTheBus>();
            foreach (var service in whatToRun)
            {
                service.Start();
            }
            // Returning from Main would end the process, so this wait keeps the handlers running
            // until input arrives.
            Console.Read();
        }
        catch (Exception ex)
        {
            _logger.Error(ex);
            Console.WriteLine(ex);
        }
    }

    // Container/IoC configuration
    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // Registers every IHandleMessages type as transient, so a new handler such as
            // CacheEmployeeHandler is created for each message it handles.
            container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly())
                                      .BasedOn<IHandleMessages>()
                                      .WithService.AllInterfaces()
                                      .LifestyleTransient());
        }
    }

    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // No lifestyle is given, so Windsor's default singleton lifestyle applies to these
            // startup services.
            container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly())
                          .BasedOn<IWantToRunAfterStartingTheBus>()
                          .WithService.AllInterfaces());
        }
    }

    public class RebusInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // Any failure while configuring or starting the bus ends the process with exit code 1,
            // after logging the exception.
            try
            {
                //Update Queue Name
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
                var configurer = Configure.With(new CastleWindsorContainerAdapter(container))
                            .Options(o =>
                            {
                                o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                                // Parallelism equals the worker count, so at most that many
                                // messages are handled at the same time.
                                o.SetMaxParallelism(RebusConfigSettings.Workers);
                                // Failed deliveries are retried up to RetryAttempts times, with no
                                // second-level retry pass.
                                o.RetryStrategy(maxDeliveryAttempts: RebusConfigSettings.RetryAttempts, secondLevelRetriesEnabled: false);
                            })                                
                            .Logging(l => l.Log4Net())                                
                            .Routing(r => r.TypeBasedRoutingFromAppConfig())
                            .Events(e => e.BeforeMessageSent += (bus, headers, message, context) =>
                            {
                                // The string -1 turns this off; any other value is added as a
                                // time-to-be-received header, together with the express header, on
                                // every outgoing message.
                                if (RebusConfigSettings.TimeToBeReceived != "-1")
                                {
                                    headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                                    headers.Add("rbs2-express", "rebus-express");
                                }
                            });

                var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                // A missing or blank variable selects the MSMQ transport below.
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    configurer
                                .Options(o =>
                                {
                                    // Compression turns on only for the text true in any letter
                                    // case; for example, True enables it and 1 does not.
                                    if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                                    {
                                        o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                                    }

                                    //Renaming topic without Assembly
                                    o.UseShortTopicNames();
                                })
                .Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue)
                    .AutomaticallyRenewPeekLock())
                    .Start();
                }
                else
                {
                    configurer
                              .Timeouts(x => x.StoreInMemory())
                              .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                              .Start();
                }
            }
            catch (Exception ex)
            {
                _logger.Error("RebusInstaller.Install: "+ ex.Message, ex);                    
                Environment.Exit(1);
            }
        }
    }

    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }
}

public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    /// <summary>
    /// Replaces Rebus's default topic naming with ShortTopicNamesConvention for this bus.
    /// </summary>
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        configurer.Register<global::Rebus.Topic.ITopicNameConvention>(
            c => new ShortTopicNamesConvention());
    }

    class ShortTopicNamesConvention : global::Rebus.Topic.ITopicNameConvention
    {
        public string GetTopic(Type type)
        {
            // Uses the bare type name without its namespace or assembly. For example,
            // CacheEmployeeResponse becomes CacheEmployeeResponse-7 when the environment id is 7.
            var topicName = type.Name;

            //Append Environment Id (if it is available) with topic name to support more than one environment in single instance
            var environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!string.IsNullOrEmpty(environmentId))
            {
                topicName = topicName + "-" + environmentId;
            }

            return topicName;
        }
    }
}
