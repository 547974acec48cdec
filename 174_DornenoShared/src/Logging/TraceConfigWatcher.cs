using System;
using System.Configuration;
using System.Web;
using System.IO;

namespace Dorneno.Shared.Logging
{
    /// <summary>
    /// Watches the .config file that holds the system.diagnostics section and raises Tracer's
    /// configuration-changed event when that file is written or created. No events are raised until
    /// Start is called.
    /// </summary>
    public class TraceConfigWatcher : IDisposable
    {
        private static readonly ITracer _trace = Tracer.Create("Dorneno.Shared");
        private FileSystemWatcher _watcher = null;

        public TraceConfigWatcher()
        {
            string filename = GetTraceConfigFileName();
            // When no source file is found, no watcher is made, and Start and Dispose then do
            // nothing.
            if (filename != null)
            {
                _watcher = new FileSystemWatcher();
                _watcher.Path = Path.GetDirectoryName(filename);
                _watcher.Filter = Path.GetFileName(filename);
                _watcher.Changed += OnChanged;
                // Created is handled as well, so a file that is deleted and written again still
                // triggers a reload.
                _watcher.Created += OnChanged;
            }
        }

        public void Start()
        {
            if (_watcher != null) {
                _watcher.EnableRaisingEvents = true;
                _trace.Info("Watching {0} for changes", _watcher.Filter);
            }
        }

        #region IDisposable Members

        // Implement IDisposable.
        // Do not make this method virtual.
        // A derived class should not be able to override this method.
        public void Dispose()
        {
            Dispose(true);
        }

        // Dispose(bool disposing) executes in two distinct scenarios.
        // If disposing equals true, the method has been called directly
        // or indirectly by a user's code. Managed and unmanaged resources
        // can be disposed.
        // If disposing equals false, only unmanaged resources can be disposed.
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Dispose managed resources.
                if (_watcher != null)
                {
                    _watcher.EnableRaisingEvents = false;
                    _watcher.Dispose();
                    _watcher = null;
                }
            }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Get the file path to the .config file that contains the system.diagnostics section
        /// for the current application, based on the application type.
        /// </summary>
        /// <returns>The file path, or null if not found.</returns>
        private static String GetTraceConfigFileName()
        {
            System.Configuration.Configuration config;
            // HttpContext.Current is non-null only while an ASP.NET request is running. In that
            // case the application root web.config is read instead of the exe config.
            if (HttpContext.Current != null)
                config = System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration("~");
            else
                config = System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            // A missing file only produces a warning, and the section lookup below still runs.
            if (config.HasFile == false)
            {
                Tracer.Log("WARNING: Tracing is not configured! There is no .config file. Expected {0}", config.FilePath);
            }

            ConfigurationSection diagnosticsSection = config.GetSection("system.diagnostics");
            if (config.HasFile == true && diagnosticsSection.ElementInformation.IsPresent == false)
            {
                Tracer.Log("WARNING: Tracing is not configured! There is no <system.diagnostics> element in the .config file");
            }
            // The watched file is the one the section was actually read from, which need not be
            // config.FilePath.
            return diagnosticsSection.ElementInformation.Source;
        }

        /// <summary>
        /// Handle file changed event.
        /// </summary>
        private void OnChanged(object sender, FileSystemEventArgs e)
        {
            // A malformed file found during reload is logged instead of being thrown out of the
            // watcher callback.
            try
            {
                _trace.Info("{0} {1}", e.Name, e.ChangeType);
                Tracer.RaiseConfigurationChanged(this, EventArgs.Empty);
            }
            catch (ConfigurationErrorsException ce)
            {
                _trace.Error(ce);
            }
        }
        #endregion
    }
}
