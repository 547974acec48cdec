using System;
using System.Reflection;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using Castle.Windsor.Installer;
using Dorneno.Kcs.Configuration;
using log4net;
using Rebus.Config;
using Rebus.Handlers;
using Rebus.Persistence.InMem;
using Rebus.Retry.Simple;
using Rebus.Serialization.Json;

namespace RebusHost
{
    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }

    /// <summary>
    /// The CSTA connector's start, as its sibling connectors start: the container installs the
    /// handlers and the bus, then runs the startup hooks; ENTER stops it.
    /// </summary>
    public static class Program
    {
        static readonly ILog _logger = LogManager.GetLogger(typeof(Program));

        public static void Main(string[] args)
        {
            try
            {
                var container = new WindsorContainer().Install(FromAssembly.This());
                foreach (var item in container.ResolveAll<IWantToRunAfterStartingTheBus>())
                {
                    item.Start();
                }
                Console.Read();
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                Console.WriteLine(ex);
                Environment.Exit(1);
            }
        }
    }

    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly())
                .BasedOn<IHandleMessages>().WithServiceAllInterfaces().LifestyleTransient());
        }
    }

    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly())
                .BasedOn<IWantToRunAfterStartingTheBus>().WithService.AllInterfaces());
        }
    }

    public class RebusInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
            Configure.With(new CastleWindsorContainerAdapter(container))
                .Options(o =>
                {
                    o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                    o.SetMaxParallelism(RebusConfigSettings.Workers);
                    o.RetryStrategy(maxDeliveryAttempts: RebusConfigSettings.RetryAttempts);
                })
                .Logging(l => l.Log4Net())
                .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                .Routing(r => r.TypeBasedRoutingFromAppConfig())
                .Timeouts(t => t.StoreInMemory())
                .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                .Start();
        }
    }
}
