/*
 * Hosts the email service's Rebus endpoint in a console process. Main sets log4net global
 * properties from environment variables and lets Windsor run every installer in this assembly. It
 * then calls Start on each registered IWantToRunAfterStartingTheBus and blocks on Console.Read to
 * keep the process running. The installers register message handlers from this assembly and from
 * AuthenticationHandler's assembly, register startup components, and configure and start the bus.
 * The bus uses Azure Service Bus when its URL variable is set and MSMQ otherwise.
 */
using System;
using System.Linq;
using System.Reflection;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using Castle.Windsor.Installer;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.ITOps;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.Email.Entities;
using log4net;
using NHibernate.Criterion;
using Rebus.Bus;
using Rebus.Compression;
using Rebus.Config;
using Rebus.Handlers;
using Rebus.Handlers.Reordering;
using Rebus.Log4Net;
using Rebus.Logging;
using Rebus.Retry.ErrorTracking;
using Rebus.Retry.Simple;
using Rebus.Routing;
using Rebus.Routing.TransportMessages;
using Rebus.Sagas;
using Rebus.Subscriptions;
using Rebus.Timeouts;
using Rebus.Topic;
using Rebus.Transport;
using Rebus.Transport.InMem;
using Rebus.AzureServiceBus;
using Rebus.Persistence.InMem;
using Rebus.Compression;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Reports.DataSource;
using Dorneno.Kcs.Core;
using System.Transactions;
using Dorneno.Kcs.SupportClasses.Phone;
using System.Xml.XPath;
using Dorneno.Kcs.Email.Dtos;
using System.Collections.Generic;
using Rebus.NHibernate;

#region Host
public class RebusHost
{
    static readonly log4net.ILog _logger = LogManager.GetLogger(typeof(RebusHost));

    public static void Main(string[] args)
    {
        try
        {
            // These properties are set before anything else, so log4net layouts can use the
            // customer, instance and environment ids from the first log entry on.
            GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            var containerForStartups = new WindsorContainer();
            containerForStartups.Install(Castle.Windsor.Installer.FromAssembly.This());
            // Resolution happens after Install has returned, so the bus started by RebusInstaller
            // is already running when each Start is called.
            var startups = containerForStartups.ResolveAll<IWantToRunAfterStartingTheBus>();
            foreach (var startup in startups)
            {
                startup.Start();
            }
            // Blocks until a character is read from standard input while the bus keeps processing
            // on its own workers.
            Console.Read();
        }
        catch (Exception ex)
        {
            // Startup errors are both logged and written to the console, and Main returns without
            // rethrowing.
            _logger.Error(ex);
            Console.WriteLine(ex);
        }
    }

    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // The transient lifestyle gives each resolution a fresh handler instance.
            // WithServiceAllInterfaces registers a handler under every IHandleMessages<T> it
            // implements.
            container.Register(
                Classes.FromAssembly(Assembly.GetExecutingAssembly())
                    .BasedOn<IHandleMessages>()
                    .WithServiceAllInterfaces()
                    .LifestyleTransient());

            // Handlers from the assembly that contains AuthenticationHandler are registered as
            // well, so they can run in this endpoint.
            var assembly = typeof(AuthenticationHandler).Assembly;
            container.Register(
                Classes.FromAssembly(assembly)
                    .BasedOn<IHandleMessages>()
                    .WithServiceAllInterfaces()
                    .LifestyleTransient());
        }
    }

    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            container.Register(
                Classes.FromAssembly(Assembly.GetExecutingAssembly())
                    .BasedOn<IWantToRunAfterStartingTheBus>()
                    .WithService.AllInterfaces());
        }
    }

    public  class RebusInstaller : IWindsorInstaller
    {
       public void Install(IWindsorContainer container,
      IConfigurationStore store)
        {
            try
            {
                //Update the config file to use Queue name with Environment Id
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId(@"*.exe.config");

                // Handler order, workers, retries, log4net logging, JSON serialization, routing
                // from app config and saga storage are set up for both transports.
                // TypeNameHandling.All writes .NET type names into each payload, so receivers can
                // deserialize to the concrete types.
                var configurer = Configure.With(new CastleWindsorContainerAdapter(container))
                    .Options(o =>
                    {
                        // AuthenticationHandler runs before every other handler for the same
                        // message.
                        o.SpecifyOrderOfHandlers().First<AuthenticationHandler>();

                        // Parallelism is capped at the worker count. After RetryAttempts failed
                        // deliveries, a message is moved to the queue named error.
                        o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                        o.SetMaxParallelism(RebusConfigSettings.Workers);
                        //Retry Strategy  
                        o.RetryStrategy(errorQueueName: "error", maxDeliveryAttempts: RebusConfigSettings.RetryAttempts);
                    })
                    .Logging(l =>
                    {
                        l.Log4Net();
                    })
                    .Serialization(s => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(s, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                    .Routing(r =>
                    {
                        r.TypeBasedRoutingFromAppConfig();
                    })
                    .Sagas(m =>
                    {

                        m.StoreInNDb();
                    })
                    .Events(e =>
                    {
                        // Unless TimeToBeReceived is "-1", every outgoing message gets a
                        // time-to-be-received header with that value and an express header.
                        e.BeforeMessageSent += (bus, headers, message, context) =>
                       {
                           if (RebusConfigSettings.TimeToBeReceived != "-1")
                           {
                               headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                               headers.Add("rbs2-express", "rebus-express");
                           }
                       };
                    });


                // A non-blank Azure Service Bus URL selects that transport. Otherwise MSMQ is
                // used, with in-memory timeouts and subscriptions stored in NDb. Start is called
                // once, at the end of whichever branch runs.
                var serviceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                if (!string.IsNullOrWhiteSpace(serviceBusUrl))
                {
                    var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    configurer.Options(o =>
                    {
                        // Compression is enabled only when the value is true, in any letter case,
                        // and only on the Azure path.
                        if(!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                        }
                        // Short topic names are registered only on the Azure path.
                        o.UseShortTopicNames();
                    })
                        .Transport(t => t.UseAzureServiceBus(serviceBusUrl, RebusConfigSettings.InputQueue)
                        .AutomaticallyRenewPeekLock())
                        .Start();

                }
                else
                {
                    configurer.Timeouts(x => x.StoreInMemory())
                        .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                        .Subscriptions(m =>
                        {
                            m.StoreInNDb();
                        })
                    .Start();
                }
            }
            catch (Exception ex)
            {
                // Any setup failure stops the process here, before Main resolves the startup
                // components.
                _logger.Error("RebusInstaller.Install: " + ex.Message, ex);
                // Exit code 1 is used on a failed setup, so a supervisor sees a failed exit.
                Environment.Exit(1);
            }

        }

        
    }
    #endregion Host

    /// <summary>
    /// Components that implement this are registered by StartupInstaller, and Main calls Start on
    /// each one after installation.
    /// </summary>
    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }
}
