/*
 * Console entry point that hosts the Rebus handlers. Main copies three environment variables into
 * log4net's global context and builds a Windsor container from every installer in this assembly.
 * Message handlers are registered as transient, startup components are registered, and
 * RebusInstaller configures and starts the bus inside its Install. Once the container is built,
 * each IWantToRunAfterStartingTheBus is resolved and started, and Console.Read keeps the process
 * alive. The transport is Azure Service Bus when its URL variable is set, and MSMQ with in-memory
 * timeouts otherwise.
 */
using Castle.Windsor;
using Dorneno.Kcs.Documents;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Configuration;
using log4net;
using Rebus.Activation;
using Rebus.Config;
using Rebus.Handlers;
using Rebus.Retry.Simple;
using Rebus.Routing.TypeBased;
using System;
using System.Reflection;
using Castle.MicroKernel.SubSystems.Configuration;
using Rebus.Msmq;
using Dorneno.Kcs.Core.Global;
using Docs = Dorneno.Kcs.Documents;
using Rebus.XmlConfig;
using Rebus.Logging;
using Rebus.Bus;
using Rebus.AzureServiceBus;
using Rebus.Persistence.InMem;
using Rebus.Transport;
using Rebus.Timeouts;
using Rebus.Compression;
using Rebus.Messages;
using Rebus.Pipeline;
using Dorneno.Kcs.Documents.Messages;

public class RebusHost
{
    private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(RebusHost));

    public static void Main(string[] args)
    {
        try
        {
            // log4net global context properties are attached to every log event in the process, so
            // layouts can print customer, instance and environment ids.
            GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            // This is a dependency container from the "Castle.Windsor" namespace
            var container = new WindsorContainer().Install(Castle.Windsor.Installer.FromAssembly.This());

            // The bus was already started during container construction by RebusInstaller, so
            // these components run with a live bus.
            var configs = container.ResolveAll<IWantToRunAfterStartingTheBus>();
            foreach (var runAfter in configs)
            {
                runAfter.Start();
            }

            // Dont let the process die
            Console.Read();
        }
        catch (Exception e)
        {
            // Startup failures are logged and printed, after which Main returns and the process
            // ends; bus configuration failures exit earlier inside RebusInstaller.
            _logger.Error(e);
            Console.WriteLine(e);
        }
    }

    /// <summary>
    /// Components implementing this are found by StartupInstaller and started once by Main.
    /// </summary>
    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }

    #region HandlerInstaller

    public class HandlerInstaller : Castle.MicroKernel.Registration.IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // Transient lifestyle gives a new handler instance, with its own logger, each time
            // Rebus resolves one.
            container.Register(Castle.MicroKernel.Registration.Classes
                .FromAssembly(Assembly.GetExecutingAssembly())
                .BasedOn<IHandleMessages>().WithService.AllInterfaces().LifestyleTransient());
        }
    }
    #endregion

    #region StartupInstaller

    public class StartupInstaller : Castle.MicroKernel.Registration.IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // No lifestyle is given, so Windsor's default singleton applies.
            container.Register(Castle.MicroKernel.Registration.Classes
                .FromAssembly(Assembly.GetExecutingAssembly())
                .BasedOn<IWantToRunAfterStartingTheBus>().WithService.AllInterfaces());
        }
    }
    #endregion

    #region RebusInstaller

    public class RebusInstaller : Castle.MicroKernel.Registration.IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            try
            {
                // Must stay ahead of the configuration below, which reads the input queue from
                // RebusConfigSettings and routing from app config.
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
                // The JSON settings embed .NET type names in every message, so senders and this
                // host need matching message types.
                var c = Configure.With(new CastleWindsorContainerAdapter(container))
                                .Options(o =>
                   {
                       // Workers and parallelism get the same value, so concurrent messages are
                       // capped at the worker count.
                       o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                       o.SetMaxParallelism(RebusConfigSettings.Workers);
                       // Failed messages go to the "error" queue after the configured attempts,
                       // with second-level retries off; exceptions caught inside the handlers
                       // never count here.
                       o.RetryStrategy("error", RebusConfigSettings.RetryAttempts, false);
                   }
                   )
                                .Logging(l => l.Log4Net())
                                .Serialization(sz => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(sz, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                                .Routing(r => r.TypeBasedRoutingFromAppConfig())
       .Events(e => e.BeforeMessageSent += (bus, headers, message, context) =>
       {
           // The value "-1" turns off both headers; any other value adds the time-to-be-received
           // and the express header to every outgoing message.
           if (RebusConfigSettings.TimeToBeReceived != "-1")
           {
               headers.Add(Headers.TimeToBeReceived, RebusConfigSettings.TimeToBeReceived);
               //assigning a rebus-express header label
               headers.Add("rbs2-express", "rebus-express");

           }
       });
                // A non-blank URL selects Azure Service Bus; a missing or blank value falls back
                // to MSMQ.
                string azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");

                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    c.Options(o =>
                    {
                        // Compression is on only when the variable equals "true", ignoring case,
                        // and applies to bodies above the configured size.
                        if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                            o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                        // Topic names come from ShortTopicNamesConvention.
                        o.UseShortTopicNames();
                    })
                        .Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock())
                    .Start();
                }
                else
                {
                    // Timeouts kept in memory are lost when the process stops.
                    c.Timeouts(x => x.StoreInMemory())
                        .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                        .Start();
                }
            }
            catch (Exception ex)
            {
                // The process exits here, so container construction and the startup components
                // never run.
                _logger.Error("RebusInstaller.Install: " + ex.Message, ex);
                // Exit code 1 is used when bus configuration fails.
                Environment.Exit(1);
            }
        }
    }

    #endregion
}
