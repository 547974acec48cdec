/*
 * Runs as a Windows service: OnStart configures log4net and starts a dedicated worker thread,
 * which processes old messages, upgrades the database and then starts the background tasks. OnStop
 * and the worker share _bgTasks and _stopping under _bgTasksLock. As a result, a stop that arrives
 * during startup either stops tasks already created or keeps them from being created. Startup
 * failures on either thread are written to the event viewer, and worker failures also go to the
 * log.
 */
using Dorneno.Integrations.Admin.Services;
using Dorneno.Integrations.Common.Diagnostics;
using log4net;
using log4net.Config;
using System;
using System.Linq;
using System.ServiceProcess;
using System.Threading;

namespace Dorneno.Integrations.Admin.Background
{
    public partial class BackgroundService
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(BackgroundService));
        
        private StartBackgroundTasks _bgTasks;

        /// <summary>
        /// Guards _bgTasks and _stopping together, so setting the flag and stopping tasks happen in
        /// one step that DoWork cannot interleave with.
        /// </summary>
        private readonly object _bgTasksLock = new object();
        private bool _stopping;

        public BackgroundService()
        {
            InitializeComponent();
        }

        private System.Threading.Thread worker;

        protected override void OnStart(string[] args)
        {
            try
            {
                // Make sure log4net config is read
                Dorneno.Diagnostics.Trace.Logstash.Extension.LogstashAppenderData data = new Dorneno.Diagnostics.Trace.Logstash.Extension.LogstashAppenderData();
                log4net.GlobalContext.Properties["Source"] = "JIAWorker";

                XmlConfigurator.Configure();

                _logger.InfoFormat("Service start");

                // Startup work runs on its own thread so OnStart returns as soon as the thread is
                // launched, not after the message processing and database upgrade.
                worker = new System.Threading.Thread(this.DoWork);
                worker.Name = "JIA Worker";
                worker.Start();
            }
            catch (Exception ex)
            {
                EventViewer.LogError(LogType.Assigned, "JIAWorker", ex.ToString());
                // Rethrowing lets the service controller treat the start as failed.
                throw;
            }
        }

        protected override void OnStop()
        {
            _logger.InfoFormat("Service stop");
            lock (_bgTasksLock)
            {
                _stopping = true;
                _bgTasks?.Stop();
            }
            // Gives the worker up to three seconds to finish before aborting it.
            if (!this.worker.Join(3000))
                this.worker.Abort();
        }

        private void DoWork()
        {
            try
            {
                OldMessageProcessor oldMessageProcessor = new OldMessageProcessor();
                oldMessageProcessor.Process();
                UpgradeDB upgradeDB = new UpgradeDB();
                upgradeDB.UpgradeDatabase();

                lock (_bgTasksLock)
                {
                    // If OnStop already ran, background tasks are never created.
                    if (_stopping)
                        return;

                    _bgTasks = new StartBackgroundTasks();
                    _bgTasks.Initialize();

                    _bgTasks.StartContinueBackgroundTasks();
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Worker startup failed", ex);
                EventViewer.LogError(LogType.Assigned, "JIAWorker", ex.ToString());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
