/*
 * Configures the Elastic APM agent for the process, either by registering its ASP.NET module for
 * IIS-hosted apps or by building agent components from a settings reader for standalone apps, and
 * exposes helpers that the other classes use. Both init paths first check AgentEnabled, which
 * reads an enable flag and a server URL once and caches the answer. They then fill in default
 * appSettings before the agent reads them. AgentConfigured combines that cached flag with the
 * library's own configured state, and it gates Flush, tracing-header export and the APM calls in
 * the other types. Only the standalone path stores a flush interval, so Flush blocks only there.
 */
using Elastic.Apm;
using Elastic.Apm.AspNetFullFramework;
using Elastic.Apm.Config;
using Elastic.Apm.DiagnosticSource;
using Elastic.Apm.Report;
using Elastic.Apm.Api;
using System;
using System.Linq;
using Elastic.Apm.Logging;

namespace Dorneno.Integrations.Apm
{
    using log4net;
    using System.Configuration;
    using System.Web;

    /// <summary>
    /// Wrapper around Elastic Agent
    /// <see href="https://www.elastic.co/guide/en/apm/agent/dotnet/1.x/index.html"/>
    /// </summary>
    public abstract class Agent
    {
        /// <summary>
        /// initialise Elastic Agent for Web application using IIS or IIS Express
        /// <see href="https://www.elastic.co/guide/en/apm/agent/dotnet/1.x/configuration.html"/>
        /// </summary>
        public static void InitAgentForWebApplication(string webAppName)
        {
            if (!AgentEnabled)
                return;

            // Any failure while injecting settings or registering the module is logged and
            // swallowed, so application startup continues without APM.
            try
            {
                // Defaults are written before the module is registered, so the agent finds a
                // service name and a header-capture setting when it reads appSettings.
                InjectDefaultSettings(webAppName);
                AgentDependencies.Logger = new ElasticApmLogger();
                HttpApplication.RegisterModule(typeof(ElasticApmModule));
            }
            catch (Exception x)
            {
                logger.Error(x, x);
            }
        }

        /// <summary>
        /// initialise Elastic Agent for standalone application (not running in IIS/IIS Express)
        /// <see href="https://www.elastic.co/guide/en/apm/agent/dotnet/1.x/configuration.html"/>
        /// </summary>

        public static void InitAgentForStandaloneApplication(string applicationName)
        {
            if (!AgentEnabled)
                return;

            try
            {
                // A second call returns early with a warning instead of building and setting up a
                // second set of components.
                if (Elastic.Apm.Agent.IsConfigured)
                {
                    logger.Warn("Elastic APM Agent should be initialised only once");
                    return;
                }

                // With a null name, the entry assembly's simple name is used as the service name;
                // for example, an entry assembly named Worker reports the service Worker.
                InjectDefaultSettings(applicationName ?? System.Reflection.Assembly.GetEntryAssembly().GetName().Name);
                ElasticApmLogger apmLogger = new ElasticApmLogger();
                // The reader is built after the defaults are injected. Its FlushInterval is kept
                // for Flush, and it supplies the server URLs logged below.
                var readerFromSettings = InitApmInternalSettingsReader();
                m_tsFlushInterval = readerFromSettings.FlushInterval;
                m_apmAgentComponents = new AgentComponents(apmLogger, readerFromSettings);
                // Subscribing the HTTP diagnostics listener lets the agent capture outgoing HTTP
                // requests as spans.
                m_apmAgentComponents.Subscribe(new HttpDiagnosticsSubscriber());
                Elastic.Apm.Agent.Setup(m_apmAgentComponents);

                logger.Info($"APM Agent initialised, writing to {string.Join("  ", readerFromSettings.ServerUrls.Select(u => u.ToString()).ToArray())}");
            }
            catch (Exception x)
            {
                logger.Error(x, x);
            }
        }

        /// <summary>
        /// putative settings for internal config reader - add to appSettings if not configured
        /// </summary>
        private static void InjectDefaultSettings(string sDefaultServiceName)
        {
            EnsureValueInAppSettingOrEnvVar("ElasticApm:ServiceName", "ELASTIC_APM_SERVICE_NAME", sDefaultServiceName);
            EnsureValueInAppSettingOrEnvVar("ElasticApm:CaptureHeaders", "ELASTIC_APM_CAPTURE_HEADERS", "false");
        }

        /// <summary>
        /// Inject default appSettings value if not set as appSetting or environment variable
        /// </summary>
        private static void EnsureValueInAppSettingOrEnvVar(string sAppSetting, string sEnvVar, string sValueIfAbsent)
        {
            // The appSetting takes priority over the environment variable. Because ?? falls
            // through only on null, an appSetting that is present but empty skips the environment
            // variable and receives the default, even when the variable is set.
            string sValue = ConfigurationManager.AppSettings[sAppSetting] ?? Environment.GetEnvironmentVariable(sEnvVar);
            if (String.IsNullOrEmpty(sValue))
                ConfigurationManager.AppSettings[sAppSetting] = sValueIfAbsent;
        }

        /// <summary>
        /// Blocks the calling thread for one flush interval plus GRACE_MILLIS, giving the agent
        /// time to send queued events; for example, a 10 s interval sleeps 10,500 ms. It returns at
        /// once when the agent isn't configured or no interval was stored, as after web
        /// initialisation.
        /// </summary>
        public static void Flush()
        {
            if (!AgentConfigured || m_tsFlushInterval == TimeSpan.Zero)
                return;

            System.Threading.Thread.Sleep((int)m_tsFlushInterval.TotalMilliseconds + GRACE_MILLIS);
        }

        const int GRACE_MILLIS = 500;

        /// <summary>
        /// serialize current distributed tracing info as a string to look in API headers
        /// </summary>
        public static string GetCurrentDistributedTracingData()
        {
            try
            {
                if (!AgentConfigured)
                    return null;

                DistributedTracingData distributedTracingData = null;
                
                // The current span is preferred over the transaction, so the downstream service is
                // linked to the innermost active operation. With neither a span nor a transaction
                // active, null is returned.
                if (Elastic.Apm.Agent.Tracer.CurrentSpan != null)
                    distributedTracingData = Elastic.Apm.Agent.Tracer.CurrentSpan.OutgoingDistributedTracingData;
                else if (Elastic.Apm.Agent.Tracer.CurrentTransaction != null)
                    distributedTracingData = Elastic.Apm.Agent.Tracer.CurrentTransaction.OutgoingDistributedTracingData;
                
                if (distributedTracingData == null)
                    return null;

                return distributedTracingData.SerializeToString();
            }
            catch (Exception x)
            {
                // Errors go to the diagnostics trace and the method returns null, so callers send
                // no tracing header.
                System.Diagnostics.Trace.WriteLine(x);
            }
            return null;
        }

        /// <summary>
        ///     work around internal API using reflection - hate it but no other way to get this info
        /// </summary>
        private static IConfigurationReader InitApmInternalSettingsReader()
        {
            try
            {
                // Returns null if the created object does not implement IConfigurationReader or if
                // creating it throws; the exception is written to the trace.
                return CreateInternalConfigurationReader() as IConfigurationReader;
            }
            catch (Exception x)
            {
                System.Diagnostics.Trace.WriteLine(x);
            }
            return null;
        }

        /// <summary>
        /// Loads the ASP.NET full-framework assembly by name and invokes the constructor of the
        /// reader type that takes an IApmLogger, passing null as the logger. A missing type or
        /// constructor makes this throw a null dereference, which the caller catches.
        /// </summary>
        private static object CreateInternalConfigurationReader()
        {
            const string _assemblyName = "Elastic.Apm.AspNetFullFramework";
            const string _typeName = "Elastic.Apm.AspNetFullFramework.FullFrameworkConfigReader";
            
            var assemblyName = new System.Reflection.AssemblyName(_assemblyName);
            var assembly = System.Reflection.Assembly.Load(assemblyName);
            var ofType = assembly.GetType(_typeName);
            var constructor = ofType.GetConstructor(new Type[] { typeof(IApmLogger) });
            var instance = constructor.Invoke(new object[] { null });
            return instance;
        }

        /// <summary>
        /// Requires both the cached enable check and the library's own configured state. Flush,
        /// tracing export and the other types in this code check it before making APM calls.
        /// </summary>
        public static bool AgentConfigured => AgentEnabled && Elastic.Apm.Agent.IsConfigured;
        /// <summary>
        ///     basic test to see if APM is being used
        /// </summary>
        public static bool AgentEnabled {
            get {
                // m_iAgentEnabled is a tri-state cache: -1 means not yet checked, then 1 or 0. The
                // check runs only on first access, so later changes to the variables or
                // appSettings are not seen. Because of &&, the URL is not checked when the enable
                // flag is off.
                if (m_iAgentEnabled < 0)
                    m_iAgentEnabled = (ElasticApmEnabled() && ElasticApmUrlConfigured()) ? 1 : 0;
                return m_iAgentEnabled == 1;
            }
        }
        static int m_iAgentEnabled = -1;

        private static bool ElasticApmUrlConfigured()
        {
            // A server URL may come from the ELASTIC_APM_SERVER_URLS environment variable or the
            // ElasticApm:ServerUrls appSetting, and either non-empty value is enough.
            return !String.IsNullOrEmpty(Dorneno.Integrations.Configuration.EnvironmentVariable.Get("ELASTIC_APM_SERVER_URLS")) || !String.IsNullOrEmpty(ConfigurationManager.AppSettings["ElasticApm:ServerUrls"]);
        }

        private static readonly ILog logger = LogManager.GetLogger(typeof(Agent));

        private static bool ElasticApmEnabled()
        {
            // APM is on only when APM_ENABLED converts to true. Because AgentEnabled caches the
            // result, the disabled message is logged at most once.
            var z = Convert.ToBoolean(Dorneno.Integrations.Configuration.EnvironmentVariable.Get("APM_ENABLED"));
            if (!z)
                logger.Info("Elastic APM Agent is disabled via APM_ENABLED environment variable.");
            return z;
        }

        /// <summary>
        /// Stays Zero until standalone initialisation copies the reader's interval, and Zero makes
        /// Flush return immediately.
        /// </summary>
        private static TimeSpan m_tsFlushInterval = TimeSpan.Zero;
        private static AgentComponents m_apmAgentComponents = null;
    }
}
