/*
 * Hosts a message-bus endpoint in a console process: a Castle Windsor container installs every
 * installer in this assembly, one of which configures and starts a Rebus bus on Azure Service Bus
 * when a connection string is set in the environment and on MSMQ otherwise. A handler fetches the
 * employee list over HTTP, collects skills for each employee through SimSiteHelper and sends the
 * results on the bus, then defers a new request to itself so the work repeats on a schedule. A
 * second handler reloads the lazily cached handler settings in HandlerSettings when a
 * configuration update arrives. DefaultConfigurationSettings supplies the default values for those
 * same setting keys.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using Castle.Windsor.Installer;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Rebus.Activation;
using Rebus.Bus;
using Rebus.CastleWindsor;
using Rebus.Compression;
using Rebus.Config;
using Rebus.Handlers;
using Rebus.Log4Net;
using Rebus.Persistence.InMem;
using Rebus.Retry.Simple;
using Rebus.Routing;
using Rebus.Topic;
using Rebus.Transport;
using log4net;
using Rebus.Timeouts;
using Rebus.AzureServiceBus;
using Dorneno.Kcs.Core.ITOps;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Employees.Messages;
using Rebus.Msmq;

/// <summary>
/// Console entry point plus the Windsor installers that build the container and start the bus as a
/// side effect of installation.
/// </summary>
public class RebusHost
{
    /// <summary>
    /// Shared by Main and RebusInstaller, so a failed bus start and a failed container build go to
    /// the same logger.
    /// </summary>
    static ILog _logger = LogManager.GetLogger(typeof(RebusHost));
    /// <summary>
    /// Sets the logging context, builds the container, runs the startup tasks once and then blocks
    /// on console input so the process stays alive while the bus workers handle messages in the
    /// background.
    /// </summary>
    public static void Main(string[] args)
    {
        try
        {
            // Values placed in log4net's global context can be referenced by every appender
            // layout, so each log line can carry the customer, instance and environment
            // identifiers read from the environment.
            log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            // FromAssembly.This() runs every IWindsorInstaller found in this assembly;
            // RebusInstaller starts the bus during this call, so the bus is running before the
            // loop below resolves anything.
            var container = new WindsorContainer()
                                .Install(FromAssembly.This());

            // Resolves every IWantToRunAfterStartingTheBus registered by StartupInstaller and
            // calls Start on each one in turn; an exception from any of them skips the rest and
            // ends up in the catch below.
            foreach (var startable in container.ResolveAll<IWantToRunAfterStartingTheBus>())
            {
                startable.Start();
            }

            // Blocks until a character is read from standard input; when input arrives, Main
            // returns and the process ends.
            Console.Read();
        }
        catch (Exception exp)
        {
            // Any failure while building the container or starting the startup tasks is logged and
            // printed, after which Main returns and the process exits.
            _logger.Error(exp);
            Console.WriteLine(exp);
        }
    }

    /// <summary>
    /// Registers every IHandleMessages implementation in this assembly, which is how Rebus, through
    /// the Windsor adapter, finds the handlers below.
    /// </summary>
    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // Transient lifestyle gives each message delivery a fresh handler instance, so state
            // in a handler such as its logger field is never shared between concurrent deliveries.
            container.Register(Classes
                                   .FromAssembly(Assembly.GetExecutingAssembly())
                                   .BasedOn<IHandleMessages>()
                                   .WithService.AllInterfaces()
                                   .LifestyleTransient());
        }
    }

    /// <summary>
    /// Registers the startup tasks that Main resolves after installation; no lifestyle is given, so
    /// Windsor's default singleton lifestyle applies.
    /// </summary>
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

    /// <summary>
    /// Contract for work that must run once after the container and bus exist; Main calls Start on
    /// each implementation exactly once.
    /// </summary>
    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }

    /// <summary>
    /// Configures Rebus from RebusConfigSettings and environment variables and starts the bus
    /// inside Install, so installing this class has the side effect of connecting to the transport.
    /// </summary>
    public class RebusInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            try
            {
                // Called before any RebusConfigSettings value is read below, so the queue names
                // used for the input queue and routing come from the config after this update.
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
                // The CastleWindsorContainerAdapter makes Rebus resolve handlers from this
                // container and registers the bus into it, which is how handlers receive IBus
                // through their constructors.
                var configurer = Configure.With(new CastleWindsorContainerAdapter(container))
                             .Options(o =>
                                 {
                                     // Uses the same value for worker count and maximum
                                     // parallelism, so with Workers set to 4 at most four messages
                                     // are handled at once.
                                     o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                                     o.SetMaxParallelism(RebusConfigSettings.Workers);
                                     // After the configured number of failed delivery attempts a
                                     // message is moved to the queue named "error" instead of
                                     // being retried again.
                                     o.RetryStrategy(errorQueueName: "error",
                                                           maxDeliveryAttempts: RebusConfigSettings.RetryAttempts);
                                 })
                         .Logging(l => l.Log4Net())
                         .Serialization(s => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(s, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                         .Routing(r => r.TypeBasedRoutingFromAppConfig())
                         .Events(e => e.BeforeMessageSent += (bus, headers, message, context) =>
                         {
                             // "-1" switches the time-to-live headers off; any other value is
                             // added to every outgoing message together with the express header.
                             if (RebusConfigSettings.TimeToBeReceived != "-1")
                             {
                                 headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                                 headers.Add("rbs2-express", "rebus-express");
                             }
                         });

                // The presence of this environment variable decides the transport: a non-blank
                // value selects Azure Service Bus, while null, empty or whitespace falls back to
                // MSMQ.
                string azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    string enableCompression =
                        EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");

                    configurer.Options(o =>
                        {
                            // Compression is turned on only when the variable equals "true" in any
                            // letter case; "yes", "1" or an unset variable leave it off, and the
                            // configured size is passed as the threshold.
                            if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                            }
                            // Replaces the default topic names with the short,
                            // environment-suffixed names built by ShortTopicNamesConvention below,
                            // so publishers and subscribers in one environment meet on the same
                            // topic.
                            o.UseShortTopicNames();
                        })
                     .Transport(t => t.UseAzureServiceBus(connectionString: azureServiceBusUrl,
                                                          inputQueueAddress: RebusConfigSettings.InputQueue)
                                      .AutomaticallyRenewPeekLock())
                     .Start();

                }
                else
                {
                    // The MSMQ branch adds an in-memory timeout store so deferred messages such as
                    // the handler's scheduled CacheEmployeeRequest can be held; these timeouts
                    // live only in process memory and are gone after a restart.
                    configurer.Timeouts(x => x.StoreInMemory())
                     .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                     .Start();
                }
            }
            catch (Exception ex)
            {
                // Any exception from configuration or bus start lands here, including a failure to
                // reach the transport.
                _logger.Error("RebusInstaller.Install: " + ex.Message, ex);
                // Exits with code 1 on a failed bus start, so a caller checking the exit code
                // sees the failure.
                Environment.Exit(1);
            }
        }
    }
}

 /// <summary>
 /// Adds an option to Rebus's OptionsConfigurer that swaps in a topic naming convention based on
 /// the simple type name.
 /// </summary>
 public static class ShortAndReadableTopicsRebusConfigurationExtensions
    {
        /// <summary>
        /// Configures to use topic strings based on the simple type name of the message type
        /// instead of the default fully qualified type name.. Please be aware that when using this
        /// topic naming convention the topic names are not fully qualified with namespace and assembly.
        /// </summary>
        /// <param name="configurer">The configurer</param>
        public static void UseShortTopicNames(this OptionsConfigurer configurer)
        {
            // Registers the convention as the ITopicNameConvention service, replacing whichever
            // convention Rebus would otherwise use for publish and subscribe.
            configurer
                .Register<ITopicNameConvention>(
                    c => new ShortTopicNamesConvention(), null);
        }

        /// <summary>
        /// Builds topic names from the type's Name only, so two event types with the same name in
        /// different namespaces map to the same topic.
        /// </summary>
        private class ShortTopicNamesConvention : ITopicNameConvention
        {
            /// <summary>
            /// Returns the topic name by getting the name off the type using
            /// </summary>
            /// <param name="type" />
            /// <returns>The topic name</returns>
            public string GetTopic(Type type)
            {
                // Type.Name has no namespace or assembly part; for a generic type it includes the
                // arity suffix, for example "List`1".
                string eventType = type.Name;
                string environment = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
                // With environment "42", ConfigurationUpdated becomes "ConfigurationUpdated-42";
                // with the variable unset or empty the bare type name is used.
                if (!string.IsNullOrEmpty(environment))
                {
                    // Convert type to environment specific topic name
                    //     as the subscriber is already append environment id
                    //     in topic
                    eventType = eventType + "-" + environment;
                }
                return eventType;
            }
        }
    }

namespace Dorneno.Kcs.Employees.SimSite
{
    /// <summary>
    /// Handles CacheEmployeeRequest by fetching all employees, collecting skills for those with an
    /// email address, sending CacheEmployeeResponse messages and then deferring a new request to
    /// itself so the cycle repeats.
    /// </summary>
    public class CacheEmployeeSkillsHandler : IHandleMessages<CacheEmployeeRequest>
    {
        #region "properties"
        /// <summary>
        /// Property used to store instance of IBus
        /// </summary>
        private readonly IBus _bus;

        /// <summary>
        /// Gets Instance of bus
        /// </summary>
        public IBus Bus
        {
            get { return _bus; }
        }

        #endregion properties

        #region "fields"

        private ILog _logger;
        
        #endregion fields

        #region "constructors"

        /// <summary>
        /// Default Constructor with IBus instance as parameter
        /// </summary>
        /// <param name="bus"></param>
        public CacheEmployeeSkillsHandler(IBus bus)
        {
            // The bus is injected by the container through the Rebus Windsor adapter and is used
            // both for sending responses and for deferring the next request.
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CacheEmployeeSkillsHandler));
        }

        #endregion constructors


        #region "methods"

        /// <summary>
        /// Any exception during fetching or sending is only logged, and the deferral after the try
        /// block still runs, so one failed cycle does not stop the schedule.
        /// </summary>
        public async System.Threading.Tasks.Task Handle(CacheEmployeeRequest message)
        {
            try
            {
                // Blocks on a synchronous HTTP download; a null return from GetAllEmployees makes
                // Any() throw, which the catch below logs before the next request is deferred.
                var result = GetAllEmployees();
                if (result.Any())
                {
                    var employeeDtoList = new List<EmployeeDto>();
                    foreach (var iter in result)
                    {
                        // Employees without an email address skip the skills lookup but are still
                        // added to the list and sent below.
                        if (!string.IsNullOrEmpty(iter.EmailAddress))
                        {
                            _logger.Debug("Employee id " + iter.Id);
                            var emailAddress = iter.EmailAddress;
                            var indexPosition = emailAddress.IndexOf("@", StringComparison.OrdinalIgnoreCase);
                            if (indexPosition != -1)
                            {
                                emailAddress = emailAddress.Substring(0, indexPosition);
                            }
                            PostSubmitter postDataCon;
                            // Returns the detail page URIs for the search term together with the
                            // PostSubmitter that is passed to every GetSkills call; a null list
                            // leaves the employee's skills as they came from the employee service.
                            Collection<Uri> empDetailUriList = SimSiteHelper.FetchEmployeeDetailUriList(emailAddress, out postDataCon);
                            if (empDetailUriList != null)
                            {
                                _logger.Debug("No. of Employee Detail Uri Available are as follows : " + empDetailUriList.Count);
                                var emp = iter;
                                // Fetches every detail URI concurrently, and each iteration
                                // assigns its result to the same employee's Skills property.
                                Parallel.For(0, empDetailUriList.Count, icount =>
                                    {
                                        emp.Skills = SimSiteHelper.GetSkills(empDetailUriList[icount], postDataCon);
                                    });
                            }
                        }
                        // Runs for every employee, with or without an email address.
                        _logger.Debug("Employee After modification is " + iter.Id);
                        employeeDtoList.Add(iter);
                        // Called after each employee is added, so it runs on the cumulative list
                        // each time.
                        SimSiteHelper.FixDuplicateSkills(employeeDtoList);
                        // Sent once per employee with every employee gathered so far: with three
                        // employees, three responses go out carrying one, two and three employees.
                        await AldevikBus.Send(Bus, new CacheEmployeeResponse
                        {
                            Employees = employeeDtoList,
                            CacheEmployeeDataType = CacheEmployeeDataType.Skills
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // The cast selects the log4net Error(object) overload, so the whole exception, not
                // just its message, is logged.
                _logger.Error((object)ex);
            }

            // Defers a fresh CacheEmployeeRequest to this endpoint's own input queue after the
            // delay computed from the SCHEDULETIME setting (default "19:30:00"), so the handler
            // keeps rescheduling itself.
            await Bus.DeferLocal(AppConfigManager.GetScheduleTime(HandlerSettings.ScheduleTime),
                                        new CacheEmployeeRequest());
        }


        /// <summary>
        /// This function is used to gets the all employees.
        /// </summary>
        /// <returns>List of Employee Dtos containing the all employee.</returns>
        private IList<EmployeeDto> GetAllEmployees()
        {
            // Stays null when the download returns an empty or null string, which callers must
            // handle.
            IList<EmployeeDto> employeeDtos = null;
            using (var client = new KcsWebClient())
            {
                //Get the employee details.
                var uri = ApplicationSettings.EnvironmentVariable.ODataBaseURL + "Employees?callback=?";
                _logger.Debug("Url from GetAllEmployees " + uri);
                // The request asks the OData service for a JSONP reply with callback "?", so the
                // body comes back wrapped as a function call rather than as plain JSON.
                string result = client.DownloadString(uri);

                // TrimStart and TrimEnd remove any run of the listed characters, so "?([{...}]);"
                // becomes "[{...}]" before it is deserialized into an array.
                if (!string.IsNullOrEmpty(result))
                    employeeDtos =
                        Newtonsoft.Json.JsonConvert.DeserializeObject<EmployeeDto[]>(
                            result.TrimStart('?', '(').TrimEnd(')', ';'));
            }

            return employeeDtos;
        }

        #endregion methods
    }

}

namespace Dorneno.Kcs.Employees.SimSite
{
    /// <summary>
    /// Reloads the cached handler settings whenever a ConfigurationUpdated event is received.
    /// </summary>
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        #region "Fields"
        /// <summary> 
        /// Field instance used for logging purpose.
        /// </summary>
        private ILog _logger;
        #endregion "Fields"

        #region "Constructors"
        public ConfigurationUpdateReceiver()
        {
            _logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
        }
        #endregion "Constructors"

        #region "Methods"
        /// <summary>
        /// This method is used to refresh the configuration settings after receiving message.
        /// </summary>
        /// <param name="message">Instance of ConfigurationUpdated.</param>
        public async System.Threading.Tasks.Task Handle(ConfigurationUpdated message)
        {
            // Runs the synchronous reload on a thread-pool thread and awaits it, so the handler
            // method still returns a Task; an exception from the reload propagates to Rebus's
            // retry handling.
            await System.Threading.Tasks.Task.Run(() => HandlerSettings.RefreshAppSettings());
            _logger.Debug(string.Format("refreshed configuration after update received at - [{0}]",
                                     DateTime.Now.ToString(CultureInfo.InvariantCulture)));
        }
        #endregion "Methods"
    }
}

namespace Dorneno.Kcs.Employees.SimSite
{
    /// <summary>
    /// Supplies the default values for every setting key read by HandlerSettings, as a list of
    /// ConfigurationVariableDto entries.
    /// </summary>
    [Schema(ClassType.DefaultConfiguration)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        #region "Fields"
        /// <summary>
        /// Replaced on every GetSettingsList call, so each caller gets its own list.
        /// </summary>
        private IList<ConfigurationVariableDto> settingsList;
        #endregion "Fields"

        #region "Constructor"
        /// <summary>
        /// Empty Constructor is defined, since this class should have an default constructor for deserialisation 
        /// </summary>
        public DefaultConfigurationSettings()
        {
        }

        #endregion "Constructor"

        #region "Methods"

        /// <summary>
        /// returns the settings for the XSLTTemplate
        /// </summary>
        /// <returns></returns>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // Rebuilding the list on each call means every returned entry carries a
            // LastChangedDate taken at call time.
            settingsList = new List<ConfigurationVariableDto>();
            SetXSLTTemplateSettings();
            return settingsList;

        }

        /// <summary>
        /// sets the settings for the XSLT Template
        /// </summary>
        private void SetXSLTTemplateSettings()
        {
            // One DTO is filled and added per setting, twelve in all, and the variable is then
            // pointed at a new instance so no entry shares an object with another.
            ConfigurationVariableDto configurationVariable = new ConfigurationVariableDto();

            configurationVariable.Name = "HANDLERENABLED";
            configurationVariable.Value = "FALSE";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.Boolean;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            configurationVariable.DisplayOrder = 1;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsList.Add(configurationVariable);

            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "SIMURL";
            configurationVariable.Value = "http://www.municipality.example/";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_EMPLOYEESIMURL_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.String;
            configurationVariable.IsEncrypted = true;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_SIMURL";
            configurationVariable.DisplayOrder = 2;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsList.Add(configurationVariable);
            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "MEDIUMID";
            configurationVariable.Value = "21";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_EMPLOYEEMEDIUMID_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.Number;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = false;
            configurationVariable.IsAdvanced = true;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_MEDIUMID";
            configurationVariable.DisplayOrder = 2;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsList.Add(configurationVariable);
            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "SIMACTION";
            configurationVariable.Value = "content";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_EMPLOYEESIMACTION_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.Xml;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = false;
            configurationVariable.IsAdvanced = true;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_SIMACTION";
            configurationVariable.DisplayOrder = 2;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsList.Add(configurationVariable);
            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "POSTITEMSXML";
            // The default form fields, one PostItem per key and value.
            configurationVariable.Value = "<PostItems>" +
                                         " <PostItem Key=\"action\" Value=\"inloggen\"/>" +
                                         " <PostItem Key=\"SCHOOLNAAM\" Value=\"\"/>" +
                                         " <PostItem Key=\"loginnaam\" Value=\"dorneno\"/>" +
                                         " <PostItem Key=\"loginwachtwoord\" Value=\"PASSWORD_PLACEHOLDER\"/>" +
                                         " <PostItem Key=\"verstuur\" Value=\"OK\"/>" +
                                         " </PostItems>";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_EMPLOYEEPOSTITEMSXML_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.Xml;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_POSTITEMSXML";
            configurationVariable.DisplayOrder = 2;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsList.Add(configurationVariable);
            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "HEADERITEMS";
            configurationVariable.Value = "<HeaderItems>" +
                                         " <HeaderItem Key=\"Pragma\" Value=\"no-cache\"/>" +
                                         " <HeaderItem Key=\"Accept-Encoding\" Value=\"gzip, deflate\"/>" +
                                         " <HeaderItem Key=\"Accept-Language\" Value=\"en-US\"/>" +
                                         " </HeaderItems>";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_EMPLOYEEHEADERITEMS_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.Xml;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_HEADERITEMS";
            configurationVariable.DisplayOrder = 2;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsList.Add(configurationVariable);
            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "HOSTNAME";
            configurationVariable.Value = "www.municipality.example";
            configurationVariable.NamespaceFqdn = GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_EMPLOYEEHOSTNAME_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.Number;
            configurationVariable.IsEncrypted = true;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_HOSTNAME";
            configurationVariable.DisplayOrder = 2;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsList.Add(configurationVariable);
            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "COOKIECONTAINER";
            configurationVariable.Value = "<CookieContainer>" +
                                         " <Cookie Key=\"PHPSESSID\" Value=\"SESSION_ID_PLACEHOLDER\" Path=\"/\" Domain=\"www.municipality.example\"/>" +
                                         " </CookieContainer>";
            configurationVariable.NamespaceFqdn = GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_EMPLOYEECOOKIECONTAINER_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.Xml;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_COOKIECONTAINER";
            configurationVariable.DisplayOrder = 2;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsList.Add(configurationVariable);
            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "FIELDMAPPING";
            // Maps source column names to target DTO property paths; "E-MAIL" is listed twice so
            // the same source field fills both the person name and the first email address.
            configurationVariable.Value =
           "<FIELDMAPPING>" +
                "<MAPPING SOURCE=\"AFDELING\" TARGET=\"DORNENO_KCS_DTOS_EMPLOYEEDTOS_EMPLOYEEDTO_DEPARTMENT_NAME\"/>" +
                "<MAPPING SOURCE=\"E-MAIL\" TARGET=\"DORNENO_KCS_DTOS_EMPLOYEEDTOS_EMPLOYEEDTO_PERSONDTO_NAME\"/>" +
                "<MAPPING SOURCE=\"ACHTERNAAM\" TARGET=\"DORNENO_KCS_DTOS_EMPLOYEEDTOS_EMPLOYEEDTO_PERSONDTO_DETAILS_FORMALNAME_SURNAME\"/>" +
                "<MAPPING SOURCE=\"E-MAIL\" TARGET=\"DORNENO_KCS_DTOS_EMPLOYEEDTOS_EMPLOYEEDTO_PERSONDTO_EMAILADDRESSES[0]_EMAILADDRESS_ADDRESS\"/>" +
           "</FIELDMAPPING>";
            configurationVariable.NamespaceFqdn = this.GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.Xml;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_FIELDMAPPING";
            configurationVariable.DisplayOrder = 2;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsList.Add(configurationVariable);
            configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "SIMURLPARAMETERS";
            // Contains a {0} composite-format placeholder inside the search query string.
            configurationVariable.Value = "intranet/personengids_41667/zoeken/?actiepersgids=Zoeken&naam=&trefwoord={0}&functie=&afdeling=&onderafdeling=&submit=Zoeken";
            configurationVariable.NamespaceFqdn = GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_SIMURLPARAMETERS_CONFIGURATION";
            configurationVariable.ValueType = ConfigurationValueType.Number;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_SIMURLPARAMETERS";
            configurationVariable.DisplayOrder = 2;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsList.Add(configurationVariable);
             configurationVariable = new ConfigurationVariableDto();
            configurationVariable.Name = "SCHEDULETIME";
            // Read by HandlerSettings.ScheduleTime and passed to AppConfigManager.GetScheduleTime
            // to compute the deferral delay used by CacheEmployeeSkillsHandler.
            configurationVariable.Value ="19:30:00";
            configurationVariable.NamespaceFqdn = GetType().Namespace;
            configurationVariable.HelpContextKey = "HELP_SCHEDULETIME";
            configurationVariable.ValueType = ConfigurationValueType.Number;
            configurationVariable.IsEncrypted = false;
            configurationVariable.IsSettingVisible = true;
            configurationVariable.IsAdvanced = true;
            configurationVariable.LastChangedDate = DateTime.Now;
            configurationVariable.NameKey = "HANDLERSETTINGNAME_SCHEDULETIME";
            configurationVariable.DisplayOrder = 2;
            configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsList.Add(configurationVariable);
             configurationVariable = new ConfigurationVariableDto();
             configurationVariable.Name = "LOGGINGLEVEL";
             // Stored as text and converted to the LoggingLevel enum by
             // HandlerSettings.LoggingLevel, where "0" becomes the enum member whose value is 0.
             configurationVariable.Value = "0";
             configurationVariable.NamespaceFqdn = GetType().Namespace;
             configurationVariable.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
             configurationVariable.ValueType = ConfigurationValueType.LoggingLevel;
             configurationVariable.LastChangedDate = DateTime.Now;
             configurationVariable.IsEncrypted = false;
             configurationVariable.IsSettingVisible = true;
             configurationVariable.IsAdvanced = true;
             configurationVariable.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
             configurationVariable.DisplayOrder = 3;
             configurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            settingsList.Add(configurationVariable);
        }
        #endregion "Methods"
    }
}

namespace Dorneno.Kcs.Employees.SimSite
{
    /// <summary>
    /// HandlerSettings class is used to load the all settings value related to handler.
    /// </summary>
    internal class HandlerSettings
    {
        #region "Fields"
        /// <summary>
        /// Null until the first read of AppSettings or a call to FillSettings; RefreshAppSettings
        /// uses that null to tell whether settings were ever loaded.
        /// </summary>
        private static IDictionary<string, string> _settings;
        #endregion "Fields"

        #region "Properties"
        /// <summary>
        /// This is used to get the all settings.
        /// </summary>
        public static IDictionary<string, string> AppSettings
        {
            get
            {
                // Loads on first access only; later reads return the cached dictionary until
                // FillSettings or RefreshAppSettings replaces it.
                if (_settings == null)
                    FillSettings();
                return _settings;
            }
        }
        #endregion "Properties"

        #region "Methods"
        /// <summary>
        /// This function is used to fill all settings.
        /// </summary>
        public static void FillSettings()
        {
            // Replaces the whole cached dictionary with the settings stored for this handler's
            // namespace.
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Employees.SimSite");
        }
        /// <summary>
        /// This method is used to refresh the configuration settings.
        /// </summary>
        public static void RefreshAppSettings()
        {
            // Captured before the reload so the old and new levels can both be handed to
            // ChangeLoggingLevel; reading it also loads the settings if they were not yet cached.
            var olderLevel = HandlerSettings.LoggingLevel;
            // When the settings were never loaded there is nothing to refresh.
            if (_settings == null)
                return;
            HandlerSettings.FillSettings();
            // Passes the level from before and after the reload, so the logging configuration file
            // is updated to the newly configured level.
            XmlFunctions.ChangeLoggingLevel(olderLevel, HandlerSettings.LoggingLevel, "logging.config", "");
        }


        #region "Configuration Settings"
        /// <summary>
        /// Each property below indexes the cached dictionary by a key that matches a Name in
        /// DefaultConfigurationSettings, loading the settings on first use.
        /// </summary>
        public static string SimUrlText
        {
            get { return AppSettings["SIMURL"]; }
        }
        public static string MediumId
        {
            get { return AppSettings["MEDIUMID"]; }
        }
        public static string SimAction
        {
            get { return AppSettings["SIMACTION"]; }
        }
        public static string PostItemsXml
        {
            get { return AppSettings["POSTITEMSXML"]; }
        }
        public static string HeaderItems
        {
            get { return AppSettings["HEADERITEMS"]; }
        }
        public static string HostName
        {
            get { return AppSettings["HOSTNAME"]; }
        }        
        public static string CookieContainer
        {
            get { return AppSettings["COOKIECONTAINER"]; }
        }
        public static string FieldMapping
        {
            get { return AppSettings["FIELDMAPPING"]; }
        }
        
        public static string SimUrlParameters
        {
            get { return AppSettings["SIMURLPARAMETERS"]; }
        }
        
        public static string ScheduleTime
        {
            get { return AppSettings["SCHEDULETIME"]; }
        }
        /// <summary>
        /// Falls back to Debug when the lookup or the integer conversion throws, for example on
        /// non-numeric text; a null value converts to 0.
        /// </summary>
        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel loggerLevel = LoggingLevel.Debug;
                try
                {
                    // The integer is cast straight to the enum, so a number with no matching
                    // member still yields that numeric LoggingLevel value.
                    loggerLevel = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch
                {
                }
                return loggerLevel;
            }
        }
        #endregion
        #endregion "Methods"

    }
}
