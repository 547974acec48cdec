using System;
using System.Configuration;
using System.IO;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;
using log4net.Repository.Hierarchy;

namespace Dorneno.Integrations.Log4Net
{
    /// <summary>
    /// Sets up log4net for a program at its start. The log4net section of the program's config
    /// file is used when there is one, else a log4net.config file beside the program (watched for
    /// changes); without either, the log goes to Logs\&lt;applicationName&gt;.log beside the program,
    /// rolled daily, at level Info.
    /// </summary>
    public static class Log4netManager
    {
        public const string APPLICATION_NAME = "ApplicationName";
        private const string PATTERN = "%date [%thread] %-5level %logger - %message%newline";

        public static void Initialize(string applicationName)
        {
            // Set before the appenders are configured, so layouts and file names can use
            // %property{ApplicationName}.
            GlobalContext.Properties[APPLICATION_NAME] = applicationName;

            string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            string configFile = Path.Combine(baseDirectory, "log4net.config");

            if (ConfigurationManager.GetSection("log4net") != null)
            {
                XmlConfigurator.Configure();
            }
            else if (File.Exists(configFile))
            {
                XmlConfigurator.ConfigureAndWatch(new FileInfo(configFile));
            }
            else
            {
                ConfigureDefault(Path.Combine(baseDirectory, "Logs", applicationName + ".log"));
            }

            LogManager.GetLogger(typeof(Log4netManager)).InfoFormat("Logging initialized for {0}.", applicationName);
        }

        private static void ConfigureDefault(string file)
        {
            var layout = new PatternLayout(PATTERN);
            layout.ActivateOptions();

            var appender = new RollingFileAppender
            {
                Name = "RollingFile",
                File = file,
                AppendToFile = true,
                RollingStyle = RollingFileAppender.RollingMode.Date,
                DatePattern = ".yyyyMMdd",
                StaticLogFileName = true,
                Layout = layout,
                LockingModel = new FileAppender.MinimalLock()
            };
            appender.ActivateOptions();

            var hierarchy = (Hierarchy)LogManager.GetRepository();
            hierarchy.Root.RemoveAllAppenders();
            hierarchy.Root.AddAppender(appender);
            hierarchy.Root.Level = log4net.Core.Level.Info;
            hierarchy.Configured = true;
        }
    }
}
