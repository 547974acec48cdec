/*
 * Hosts the service as a console process. Main puts customer, instance and environment ids from
 * environment variables into the log4net global context. It then builds a Windsor container from
 * this assembly's installers, which register the message handlers and startup components and
 * configure and start the Rebus bus. Main then calls Start on each registered
 * IWantToRunAfterStartingTheBus and blocks on console input. The bus uses Azure Service Bus when a
 * connection string variable is set and MSMQ otherwise. Further types reload settings on
 * configuration events, name topics per environment and supply the default handler settings.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using Castle.Windsor;
using Castle.Windsor.Installer;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using log4net;
using Rebus.Config;
using Rebus.Compression;
using Rebus.CastleWindsor;
using Rebus.Persistence.InMem;
using Rebus.Routing;
using Rebus.Transport;
using Rebus.Topic;
using Castle.MicroKernel.Registration;
using Rebus.Handlers;
using Rebus.Retry.Simple;
using Rebus.Pipeline;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Tasks.Messages;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Dtos;
using Newtonsoft.Json.Linq;

public class RebusHost
{
    /// <summary>
    /// One static logger, shared by Main and RebusInstaller for startup errors.
    /// </summary>
    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

    public static void Main(string[] args)
    {
        try
        {
            // These log4net global properties are process-wide, so every later log event can carry
            // them.
            log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            // FromAssembly.This() runs every IWindsorInstaller in this assembly, including
            // RebusInstaller, which starts the bus while installing.
            var container = new WindsorContainer().Install(FromAssembly.This());

            // Resolving happens only after installation, so these components start once the bus is
            // already running.
            var autoStartables = container.ResolveAll<IWantToRunAfterStartingTheBus>();

            foreach (var autoStartable in autoStartables)
            {
                autoStartable.Start();
            }
            // Blocks the main thread while the bus workers handle messages. Main returns once
            // console input arrives.
            Console.Read();
        }
        catch (Exception e)
        {
            // Exceptions from installing or from a Start call are logged and printed, and then
            // Main returns. A bus setup failure never gets here, because RebusInstaller exits the
            // process itself.
            _logger.Error(e);
            Console.WriteLine(e);
        }
    }

    /// <summary>
    /// Registers every IHandleMessages type in this assembly under all its interfaces with a
    /// transient lifestyle. Each message therefore gets a new handler instance, so per-instance
    /// fields such as the grid settings in FetchAppointmentRelatedDateOrTimesHandler start from
    /// their defaults.
    /// </summary>
    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            container.Register(Classes.FromAssembly(System.Reflection.Assembly.GetExecutingAssembly())
                        .BasedOn<IHandleMessages>()
                        .WithService.AllInterfaces()
                        .LifestyleTransient());
        }
    }

    /// <summary>
    /// No lifestyle is given, so Windsor's default singleton applies, and Main's ResolveAll gets
    /// one instance of each implementation.
    /// </summary>
    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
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

                var busConfigurer = Configure.With(new CastleWindsorContainerAdapter(container))
                .Options(o =>
                {
                    // Worker count and parallelism take the same setting, so at most that many
                    // messages are handled at once.
                    o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                    o.SetMaxParallelism(RebusConfigSettings.Workers);
                    o.RetryStrategy(maxDeliveryAttempts: RebusConfigSettings.RetryAttempts);
                })
                .Logging(l => l.Log4Net())
                .Serialization(sz => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(sz, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                .Routing(r => r.TypeBasedRoutingFromAppConfig())
                .Events(e =>
                {
                    // Runs before every outgoing message. Unless TimeToBeReceived is "-1", it adds
                    // an expiry header and marks the message express. Dictionary.Add throws if
                    // either header is already present.
                    e.BeforeMessageSent += delegate (Rebus.Bus.IBus bus, System.Collections.Generic.Dictionary<string, string> headers, object message, Rebus.Pipeline.OutgoingStepContext context)
                    {
                        if (!string.Equals(RebusConfigSettings.TimeToBeReceived, "-1"))
                        {
                            headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                            headers.Add("rbs2-express", "rebus-express");
                        }
                    };
                });

                string azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                // If ALDEVIK_AzureServiceBusUrl is set, Azure Service Bus is used. If it is empty or
                // missing, the bus falls back to MSMQ with in-memory timeouts, and deferred
                // messages are lost when the process restarts.
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    string EnableCompressionInString = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    busConfigurer.Options(o =>
                    {
                    // Only the text "true", in any letter case, enables compression. Any other
                    // value or a missing variable leaves it off.
                    if (!string.IsNullOrEmpty(EnableCompressionInString) && string.Compare(EnableCompressionInString, "true", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            // MessageCompressionSize is the body size threshold above which Rebus
                            // compresses payloads.
                            o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                        }

                        // Topic names follow ShortTopicNamesConvention only on the Azure path; the
                        // MSMQ path keeps the Rebus default convention.
                        o.UseShortTopicNames();
                    }).Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock())
                            .Start();
                }
                else
                {
                    busConfigurer.Timeouts(x => x.StoreInMemory())
                            .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                            .Start();
                }
            }
            catch (Exception ex)
            {
                _logger.Error("RebusInstaller.Install: " + ex.Message, ex);
                // Exit code 1 ends the process at once when bus setup fails, so the process
                // reports the failure to whatever launched it.
                Environment.Exit(1);
            }
        }
    }

    /// <summary>
    /// Main calls Start on every component implementing this interface after the container and bus
    /// are set up.
    /// </summary>
    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }
}

namespace Dorneno.Kcs.Tasks.Qmatic
{
    /// <summary>
    /// Reloads HandlerSettings when a ConfigurationUpdated event arrives, so the handlers see the
    /// new values on later messages.
    /// </summary>
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        private log4net.ILog _logger;
        private readonly global::Rebus.Bus.IBus _bus;

        public global::Rebus.Bus.IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        public ConfigurationUpdateReceiver(global::Rebus.Bus.IBus bus)
        {
            _logger = log4net.LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
            _bus = bus;
        }

        public async Task Handle(ConfigurationUpdated message)
        {
            // The refresh runs on a thread-pool task and is awaited. The debug line is therefore
            // written only after the refresh finishes, and a refresh exception fails this message.
            await Task.Run(() =>
            {
                HandlerSettings.RefreshAppSettings();
            });
            _logger.Debug(string.Format("refreshed configuration after update received at - [{0}]", DateTime.Now.ToString(CultureInfo.InvariantCulture)));
        }
    }
}

public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    private class ShortTopicNamesConvention : ITopicNameConvention
    {
        /// <summary>
        /// A topic name is the bare type name, with "-" and ALDEVIK_EnvironmentId appended when that
        /// variable is set, for example ConfigurationUpdated-42. Environments that share one
        /// namespace therefore do not receive each other's events.
        /// </summary>
        public string GetTopic(Type type)
        {
            string name = type.Name;
            string EnvironmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!string.IsNullOrEmpty(EnvironmentId))
            {
                name = name + "-" + EnvironmentId;
            }            
            return name;
        }
    }

    public static void UseShortTopicNames(this global::Rebus.Config.OptionsConfigurer configurer)
    {
        // Registering this replaces the Rebus default ITopicNameConvention for the bus being
        // configured.
        configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention(), description: null);
    }
}

namespace Dorneno.Kcs.Tasks.Qmatic
{
    /// <summary>
    /// Supplies the default handler settings. GetSettingsList returns a new list of three entries
    /// on each call, so repeated calls never accumulate duplicates.
    /// </summary>
    [Dorneno.Kcs.Core.Global.Schema(Core.Global.ClassType.Handler)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        private System.Collections.Generic.IList<Configuration.Dtos.ConfigurationVariableDto> settingsList;

        public DefaultConfigurationSettings()
        { }

        public System.Collections.Generic.IList<Configuration.Dtos.ConfigurationVariableDto> GetSettingsList ()
        {
            settingsList = new System.Collections.Generic.List<Configuration.Dtos.ConfigurationVariableDto>();
            this.SetSettings();
            return settingsList;
        }

        private void SetSettings()
        {
            // The enable flag starts as "FALSE", is listed first, is not encrypted and has the
            // same value in all environments.
            Configuration.Dtos.ConfigurationVariableDto DefaultConfigSettings = new Configuration.Dtos.ConfigurationVariableDto();
            DefaultConfigSettings.Name = "HANDLERENABLED";
            DefaultConfigSettings.Value = "FALSE";
            // NamespaceFqdn is this type's namespace, which ties each entry to this handler's
            // settings.
            DefaultConfigSettings.NamespaceFqdn = this.GetType().Namespace;
            DefaultConfigSettings.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            DefaultConfigSettings.ValueType = Core.Global.ConfigurationValueType.Boolean;
            // LastChangedDate is the time GetSettingsList was called, not a fixed value.
            DefaultConfigSettings.LastChangedDate = DateTime.Now;
            DefaultConfigSettings.IsEncrypted = false;
            DefaultConfigSettings.IsSettingVisible = true;
            DefaultConfigSettings.IsAdvanced = true;
            DefaultConfigSettings.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            DefaultConfigSettings.DisplayOrder = 1;
            DefaultConfigSettings.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsList.Add(DefaultConfigSettings);

            // The web service URL starts empty, is stored encrypted and depends on the
            // environment, so each environment needs its own value.
            DefaultConfigSettings = new Configuration.Dtos.ConfigurationVariableDto();
            DefaultConfigSettings.Name = "QMATICWEBSERVICEURL";
            DefaultConfigSettings.Value = "";
            DefaultConfigSettings.NamespaceFqdn = this.GetType().Namespace;
            DefaultConfigSettings.HelpContextKey = "HELP_QMATICWEBSERVICEURL_CONFIGURATION";
            DefaultConfigSettings.ValueType = Core.Global.ConfigurationValueType.String;
            DefaultConfigSettings.LastChangedDate = DateTime.Now;
            DefaultConfigSettings.IsEncrypted = true;
            DefaultConfigSettings.IsSettingVisible = true;
            DefaultConfigSettings.IsAdvanced = true;
            DefaultConfigSettings.NameKey = "HANDLERSETTINGNAME_QMATICWEBSERVICEURL";
            DefaultConfigSettings.DisplayOrder = 2;
            DefaultConfigSettings.IsEnvironmentDependant = EnvironmentDependancyStatus.Dependent;
            settingsList.Add(DefaultConfigSettings);

            // The logging level starts at "0" and uses the LoggingLevel value type.
            DefaultConfigSettings = new Configuration.Dtos.ConfigurationVariableDto();
            DefaultConfigSettings.Name = "LOGGINGLEVEL";
            DefaultConfigSettings.Value = "0";
            DefaultConfigSettings.NamespaceFqdn = this.GetType().Namespace;
            DefaultConfigSettings.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            DefaultConfigSettings.ValueType = Core.Global.ConfigurationValueType.LoggingLevel;
            DefaultConfigSettings.LastChangedDate = DateTime.Now;
            DefaultConfigSettings.IsEncrypted = false;
            DefaultConfigSettings.IsSettingVisible = true;
            DefaultConfigSettings.IsAdvanced = true;
            DefaultConfigSettings.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            DefaultConfigSettings.DisplayOrder = 3;
            DefaultConfigSettings.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsList.Add(DefaultConfigSettings);
        }
    }
}
