/*
 * Hosts the message bus as a console process. Main puts three environment values into the log4net
 * global context, builds a Windsor container from the installers in this assembly, and calls Start
 * on each registered IWantToRunAfterStartingTheBus. The installers register the message handlers
 * as transient components, register the startup classes, and configure and start Rebus. Rebus uses
 * Azure Service Bus when a connection string is set and MSMQ otherwise. The process then stays up
 * until input is read from the console.
 */
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using log4net;
using Rebus.Compression;
using Rebus.Config;
using Rebus.Persistence.InMem;
using Rebus.Retry.Simple;
using System;

public class RebusHost
{
    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

    public static void Main(string[] args)
    {
        try
        {
            // These properties are set before any installer runs, so log layouts can use them in
            // every entry written from here on.
            GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            // Installing runs RebusInstaller, which starts the bus, so handlers may begin
            // receiving messages before the startup classes are resolved.
            var container = new WindsorContainer().Install(Castle.Windsor.Installer.FromAssembly.This());
            var startups = container.ResolveAll<IWantToRunAfterStartingTheBus>();
            foreach (var m in startups) m.Start();
            // Blocks the main thread so the bus workers keep processing; once input is read, Main
            // returns and the process ends.
            Console.Read();
        }
        catch (Exception ex)
        {
            _logger.Error(ex);
            Console.WriteLine(ex);
        }
    }

    public class HandlerInstaller : IWindsorInstaller
    {

        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            //Needs to be here for transient lifestyle. An issue of rebus
            container.Register(Classes.FromAssembly(System.Reflection.Assembly.GetExecutingAssembly()).BasedOn<Rebus.Handlers.IHandleMessages>().WithService.AllInterfaces().LifestyleTransient());
        }
    }

    public class StartupInstaller : IWindsorInstaller
    {

        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // Each startup class is registered under all its interfaces, so ResolveAll in Main
            // finds it through IWantToRunAfterStartingTheBus.
            container.Register(Classes.FromAssembly(System.Reflection.Assembly.GetExecutingAssembly()).BasedOn<RebusHost.IWantToRunAfterStartingTheBus>().WithService.AllInterfaces());
        }
    }

    /// <summary>
    /// Installer class for Rebus bus.
    /// </summary>
    public class RebusInstaller : IWindsorInstaller
    {
        /// <summary>
        /// Installer function for rebus bus. This function will register all message mappings and all handlers to rebus bus.
        /// </summary>
        /// <param name="container"></param>
        /// <param name="store"></param>
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            try
            {
                // Runs before the configuration below reads RebusConfigSettings.InputQueue.
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");

                // The serializer settings below embed .NET type names in each message, so the
                // receiver can rebuild the concrete types.
                var configurer = Rebus.Config.Configure.With(new CastleWindsorContainerAdapter(container))
                    .Options(c =>
                    {
                        // starting workers
                        c.SetNumberOfWorkers(RebusConfigSettings.Workers);
                        // Worker count and maximum parallelism share one setting, so the number of
                        // messages handled at once is capped at the worker count.
                        c.SetMaxParallelism(RebusConfigSettings.Workers);

                        // For Retry
                        c.RetryStrategy(errorQueueName: "error", maxDeliveryAttempts: RebusConfigSettings.RetryAttempts, secondLevelRetriesEnabled: false);
                    })
                    .Logging(l => l.Log4Net())
                    .Serialization(s => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(s, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                    .Routing(r => r.TypeBasedRoutingFromAppConfig()).Events(e =>
                    {
                        // Each outgoing message gets a time-to-be-received header and the express
                        // header, unless the setting is "-1", in which case messages are sent
                        // without either.
                        e.BeforeMessageSent += (bus, headers, message, context) =>
                        {
                            if (RebusConfigSettings.TimeToBeReceived != "-1")
                            {
                                headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                                headers.Add("rbs2-express", "rebus-express");
                            }
                        };
                    });
                // A non-blank Azure Service Bus connection string selects that transport;
                // otherwise MSMQ is used.
                string azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    string enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    configurer
                        .Options(o =>
                        {
                            // Compression is turned on only when the variable equals true,
                            // ignoring case, and MessageCompressionSize is passed as the body size
                            // threshold.
                            if (!String.IsNullOrEmpty(enableCompression) && String.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                            }
                            // Topic names become the bare type name, plus a hyphen and the
                            // environment id when one is set; for example, CacheEmployeeResponse
                            // in environment dev becomes CacheEmployeeResponse-dev.
                            o.UseShortTopicNames();
                        })
                        .Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue)
                            .AutomaticallyRenewPeekLock())
                        .Start();
                }
                else
                {
                    // Deferred messages, such as the cache handler's DeferLocal, are kept in
                    // memory here, so pending ones are lost when the process stops.
                    configurer.Timeouts(x => x.StoreInMemory())
                        .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                        .Start();
                }
            }
            catch (Exception ex)
            {
                _logger.Error("RebusInstaller.Install: " + ex.Message, ex);
                // Exits with a non-zero code after any setup failure, so the exit code shows
                // that the bus never started.
                System.Environment.Exit(1);
            }
        }
    }

    /// <summary>
    /// Marker interface for startup installer class.
    /// </summary>
    public interface IWantToRunAfterStartingTheBus
    {
        /// <summary>
        /// Called once for each implementation by Main, after the container has been built.
        /// </summary>
        void Start();
    }

}
