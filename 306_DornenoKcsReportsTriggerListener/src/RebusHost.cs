using System;
using System.Reflection;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using Castle.Windsor.Installer;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.ITOps;
using log4net;
using Rebus.Compression;
using Rebus.Config;
using Rebus.Handlers;
using Rebus.Handlers.Reordering;
using Rebus.Messages;
using Rebus.NHibernate;
using Rebus.Persistence.InMem;
using Rebus.Retry.Simple;
using Rebus.Serialization.Json;

namespace Dorneno.Kcs.Reports.TriggerListener
{
    /// <summary>
    /// Starts the report trigger listener: installs the handlers and the bus, as the other
    /// components start.
    /// </summary>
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
                new WindsorContainer().Install(FromAssembly.This());

                /* Press <ENTER> to exit. */
                Console.Read();
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                Console.WriteLine(exception);
            }
        }

        public class HandlerInstaller : IWindsorInstaller
        {
            public void Install(IWindsorContainer container, IConfigurationStore store)
            {
                container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly())
                    .BasedOn<IHandleMessages>()
                    .WithServiceAllInterfaces()
                    .LifestyleTransient());
                container.Register(Classes.FromAssembly(typeof(AuthenticationHandler).Assembly)
                    .BasedOn<IHandleMessages>()
                    .WithServiceAllInterfaces()
                    .LifestyleTransient());
            }
        }

        public class RebusInstaller : IWindsorInstaller
        {
            public void Install(IWindsorContainer container, IConfigurationStore store)
            {
                try
                {
                    RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
                    var configurer = Configure.With(new CastleWindsorContainerAdapter(container))
                        .Options(o =>
                        {
                            o.SpecifyOrderOfHandlers().First<AuthenticationHandler>();
                            o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                            o.SetMaxParallelism(RebusConfigSettings.Workers);
                            o.RetryStrategy("error", RebusConfigSettings.RetryAttempts);
                        })
                        .Logging(l => l.Log4Net())
                        .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                        .Routing(r => r.TypeBasedRoutingFromAppConfig())
                        .Events(e => e.BeforeMessageSent += (bus, headers, message, context) =>
                        {
                            if (RebusConfigSettings.TimeToBeReceived != "-1")
                            {
                                headers.Add(Headers.TimeToBeReceived, RebusConfigSettings.TimeToBeReceived);
                                headers.Add(Headers.Express, "rebus-express");
                            }
                        });
                    var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                    if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                    {
                        var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                        configurer.Options(o =>
                        {
                            if (string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                            }
                        })
                        .Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock())
                        .Start();
                    }
                    else
                    {
                        configurer.Timeouts(x => x.StoreInMemory())
                            .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                            .Subscriptions(s => s.StoreInNDb())
                            .Start();
                    }
                }
                catch (Exception ex)
                {
                    _logger.Error("RebusInstaller.Install: " + ex.Message, ex);
                    Environment.Exit(1);
                }
            }
        }
    }
}
