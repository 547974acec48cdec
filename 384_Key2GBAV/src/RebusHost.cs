/*
 * Runs the Key2GBAV handlers as a console process. Main tags log4net output with environment ids,
 * and then Windsor runs the assembly's installers. These register the handlers and the startup
 * steps, and they configure and start the Rebus bus. Main then calls each startup step and blocks
 * so that messages keep flowing. Azure Service Bus is used when its URL variable is set; otherwise
 * MSMQ is used.
 */
using System;
using log4net;
using Castle.MicroKernel.Registration;
using System.Reflection;
using Castle.Windsor;
using Castle.MicroKernel.SubSystems.Configuration;
using Rebus.Config;
using Rebus.Handlers;
using Rebus.Persistence.InMem;
using Rebus.Bus;
using Dorneno.Kcs.Configuration;
using Rebus.Pipeline;
using Rebus.Retry.Simple;
using Rebus.Compression;
using Dorneno.Kcs.Core.Global;

public class RebusHost
{
    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

    public static void Main(string[] args)
    {
        try
        {
            log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            IWindsorContainer container = new WindsorContainer();

            //Run all installers found in this assembly
            container.Install(Castle.Windsor.Installer.FromAssembly.This());

            // Install has returned, so RebusInstaller has already started the bus and the steps
            // can subscribe; an exception from any step lands in the catch below.
            foreach (var bootstrapper in container.ResolveAll<IWantToRunAfterStartingTheBus>())
            {
                bootstrapper.Start();
            }

            // Keeps Main from returning, and the process alive, until a character is read from the
            // console.
            Console.Read();
        }
        catch (Exception e)
        {
            _logger.Error(e);
            Console.WriteLine(e);
        }
    }

    /// <summary>
    /// All classes that implements IHandleMessages
    /// </summary>
    public class HandlerInstaller : Castle.MicroKernel.Registration.IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            container.Register(
                Castle.MicroKernel.Registration.Classes.FromAssembly(Assembly.GetExecutingAssembly())
                .BasedOn<IHandleMessages>().WithService.AllInterfaces().LifestyleTransient()

            );
        }
    }

    /// <summary>
    /// All steps to run when bus is started implements this interface
    /// </summary>
    public class StartupInstaller : Castle.MicroKernel.Registration.IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            container.Register(
                Castle.MicroKernel.Registration.Classes.FromAssembly(Assembly.GetExecutingAssembly())
                .BasedOn<IWantToRunAfterStartingTheBus>()
                .WithService.AllInterfaces()
            );
        }
    }

    public class RebusInstaller : Castle.MicroKernel.Registration.IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            try
            {
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");

                // Create the bus
                var c = Configure.With(new CastleWindsorContainerAdapter(container))
               .Options(o =>
               {
                   // Workers and maximum parallelism share one configured number, so at most that
                   // many messages are handled at once.
                   o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                   o.SetMaxParallelism(RebusConfigSettings.Workers);
                   // A message that fails RetryAttempts deliveries moves to the "error" queue;
                   // with second-level retries off, no further failed-message dispatch happens.
                   o.RetryStrategy(errorQueueName: "error", maxDeliveryAttempts: RebusConfigSettings.RetryAttempts, secondLevelRetriesEnabled: false);
               })
               .Logging(l => l.Log4Net())
               .Serialization(s => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(s, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
               .Events(e =>
                   {
                       e.BeforeMessageSent += (context, dictionary, message, arg3) =>
                       {
                           // "-1" turns the expiry off; any other value is added, together with
                           // the express header, to every outgoing message.
                           if (RebusConfigSettings.TimeToBeReceived != "-1")
                           {
                               dictionary.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                               dictionary.Add("rbs2-express", "rebus-express");
                           }
                       };
                   })
               .Routing(r => r.TypeBasedRoutingFromAppConfig());

                var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                // A non-blank Azure URL selects Azure Service Bus; a missing, empty or whitespace
                // value falls back to MSMQ.
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    c.Options(o =>
                        {
                            // Compression is enabled only for a case-insensitive "true", such as
                            // "TRUE"; "yes", "1" or an unset variable leave it off.
                            if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                            }
                            // Replaces the default topic naming with ShortTopicNamesConvention,
                            // which uses the simple type name plus the environment id.
                            o.UseShortTopicNames();
                        })
                        .Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock())
                        .Start();

                }
                else
                {
                    // On the MSMQ path, deferred-message timeouts are kept in memory, so they are
                    // lost when the process stops.
                    c.Timeouts(x => x.StoreInMemory()).Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                        .Start(); // Start the bus
                }
            }
            catch (Exception ex)
            {
                _logger.Error("RebusInstaller.Install: " + ex.Message, ex);
                // Any configuration failure ends the process with exit code 1, after logging
                // the exception.
                System.Environment.Exit(1);
            }
        }
    }

    /// <summary>
    /// Contract for steps that run after the bus has started; Main resolves every registered
    /// implementation and calls Start on each.
    /// </summary>
    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }
}
