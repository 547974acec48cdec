using System;
using System.Configuration;
using System.IO;
using log4net;

namespace Dorneno.Integrations.Configuration
{
    /// <summary>
    ///This configuration watcher will watch the configuration folder for the changes in the file. If there is changes happened to any
    ///file then it will refresh the configured sections and raise the refresh event.
    /// </summary>
    public class ConfigurationWatcher
    {
        /// <summary>
        /// Created by InitializeCrawlers; each call replaces it without disposing the previous
        /// watcher, so calling it twice leaves two watchers raising events.
        /// </summary>
        FileSystemWatcher fileSystemWatcher;
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ConfigurationWatcher));
        private readonly string integrationDirectory;

        public event EventHandler OnRefreshSectionHandled;

        public ConfigurationWatcher(string integrationDirectory)
        {
            if (string.IsNullOrWhiteSpace(integrationDirectory))
            {
                // The message is the rejected value itself, so for an empty string the exception
                // text is empty too.
                throw new ArgumentException(integrationDirectory);
            }

            this.integrationDirectory = integrationDirectory;
        }

        /// <summary>
        /// Comma-separated configuration section names, split as given with no trimming, so "a, b"
        /// refreshes a section named " b". When null, file changes are ignored and no event is
        /// raised.
        /// </summary>
        public string RefreshSections { get; set; }

        /// <summary>
        /// Initialize the watcher
        /// </summary>
        public void Initialize()
        {
           InitializeCrawlers();
        }

        /// <summary>
        /// This method starts watching the integration directory for changes of xml files
        /// </summary>
        public void InitializeCrawlers()
        {
            try
            {
                fileSystemWatcher = new FileSystemWatcher(integrationDirectory);

                fileSystemWatcher.Changed += ConfigurationFileCrawlerChanged;

                fileSystemWatcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName |
                                                 NotifyFilters.LastWrite | NotifyFilters.LastAccess;

                fileSystemWatcher.Filter = "*.xml";

                fileSystemWatcher.EnableRaisingEvents = true;

                // Set after EnableRaisingEvents, so subdirectory changes are covered only once
                // this line runs.
                fileSystemWatcher.IncludeSubdirectories = true;
            }
            catch (Exception exception)
            {
                Logger.Error(exception, exception);
            }
        }

        private void ConfigurationFileCrawlerChanged(object sender, FileSystemEventArgs e)
        {
            // FileSystemWatcher often raises several Changed events for one save, so sections may
            // refresh and the event may fire more than once per edit.
            if (RefreshSections != null)
            {
                var sections = RefreshSections.Split(',');
                foreach (var section in sections)
                {
                    ConfigurationManager.RefreshSection(section);
                }

                if(OnRefreshSectionHandled != null)
                {
                    // Raised on the watcher's thread pool thread, not on the thread that called
                    // Initialize.
                    OnRefreshSectionHandled(sender, e);
                }
            }
        }
    }


}
