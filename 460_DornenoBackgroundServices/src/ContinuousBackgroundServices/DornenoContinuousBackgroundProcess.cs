/*
 * Runs a service's work on a repeating schedule, mainly by launching a separate worker executable
 * and blocking until it exits, and gives subclasses helpers for settings, status and splitting the
 * workload. Start loops while a first run or an elapsed Interval is due, stamping LastRun and
 * calling RunBackgroundWorkerProcess, which starts the worker with redirected standard input and
 * records its id in a static map. OnServiceStop sends KILL on that input, waits, then kills the
 * worker. StartIfAllowed instead runs Work in this process, guarded by a singleton keyed on
 * SingletonTaskId. Status is kept as PROCESS XML in a global memo.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Text;
using System.Threading;
using System.Xml;
using System.Collections.Generic;
using Microsoft.Win32;
using Dorneno.EvdaBex;
using EvdaBex = Dorneno.EvdaBex;
using DornenoApp = Dorneno.DornenoApp;

namespace Dorneno.BackgroundServices.ContinuousBackgroundServices
{
    public abstract
    class DornenoContinuousBackgroundProcess : DornenoBackgroundProcess, IDisposable
    #region Constants/Variables
    {
        /// <summary>
        /// NextRun and IntervalElapsed treat double.MaxValue as never. The Interval setter ignores
        /// zero and negative values, so this stays at -1 until a positive interval is assigned, and
        /// IntervalElapsed reports false until then.
        /// </summary>
        private double      m_dInterval               = -1;             // In minutes, 0 means invoke ASAP, -1 means invalid
        private DateTime    m_dtLastRun               = DateTime.MinValue;           // Holds the last run date and time
        private bool        m_bCanAddService          = true;           // Whether the service can be added to the background worker process list
        /// <summary>
        /// Read by OnServiceStop: when true, the worker gets one second to exit instead of thirty
        /// before it is killed.
        /// </summary>
        public  bool        BackgroundServiceIsStopping;
        /// <summary>
        /// When true, ShouldRestartIfCompletedOrTerminatedAbruptly refuses the immediate restart
        /// after a worker exits.
        /// </summary>
        public  bool        Disabled;
        /// <summary>
        /// Set only by OnServiceStop. It ends the Start loop and also blocks the automatic restart;
        /// ServiceIsStopping exposes it read-only.
        /// </summary>
        private bool        m_bServiceIsStopping;
        /// <summary>
        /// Set after a worker exits when an immediate restart is wanted, which keeps the Start loop
        /// going without waiting for the interval; RunBackgroundWorkerProcess clears it at the
        /// beginning of every run.
        /// </summary>
        private bool        m_bServiceIsTerminated;
    #endregion Constants/Variables

    #region Service Command
        /// <summary>
        /// Appended after the startup instance string on the worker command line; an empty value or
        /// the literal "&lt;empty&gt;" in any case adds nothing.
        /// </summary>
        private string      m_sBaseServiceCommandLineArguments = string.Empty;
    #endregion Service Command

    #region Multiple DORNENO Environments
        /// <summary>
        /// GetServiceRegistryKey appends this as a subkey unless it is empty or the default section
        /// name, so services for different environments read separate registry settings.
        /// </summary>
        private string      m_sAdminSection           = string.Empty;
        private bool        m_bSharedDornenoOnlineService;
    #endregion Multiple DORNENO Environments

    #region Events
        /// <summary>
        /// Raised at the top of every Start pass before LastRun is updated, so handlers still see
        /// the previous run time.
        /// </summary>
        public event Action<DornenoContinuousBackgroundProcess> OnIntervalElapsedStart;
        protected void RaiseOnIntervalElapsedStart()
        {
            // Copying the delegate to a local keeps a concurrent unsubscribe from nulling it
            // between the check and the call.
            var handler = this.OnIntervalElapsedStart;
            if (handler != null)
                handler(this);
        }
    #endregion Events

        protected DornenoContinuousBackgroundProcess()
        {
        }

        public abstract void Initialize();

        private EventLog    m_elEventLog = null;
        private Process     m_pcBackgroundWorker = null;

        /// <summary>
        /// Shared by all instances in this process: maps each running worker's process id to the
        /// GetName of the service that started it. Entries are added after a successful start and
        /// removed after exit, and OnServiceStop uses them to name the worker in its kill message.
        /// </summary>
        private static ConcurrentDictionary<int, string> m_dicStartedProcesses = new ConcurrentDictionary<int, string>();

        public double Interval
        {
            get { return m_dInterval; }
            // Values of zero or less are silently ignored, so an interval can only be replaced by
            // another positive one.
            set { if ((value > 0.0)) { m_dInterval = value; } }
        }
        public bool ServiceIsStopping
        {
            get { return m_bServiceIsStopping; }
        }
        public EventLog SystemEventLog
        {
            get { return m_elEventLog; }
            set { m_elEventLog = value; }
        }
        public DateTime LastRun
        {
            get { return m_dtLastRun; }
            set { m_dtLastRun = value; }
        }
        public DateTime NextRun
        {
            get
            {
                try
                {
                    // Returns DateTime.MaxValue when the interval means never. If AddMinutes
                    // leaves the DateTime range it throws and DateTime.MinValue is returned, for
                    // example with the unset interval of -1 while LastRun is still
                    // DateTime.MinValue.
                    if ((this.m_dInterval == double.MaxValue))
                        return DateTime.MaxValue;
                    return this.LastRun.AddMinutes(this.m_dInterval);
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e);
                    return DateTime.MinValue;
                }
            }
        }
        public string AdminSection
        {
            get { return m_sAdminSection; }
            set { m_sAdminSection = value; }
        }
        public bool SharedDornenoOnlineService
        {
            // The getter always returns false and the setter discards its value, so
            // GetNextDornenoOnlineCustomer returns false without a lookup.
            get { return false; }
            set { }
        }
        /// <summary>
        /// Reported as CANADDSERVICE by GetStatus; the placeholder built by GetStatusFromDb reports
        /// FALSE regardless of this value.
        /// </summary>
        public bool CanAddService
        {
            get { return m_bCanAddService; }
            set { m_bCanAddService = value; }
        }
        public virtual string DisplayName
        {
            // Empty by default, in which case ToString falls back to GetName.
            get { return String.Empty; }
        }
        public virtual SortedDictionary<string, string> ProcessData
        {
            // Null by default; GetStatus adds PROCESSDATA children only when a subclass returns a
            // dictionary, and they come out in key order because it is sorted.
            get { return null; }
        }
        public bool IntervalElapsed
        {
            get
            {
                try
                {
                    // Reports false for an unset, zero or never interval. Otherwise it turns true
                    // from one second before LastRun plus Interval: with Interval 5 and LastRun at
                    // 10:00:00, at 10:04:59.5 the difference is -0.5 seconds, above -1, so the
                    // interval counts as elapsed.
                    if ((this.m_dInterval == double.MaxValue) || (this.m_dInterval <= 0.0))
                        return false;
                    // Calculate the time for the interval to elapse
                    DateTime d = this.m_dtLastRun.AddMinutes(this.m_dInterval);
                    // Subtract now from the time
                    TimeSpan ts = DateTime.Now.Subtract(d);
                    // Return the result
                    return (ts.TotalSeconds > -1);
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e);
                    return false;
                }
            }
        }
        public bool HasStarted
        {
            // LastRun stays at DateTime.MinValue until Start stamps it, so this marks that a first
            // run has begun; assigning LastRun from outside changes it too.
            get { return (this.m_dtLastRun > DateTime.MinValue); }
        }
        private bool m_bRunning = false;
        public bool Running
        {
            // Requires both a stamped LastRun and m_bRunning, which RunBackgroundWorkerProcess
            // sets while waiting for its worker and clears when the worker exits, fails to start
            // or an exception occurs.
            get { return (this.HasStarted && this.m_bRunning); }
        }

        #region Methods
        public void Start()
        {
            // Done stays false for the whole Start loop, including the time spent blocked in
            // RunBackgroundWorkerProcess.
            Done = false;

            try
            {
                // The first call runs once regardless of Interval; later passes run only when
                // IntervalElapsed. Since && binds tighter than ||, the loop continues while a run
                // is due and no stop was requested, or while m_bServiceIsTerminated asks for an
                // immediate restart.
                Boolean bRun = !this.HasStarted;

                // Keep on looping while the run is needed and while the service is not supposed to stop

                while ((bRun || this.IntervalElapsed) && !m_bServiceIsStopping || m_bServiceIsTerminated)
                {
                    // Raise the event
                    this.RaiseOnIntervalElapsedStart();

                    // Start the process
                    m_dtLastRun = DateTime.Now;

                    // LastRun is stamped before the worker starts, so the interval is measured
                    // from the start of a run. Because RunBackgroundWorkerProcess blocks until the
                    // worker exits, a worker that runs 7 minutes with Interval 5 finds the
                    // interval already elapsed and the next one starts at once.
                    bRun = false;

                    // Run process here
                    this.RunBackgroundWorkerProcess();
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }

            // Set even when the loop threw, because the catch above only traces the exception.
            Done = true;
        }

        protected virtual bool IsSingletonTask { get { return true; } } // To disabled set to false in the subclass

        /// <summary>
        /// Holds the singleton only while StartIfAllowed is inside its acquire block, so
        /// OnServiceStop and WriteStatusToDb can reach it during Work; it is null at other times.
        /// </summary>
        protected DornenoApp.Singleton m_sng;

        protected DornenoApp.Singleton Singleton
        {
            get { return m_sng; }
        }

        protected virtual String SingletonTaskId // Determines who can run concurrently, override in subclasses that requires a custom singleton id
        {
            // Defaults to the runtime type name, so all instances of one subclass share one
            // singleton id while different subclasses use different ids.
            get { return this.GetType().Name.ToString(); }
        }

        public bool StartIfAllowed() // Returns if the service could be run
        {
            // Without singleton protection, Work runs inside an APM transaction named after the
            // service, and true is returned once Work completes.
            if (!IsSingletonTask)
            {
                // DoWork could potentially take a long time - therefore no singleton is created
                using (Dorneno.EvdaBex.Apm.Transaction transaction = new Dorneno.EvdaBex.Apm.Transaction(GetName(), "continuoustask"))
                    Work();
                return true;
            }
            // Stored in the field as well as a local so other members see it during Work; the
            // using disposes it on every exit from the block, including when acquisition fails or
            // Work throws.
            var sng = m_sng = new DornenoApp.Singleton(this.Application, this.SingletonTaskId);
            using (sng)
            {
                // Acquire(2) returning false skips Work entirely and falls through to return
                // false, telling the caller the service could not run.
                if (m_sng.Acquire(2))
                {
                    using (Dorneno.EvdaBex.Apm.Transaction transaction = new Dorneno.EvdaBex.Apm.Transaction(GetName(), "continuoustask"))
                        Work();

                    // in containers it is important to have service run once, so that kubernetes does not auto-restart this pod
                    if (DornenoGlobal.RunningInContainer() && !IntervalElapsed)
                    {
                        // In a container, if the interval has not elapsed after Work, the
                        // singleton stays held by sleeping in 5-second steps until ten seconds
                        // before NextRun. With Interval 15 and LastRun 10:00:00 it is held until
                        // 10:14:50 and then released.
                        DateTime until = this.NextRun.AddSeconds(-10); // a little bit before next run
                        Trace.WriteLine($"Work done - keep singleton '{this.SingletonTaskId}' open until {until.ToString("dd-MMM HH:mm:ss")}", "VERBOSE");
                        GC.Collect();
                        while (DateTime.Now < until) // as evvery service in a container can be a potential candidate to wait in a AcquireSingleton() call,
                            Thread.Sleep(5000);      // all of them must stay around for similar time making it first-come-first-serve, rather than lowest-id
                    }

                    // Cleared before returning so later members no longer see a singleton that the
                    // using is about to dispose.
                    m_sng = null;
                    return true;
                }
            }
            m_sng = null;
            return false;
        }

        public bool IsScheduled(DornenoApp.App app)
        {
            try
            {
                var sched = app.Config.ScheduledContinuousProcesses;
                // An empty or missing schedule list means every service is scheduled. Otherwise
                // the list is split on '|' and each entry compared with GetName ignoring case:
                // with "A|Search" a service named "SEARCH" is scheduled and one named "Sear" is
                // not. Any exception gives false.
                if (!String.IsNullOrEmpty(sched))
                {
                    foreach (var name in sched.Split('|'))
                    {
                        if (String.Compare(name, this.GetName(), true) == 0)
                            return true;
                    }
                }
                else
                    return true;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return false;
        }

        private const String SCHEDULEDCONTINUOUSPROCESSES = "ScheduledContinuousProcesses";
        private const String SCHEDULEDCONTINUOUSPROCESSES_MOVED = "Moved to GLOBAL_VAR: SCHEDULEDCONTINUOUSPROCESSES";
        /// <summary>
        /// Static, so the conversion is attempted at most once per process across all services. It
        /// is set even when nothing was converted, but not when app is null or an exception reaches
        /// the outer catch, so a later call can try again.
        /// </summary>
        private static bool m_bScheduledContinuousProcessesConverted = false;

        public static void ConvertScheduledContinuousProcessesRegistryValue(DornenoApp.App app)
        {
            try
            {
                if (app == null)
                    Trace.WriteLine("ConvertScheduledContinuousProcessesRegistryValue called with null App object", "WARNING");
                else
                    if (!m_bScheduledContinuousProcessesConverted) // may have been done by a call in any other BackgroundProcess (only done once per process)
                    {
                    // The configured list wins: the registry is consulted only when the
                    // configuration has no value.
                    var sched = app.Config.ScheduledContinuousProcesses;
                    #region Convert registry value if still present
                    if (String.IsNullOrEmpty(sched))
                    {
                        var sMachineRegistryKey = DornenoGlobal.GetMachineWow6432RegistryKey(DornenoBackgroundProcess.LANTALIAREGISTRYKEY);
                        using (var rk = Registry.LocalMachine.OpenSubKey(sMachineRegistryKey))
                        {
                            if (rk != null)
                                sched = DornenoGlobal.ConvertNullAndTrim(rk.GetValue(SCHEDULEDCONTINUOUSPROCESSES));
                        }
                        // A registry value already replaced by the marker text is ignored, so the
                        // marker itself is never copied into the configuration.
                        if (!String.IsNullOrEmpty(sched) && sched.IndexOf(SCHEDULEDCONTINUOUSPROCESSES_MOVED, StringComparison.OrdinalIgnoreCase) < 0)
                        {
                            app.Config.ScheduledContinuousProcesses = sched;
                            Trace.WriteLine("ConvertScheduledContinuousProcessesRegistryValue converted ScheduledProcessList: " + sched);
                            try
                            {
                                // After copying, the registry value is overwritten with the marker
                                // so later processes do not convert it again; lacking write access
                                // only logs a warning and keeps the copied configuration.
                                using (var rk = Registry.LocalMachine.OpenSubKey(sMachineRegistryKey, true))
                                    rk.SetValue(SCHEDULEDCONTINUOUSPROCESSES, SCHEDULEDCONTINUOUSPROCESSES_MOVED);
                            }
                            catch (System.Security.SecurityException)
                            {
                                Trace.WriteLine("No write access to registry key: " + SCHEDULEDCONTINUOUSPROCESSES, "WARNING");
                            }
                        }
                    }
                    #endregion
                    m_bScheduledContinuousProcessesConverted = true;
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
        }

        public virtual DornenoApp.App Application
        {
            get
            {
                // Lazily creates the app on first access, named after the service and flagged as a
                // continuous background process; later reads return the same instance.
                if (this.m_App == null)
                {
                    this.m_App = this.CreateDornenoApp(this.GetName(), true);
                    this.m_App.IsContinuousBackgroundProcess = true;
                }
                return this.m_App;
            }
            set
            {
                try
                {
                    // Assigning null disposes the current app unless it is already disposed;
                    // assigning another app only replaces the reference, without disposing the
                    // previous one.
                    if (value == null && this.m_App != null && !this.m_App.IsDisposed)
                        this.m_App.Dispose();
                }
                catch (Exception e)
                {
                    Trace.Write(e);
                }
                this.m_App = value;
            }
        }

        /// <summary>
        /// Remembers the last observed state so that losing and regaining the connection are each
        /// traced once per change rather than on every check.
        /// </summary>
        private bool m_bDatabaseConnectionIsDown;
        public bool DatabaseConnectionIsAvailable
        {
            get
            {
                try
                {
                    if (this.Application != null)
                    {
                        // Each read validates the connection again; any exception, including one
                        // raised while creating the app, makes the property return false.
                        if (this.Application.DataConn.ValidConnection())
                        {
                            if (this.m_bDatabaseConnectionIsDown)
                            {
                                this.m_bDatabaseConnectionIsDown = false;
                                Trace.WriteLine("Database connection restored");
                            }
                        }
                        else
                            if (!this.m_bDatabaseConnectionIsDown)
                            {
                                this.m_bDatabaseConnectionIsDown = true;
                                Trace.WriteLine("Database connection went down");
                            }
                        return !this.m_bDatabaseConnectionIsDown;
                    }
                }
                catch { }
                return false;
            }
        }

        protected IDataReader GetDataReader(String sSql, DornenoApp.Db.Index idxHint, String sTableAlias = "")
        {
            try
            {
                if (this.Application.DataConn.Connection != null)
                {
                    // A Unique hint is kept only for the Onstage provider; for every other
                    // provider it becomes None, which sends the SQL unchanged.
                    if (idxHint == DornenoApp.Db.Index.Unique) // NOTE: Onstage requires all indexes to be unique
                        if (this.Application.DataConn.DbType != DornenoApp.Db.DbProvider.Onstage)
                            idxHint = DornenoApp.Db.Index.None;
                    var cmd         = this.Application.DataConn.Connection.CreateCommand();
                    // m_App is already set here because Application was read above.
                    cmd.CommandText = idxHint == DornenoApp.Db.Index.None ? sSql : this.m_App.DataConn.AddIndexHint(sSql, idxHint, sTableAlias);
                    IDbConnectionExtensions.TryOpen(cmd.Connection);
                    // CommandTimeout is in seconds, so a query may run up to ten minutes.
                    cmd.CommandTimeout = 600;
                    // CloseConnection ties the connection to the reader: the caller must close or
                    // dispose the reader to release it. Null is returned when there is no
                    // connection or anything throws.
                    return cmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            return null;
        }

        public bool GetNextDornenoOnlineCustomer()
        {
            var bOk = false;
            if (this.SharedDornenoOnlineService)
            {
                var sCustomer = this.DornenoOnlineCustomer;
                // The callee receives m_App by reference and may replace it; the customer name is
                // stored back only on success.
                bOk = DornenoApp.ConfigDornenoOnline.GetNextDornenoOnlineCustomer(this.GetName(), ref this.m_App, ref sCustomer);
                if (bOk)
                    this.DornenoOnlineCustomer = sCustomer;
            }
            return bOk;
        }

        public virtual void OnServiceStop()
        {
            try
            {
                this.m_bServiceIsStopping = true; // need bServiceIsStopping as m_bServiceIsStopped is set too late
                // Cleared here so Running reports false at once, before the worker has actually
                // exited.
                this.m_bRunning = false;

                // A service running Work in-process has no worker to stop, so disposing its
                // singleton is the only cleanup done for it.
                if (m_pcBackgroundWorker == null && IsSingletonTask && Singleton != null)
                    Singleton.Dispose();
                if ((this.m_pcBackgroundWorker != null))
                {
                    var sw = new Stopwatch();
                    sw.Start();

                    // First try to stop the process
                    this.m_pcBackgroundWorker.StandardInput.WriteLine(KILL); // Signal the app to stop if it still runs
                    // Mono's CloseMainWindow ends the process at once, before it has read the stop above.
                    if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                        m_pcBackgroundWorker.CloseMainWindow(); // In case of a Windows application and its application object is listening for this event, the application object then invokes an application-specific method to shut down cleanly.

                    // Polls in one-second steps, ending early once the worker exits or
                    // RunBackgroundWorkerProcess clears the field after exit. With
                    // BackgroundServiceIsStopping set, the loop breaks after the first step,
                    // giving the worker one second.
                    var iTimes = BackgroundServiceIsStopping ? 1 : 30; // Wait this number of seconds before killing the process
                    for (int i = 0; i < iTimes; i++)
                    {
                        if (m_pcBackgroundWorker != null)
                            this.m_pcBackgroundWorker.WaitForExit(1000); // wait 1 second, wake-up if process ends before 1 second is elapsed
                        else
                            Thread.Sleep(1000);
                        if (this.m_pcBackgroundWorker == null || this.m_pcBackgroundWorker.HasExited || this.BackgroundServiceIsStopping)
                            break; // was not running anymore
                    }

                    // If required kill the process
                    if (this.m_pcBackgroundWorker != null && !this.m_pcBackgroundWorker.HasExited)
                    {
                        sw.Stop();
                        var sWorkerDescription = this.m_pcBackgroundWorker.Id.ToString();
                        // The name shown is the text after the first '_' of the stored service
                        // name, or the whole name when there is none: "X_Y" shows as "Y".
                        if (m_dicStartedProcesses.TryGetValue(this.m_pcBackgroundWorker.Id, out String fullName))
                            sWorkerDescription = sWorkerDescription + " [" + fullName.Substring(fullName.IndexOf('_') + 1) + "]";

                        Trace.WriteLine(string.Format("Killing background worker with process id {0} when it did not respond to stop command after {1} seconds", 
                                                        sWorkerDescription, sw.Elapsed.TotalSeconds));
                        // Reached only if the worker ignored both the KILL line and the window
                        // close request for the whole wait.
                        this.m_pcBackgroundWorker.Kill();
                    }
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
        }

        protected Process BackgroundWorkerProcess
        {
            get { return m_pcBackgroundWorker; }
        }

        public override string ToString()
        {
            if ((this.DisplayName.Length == 0))
                return this.GetName();
            else
                return this.DisplayName;
        }

        public string BaseServiceCommandLineArguments { get { return m_sBaseServiceCommandLineArguments; } set { m_sBaseServiceCommandLineArguments = value; } }

        /// <summary>
        /// Starts one worker run and blocks the calling thread until that worker exits. Returns
        /// false when no instance string was written, when a matching worker was terminated
        /// instead, or on an exception; otherwise returns true, even when the process failed to
        /// start.
        /// </summary>
        private bool RunBackgroundWorkerProcess()
        {
            try
            {
                var cs = new DornenoContinuousBackgroundProcessStarter();
                // The returned instance string identifies this run and becomes the first part of
                // the worker's command line; an empty string skips the launch.
                var sBackgroundProcessInstance = cs.WriteBackgroundProcessStartupInfo(this);

                // Set command line for this process
                String sCommandLineArguments = sBackgroundProcessInstance;

                // This will cause the child process not to restart and will allow it to run constantly
                m_bServiceIsTerminated = false;

                // NOTE: max command line length for process is apparently dynamic: https://devblogs.microsoft.com/oldnewthing/20031210-00/?p=41553
                if (sCommandLineArguments.Length > 0)
                {
                    // Base arguments follow the instance string, separated by a space.
                    if (BaseServiceCommandLineArguments.Length > 0 && (String.Compare(BaseServiceCommandLineArguments, "<empty>", true) != 0))
                        sCommandLineArguments = sCommandLineArguments + " " + BaseServiceCommandLineArguments;

                    // Set path for child process
                    String sMyLocation = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
                    // The worker is looked up next to the entry assembly; Requires32Bit selects
                    // the 32-bit executable.
                    String sBackgroundWorkerExe = "AldeRix.exe";
                    if (Requires32Bit)
                        sBackgroundWorkerExe = "AldeRix32.exe";
                    // Start background worker process
                    String sExe = DornenoGlobal.AssemblePath(sMyLocation, sBackgroundWorkerExe);
                    //0 MyComputer, 1 Intranet, 2 Trusted, 3 Internet, 4 Untrusted
                    if (System.Security.Policy.Zone.CreateFromUrl(sExe).SecurityZone != System.Security.SecurityZone.MyComputer)
                        Trace.WriteLine("Detected Zone Identifier that is not My Computer on AldeRix.exe. Unblock the executable to use background processes.");
                    if (this.Application.Config.DetailedBackgroundWorkerStartupLogging)
                        Trace.WriteLine("Starting [" + this.GetName() + "] " + sBackgroundProcessInstance);
                    ProcessStartInfo psibw = new ProcessStartInfo(sExe, sCommandLineArguments);
                    // OnServiceStop tells the worker to stop on its standard input.
                    psibw.UseShellExecute = false;
                    // Redirecting a stream needs UseShellExecute to be false, which is set just
                    // above.
                    psibw.RedirectStandardInput = true;
                    // CreateNoWindow is set only when the environment variable read into
                    // NoConsoleWindow is true.
                    if (NoConsoleWindow)
                        psibw.CreateNoWindow = true;

                    // Ensure that another instance of the same executable is not running in the same session
                    if (TerminateOtherInstance(this.Application, sExe, sBackgroundProcessInstance))
                        return false;

                    // Reached only when TerminateOtherInstance killed nothing; the Process is kept
                    // in the field so OnServiceStop, GetProcessMemorySize and ProcessState can
                    // reach the running worker.
                    m_pcBackgroundWorker = new Process();
                    m_pcBackgroundWorker.StartInfo = psibw;
                    // Output capture is configured before Start, since redirect flags are read
                    // when the process launches; reading begins only after it has started.
                    DornenoGlobal.InitCaptureProcessOutput(m_pcBackgroundWorker);
                    DateTime dtStarted = DateTime.Now;
                    // A false return from Start still leads to the field being cleared below and
                    // the method returning true.
                    if (!m_pcBackgroundWorker.Start())
                    {
                        this.m_bRunning = false;
                        Trace.WriteLine("Failed to start BackgroundWorker for [" + this.GetName() + "]");
                    }
                    else
                    {
                        DornenoGlobal.BeginCaptureProcessOutput(m_pcBackgroundWorker);
                        // Wait slice in milliseconds: Interval 0.5 gives 30000; the never interval
                        // double.MaxValue multiplies to infinity and is clamped to int.MaxValue.
                        var iiNextRunMs = Convert.ToInt32(Math.Min(Math.Round(this.Interval * 60000), int.MaxValue));
                        if (this.Application.Config.DetailedBackgroundWorkerStartupLogging)
                            Trace.WriteLine("Started BackgroundWorker " + m_pcBackgroundWorker.Id.ToString() + " for [" + GetName() + "] " + sBackgroundProcessInstance + " with interval " + iiNextRunMs.ToString());
                        // TryAdd leaves an existing entry for the same id unchanged.
                        m_dicStartedProcesses.TryAdd(m_pcBackgroundWorker.Id, GetName());
                        // let thread stay around until process exits
                        while (true)
                        {
                            // m_bRunning is set again before every wait slice while the worker
                            // lives.
                            m_bRunning = true;

                            // A slice that times out only logs a still-running note to the
                            // profiler and waits again; there is no overall limit, so the thread
                            // stays here until the worker exits.
                            if (this.m_pcBackgroundWorker.WaitForExit(iiNextRunMs))
                                break;
                            else
                                WriteToProfiler("Process " + this.m_pcBackgroundWorker.Id.ToString() + " still running.", "RunBackgroundWorkerProcess");
                        }

                        // Capture is stopped before the exit data is read and logged.
                        DornenoGlobal.CancelCaptureProcessOutput(m_pcBackgroundWorker);

                        // When process is terminated, regardless of return code, check settings to determine whether to restart immediately
                        if (this.ShouldRestartIfCompletedOrTerminatedAbruptly(this.Application))
                            m_bServiceIsTerminated = true;

                        // Uptime is measured from just before Start, so it includes launch time.
                        TimeSpan tsBackgroundWorkerUpTime = DateTime.Now.Subtract(dtStarted);
                        Trace.WriteLine("[" + this.GetName() + "] " + sBackgroundProcessInstance + " terminated after " + tsBackgroundWorkerUpTime.TotalSeconds.ToString() + " seconds.");
                        this.WriteExitProcessDataToProfiler(this.m_pcBackgroundWorker);
                        // Removed after exit, keyed by the same id used at TryAdd.
                        m_dicStartedProcesses.TryRemove(m_pcBackgroundWorker.Id, out String sRemovedName);
                        this.m_bRunning = false;
                    }

                    // Cleared after every attempt, which lets OnServiceStop's wait loop and
                    // GetProcessMemorySize see that no worker is running.
                    m_pcBackgroundWorker = null;

                    return true;
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
                // On any exception the worker reference and the running flag are reset so Running
                // reports false.
                m_pcBackgroundWorker = null;
                m_bRunning = false;
            }
            return false;
        }

        private bool ShouldRestartIfCompletedOrTerminatedAbruptly(DornenoApp.App app)
        {
            // An immediate restart is chosen only for the one service whose GetName equals the
            // fixed name below, compared case-sensitively, and only while it is neither disabled
            // nor stopping and the configuration does not support killing workers from the task
            // manager.
            return !this.Disabled && 
                   !this.m_bServiceIsStopping && 
                   (String.Compare(this.GetName(), "DORNENO.ZTC.D5SYNCSERVICE") == 0) &&    
                   !app.Config.SupportKillingBackgroundTaskFromTaskManager;
        }

        private void CancelCaptureProcessOutput()
        {
            // Acts only when running as a console app, the same condition under which
            // InitCaptureProcessOutput redirects the streams.
            if (EvdaBex.DornenoGlobal.RunningAsConsoleApp())
            {
                this.m_pcBackgroundWorker.CancelErrorRead();
                this.m_pcBackgroundWorker.CancelOutputRead();
            }
        }

        private void BeginCaptureProcessOutput()
        {
            // Asynchronous line reading needs the streams redirected before the process started,
            // as InitCaptureProcessOutput does.
            if (EvdaBex.DornenoGlobal.RunningAsConsoleApp())
            {
                this.m_pcBackgroundWorker.BeginErrorReadLine();
                this.m_pcBackgroundWorker.BeginOutputReadLine();
            }
        }

        /// <summary>
        /// Read once when the type is initialised; changing the environment variable afterwards has
        /// no effect in this process.
        /// </summary>
        private static readonly bool NoConsoleWindow = EvdaBex.DornenoGlobal.ConvertNullToBool(EvdaBex.DornenoGlobal.GetEnvironmentVariable("DORRITIA_WORKER_NO_CONSOLE"));

        private void InitCaptureProcessOutput()
        {
            if (EvdaBex.DornenoGlobal.RunningAsConsoleApp())
            {
                this.m_pcBackgroundWorker.StartInfo.UseShellExecute = false;
                this.m_pcBackgroundWorker.StartInfo.RedirectStandardError = true;
                this.m_pcBackgroundWorker.StartInfo.RedirectStandardOutput = true;
                // Each non-empty worker line is echoed to this console's output or error stream;
                // empty lines and the null that marks end of stream are skipped.
                this.m_pcBackgroundWorker.OutputDataReceived += (sender, args) => { if (!String.IsNullOrEmpty(args.Data)) Console.WriteLine(args.Data); };
                this.m_pcBackgroundWorker.ErrorDataReceived += (sender, args) => { if (!String.IsNullOrEmpty(args.Data)) Console.Error.WriteLine(args.Data); };
            }
        }

        private static bool TerminateOtherInstance(DornenoApp.App app, string sExe, string sBackgroundProcessInstance)
        {
            try
            {
                // Only the 32-bit worker is checked for duplicates; any other path returns false
                // at once.
                if (sExe.IndexOf("AldeRix32.exe", StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    var sExeFileName = Path.GetFileName(sExe);
                    // The type part runs from the first '|' of the instance string to its end, the
                    // '|' included. Without a '|', Substring throws and the catch returns false.
                    var sBackgroundWorkerType = sBackgroundProcessInstance.Substring(sBackgroundProcessInstance.IndexOf('|'));
                    // Stops at the first matching worker killed, and that single kill makes the
                    // caller skip its own launch.
                    foreach (Process p in Process.GetProcessesByName("AldeRix32"))
                    {
                        // Terminate process if same type and same environment
                        if (TerminateWorkerProcess(app, p, sBackgroundWorkerType))
                            return true;
                    }
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            return false;
        }

        public static bool TerminateWorkerProcess(DornenoApp.App app, Process p, String sBackgroundProcessInstanceType = null)
        {
            try
            {
                // The section of this process, taken from its own command line, is compared
                // case-insensitively with the -env value on the other worker's command line.
                var sAdminSection = DornenoApp.App.GetSectionFromCommandLine(null);
                var sProcessCmd = GetProcessCommandLine(p);
                var sParamEnv = DornenoApp.App.ExtractParam(sProcessCmd, "env");
                // A worker started without -env belongs to the default QuanoBex section.
                if (String.IsNullOrEmpty(sParamEnv)) // if -env param missing value equals QuanoBex
                    sParamEnv = "QuanoBex";

                // if sBackgroundProcessInstanceType is not specified, terminate all services
                // (sometimes sBackgroundProcessInstance gets overwritten by all subprocess; spawned by individual ContinuousBackgroundProcess tasks)
                if (sBackgroundProcessInstanceType == null || sProcessCmd.Contains(sBackgroundProcessInstanceType))
                {
                    // Stop any other worker with parameter -env=sAdminSection which was started, since its not supposed to be serving requests anymore
                    if (String.Compare(sAdminSection, sParamEnv, true) == 0)  // but ignore others with a different -env parameter.
                    {
                        // Singleton records held by that process id are deleted before the kill,
                        // so a dead worker does not keep them.
                        DornenoApp.Singleton.DeleteSingletonForPID(app, p.Id);
                        p.Kill();

                        var sMsg = "Terminated duplicate process " + sProcessCmd;
                        if (String.Compare(sAdminSection, "QuanoBex", true) != 0)
                            sMsg = sMsg + " for environment " + sAdminSection;

                        Trace.WriteLine(sMsg);
                        // True only when a process was actually killed; a mismatch or any
                        // exception gives false.
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            return false;
        }

        public static void TerminateAllBackgroundWorkers(DornenoApp.App app)
        {
            // Passes no instance type, so every worker of either bitness whose environment matches
            // this process's section is killed; workers of other environments are left running.
            try
            {
                // Two DBWs may be present; one 32, one 64 bit
                foreach (var psn in new string[] { "AldeRix", "AldeRix32" })
                    foreach (Process p in Process.GetProcessesByName(psn))
                        TerminateWorkerProcess(app, p);
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
        }

        private static String GetProcessCommandLine(Process p)
        {
            var sb = new StringBuilder();
            try
            {
                // Reads the command line through a WMI query on Win32_Process for this id, taking
                // the first row. Any failure gives an empty string, which TerminateWorkerProcess
                // then treats as a worker of the default section.
                using (var searcher = new ManagementObjectSearcher("SELECT CommandLine FROM Win32_Process WHERE ProcessId = " + p.Id.ToString()))
                {
                    foreach (var o in searcher.Get())
                    { 
                        // A null CommandLine appends nothing, leaving the result empty.
                        sb.Append(o["CommandLine"]);
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            return sb.ToString();
        }

        private void WriteExitProcessDataToProfiler(Process ps)
        {
            try
            {
                // Reading ExitCode, ExitTime or the other values can throw when exit details are
                // unavailable; the empty catch then drops the whole profiler entry.
                WriteToProfiler(String.Format("Background worker completed\r\nProcess Id: {0}\r\nStartTime: {1}\r\nProcessorTime: {2}\r\nExitCode: {3}\r\nEndTime: {4};",
                                              ps.Id.ToString(), ps.StartTime.ToString(), ps.TotalProcessorTime.ToString(), ps.ExitCode.ToString(), ps.ExitTime.ToString()), "WriteExitProcessDataToProfiler");
            }
            catch { }
        }

        public XmlNode GetStatus(XmlDocument xdXml, bool bActiveProcess)
        {
            try
            {
                string sId = this.GetName();
                string sDisplayName = this.DisplayName;
                string sLastRun = String.Empty;
                string sNextRun = String.Empty;
                // ACTIVE reflects only the caller's flag; no process state is inspected.
                string sActive = bActiveProcess ? "TRUE" : "FALSE";
                bool bIncludeInTrace = DornenoBackgroundProcess.ShouldIncludeInTrace(sId.ToUpper());   // in the init file, they're stored in uppercase
                string sRunOn = this.Application.Config.GetGlobalConfigVar(this.Application.Config.GetRunOnSessionVariable("RUN_ON_" + sId.ToUpper()), String.Empty, String.Empty, true);   // in the init file, they're stored in uppercase

                XmlNode xnProcess = xdXml.CreateElement("PROCESS");
                AddXmlAttribute("ID", sId, xnProcess, xdXml);
                AddXmlAttribute("DISPLAYNAME", sDisplayName, xnProcess, xdXml);
                AddXmlAttribute("ACTIVE", sActive, xnProcess, xdXml);
                AddXmlAttribute("CANADDSERVICE", this.CanAddService ? "TRUE" : "FALSE", xnProcess, xdXml);
                AddXmlAttribute("INCLUDEINTRACE", bIncludeInTrace ? "TRUE" : "FALSE", xnProcess, xdXml);
                // RUNON comes from a global config variable named after the service; a null or
                // empty value omits the attribute.
                if ((sRunOn != null) && (sRunOn.Length > 0))
                    AddXmlAttribute("RUNON", sRunOn, xnProcess, xdXml);

                if (bActiveProcess)
                {
                    sLastRun = DornenoGlobal.TimestampString(this.LastRun);
                    sNextRun = DornenoGlobal.TimestampString(this.NextRun);

                    AddXmlAttribute("LASTRUN", sLastRun, xnProcess, xdXml);
                    AddXmlAttribute("NEXTRUN", sNextRun, xnProcess, xdXml);

                    // PID, WORKMEMORY and CPUTIME describe the current process, not the worker.
                    // WORKMEMORY is the working set in KB: 52428800 bytes becomes "51200 K".
                    Process pCurrentProcess = Process.GetCurrentProcess();
                    AddXmlAttribute("PID", pCurrentProcess.Id.ToString(), xnProcess, xdXml);
                    AddXmlAttribute("WORKMEMORY", (pCurrentProcess.WorkingSet64 / 1024).ToString() + " K", xnProcess, xdXml);
                    AddXmlAttribute("CPUTIME", pCurrentProcess.TotalProcessorTime.ToString(), xnProcess, xdXml);

                    var obPD = this.ProcessData;
                    if (obPD != null)
                    {
                        foreach (string sKey in obPD.Keys)
                        {
                            XmlNode xnPD = xdXml.CreateElement("PROCESSDATA");
                            AddXmlAttribute("ID", sKey, xnPD, xdXml);
                            AddXmlAttribute("VALUE", obPD[sKey], xnPD, xdXml);
                            xnProcess.AppendChild(xnPD);
                        }
                    }
                }
                return xnProcess;
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            return null;
        }

        public bool WriteStatusToDb()
        {
            try
            {
                XmlDocument xdXml = new XmlDocument();
                XmlNode xnXml = this.GetStatus(xdXml, true);
                if (xnXml != null)
                {
                    // The serialized element is stored as a global memo keyed by DCBPSTATUS_ plus
                    // the service name, the same key GetStatusFromDb reads back.
                    string sStatus = xnXml.OuterXml;
                    string sStatusKd = "DCBPSTATUS_" + this.GetName();

                    // m_App is set by this point because GetStatus read Application before
                    // building any element.
                    this.m_App.Config.SetGlobalMemo(sStatusKd, sStatus, false);
                }
                // While a singleton is held, each status write also calls Update on it.
                if (IsSingletonTask && Singleton != null)
                    Singleton.Update();
                return true;
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            return false;
        }

        public XmlNode GetStatusFromDb()
        {
            try
            {
                string sStatusKd = "DCBPSTATUS_" + this.GetName();
                string sStatus = this.Application.Config.GetGlobalMemo(sStatusKd, true);

                var xdXml = new XmlDocument();
                // Stored XML is parsed and its root returned; a malformed memo throws inside
                // LoadXml, and the method returns null.
                if ((sStatus != null) && (sStatus.Length > 0))
                {
                    xdXml.LoadXml(sStatus);
                    return xdXml.DocumentElement;
                }
                else
                {
                    // Without stored status a placeholder PROCESS element is built, marked
                    // inactive and not addable, with NOSTATUSAVAILABLE set; it is owned by the new
                    // document but not appended to it.
                    XmlNode xnProcess = xdXml.CreateElement("PROCESS");
                    AddXmlAttribute("ID", this.GetName(), xnProcess, xdXml);
                    AddXmlAttribute("DISPLAYNAME", this.DisplayName, xnProcess, xdXml);
                    AddXmlAttribute("ACTIVE", "FALSE", xnProcess, xdXml);
                    AddXmlAttribute("CANADDSERVICE", "FALSE", xnProcess, xdXml);
                    AddXmlAttribute("NOSTATUSAVAILABLE", "TRUE", xnProcess, xdXml);
                    return xnProcess;
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            return null;
        }

        private static void AddXmlAttribute(string sName, string sValue, XmlNode xnProcess, XmlDocument xdOwnerDocument)
        {
            try
            {
                XmlAttribute xaValue = xdOwnerDocument.CreateAttribute(sName);
                xaValue.Value = sValue;
                // A failure is only traced, so the caller's element is returned without that
                // attribute.
                xnProcess.Attributes.Append(xaValue);
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
        }

        public override BackgroundProcessState ProcessState
        {
            get { return base.ProcessState;  }
            set
            {
                base.ProcessState = value;
                // Setting AbortProcess calls OnServiceStop only while a worker process exists;
                // otherwise only the base state changes.
                if (value == BackgroundProcessState.AbortProcess)
                {
                    if (this.m_pcBackgroundWorker != null)
                        this.OnServiceStop();
                }
            }
        }
        public const String KILL = "kill";  // Signal to worker process to stop
        protected const int MAXKEYRANGE = 4096;     // 12 Bit
        protected const int KEYRANGEDIGITS = 3;     // Keyrangedigits in Hex for me, MAXKEYRANGE = 16 ^ KEYRANGEDIGITS

        /// <summary>
        /// One timestamp shared by all instances and by every registry setting name passed to
        /// DebugTimerExpired.
        /// </summary>
        private static DateTime m_dtLastDebugTime = DateTime.MinValue;

        public static bool DebugTimerExpired(string sDebugIntervalRegSetting = "SearchIsAliveIntervalSeconds")        // Get limit Debug interval in seconds
        {
            try
            {
                // The interval comes from the named registry value; a missing key means 30
                // seconds, and a value of zero or less disables the timer.
                var sMachineRegistryKey = DornenoGlobal.GetMachineWow6432RegistryKey(DornenoBackgroundProcess.LANTALIAREGISTRYKEY);
                int iDebugLogIsAliveInterval;
                using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(sMachineRegistryKey))
                {
                    if (rk != null)
                        iDebugLogIsAliveInterval = DornenoGlobal.ConvertNullToInt32(rk.GetValue(sDebugIntervalRegSetting));
                    else
                        iDebugLogIsAliveInterval = 30;
                }
                // Fires at most once per interval and restarts the period at that moment: with 30
                // seconds, calls at 0 s, 10 s and 31 s return true, false and true.
                if ((iDebugLogIsAliveInterval > 0) && (m_dtLastDebugTime.AddSeconds(iDebugLogIsAliveInterval) < DateTime.Now))
                {
                    m_dtLastDebugTime = DateTime.Now;
                    return true;
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            return false;
        }

        public static bool DebugTimerInUse()
        {
            // True once DebugTimerExpired has returned true at least once in this process.
            return m_dtLastDebugTime != DateTime.MinValue;
        }

        protected string GetSetting(string sSetting)
        {
            // Shorthand with an empty default and no write-back.
            return this.GetSetting(sSetting, String.Empty, false);
        }

        private String GlobalVarKeyForSetting(string sSetting)
        {
            var sServiceKey = this.ServiceRegistryKey;
            if (sServiceKey.IndexOf('\\') >= 0)
                sServiceKey = sServiceKey.Substring(sServiceKey.LastIndexOf('\\') + 1);
            // The key is the last registry segment, uppercased with "DORNENO" removed, plus "_"
            // and the setting. Example: "...\DornenoSearch" with "Interval" gives
            // "SEARCH_INTERVAL".
            return sServiceKey.ToUpper().Replace("DORNENO", "") + "_" + sSetting.ToUpper();
        }
        protected string GetSetting(string sSetting, string sDefaultValue, bool bWriteBack, bool bNoCache = false)
        {
            // Lookup order: the global variable under GlobalVarKeyForSetting, then outside
            // containers the value of the same name under the service registry key, then the
            // default.
            String sValue = sDefaultValue;

            try
            {
                sValue = this.Application.Config.GetGlobalVar(GlobalVarKeyForSetting(sSetting), bNoCache);
                if (String.IsNullOrEmpty(sValue))
                { 
                    if (MayUseRegistry)
                    {
                        var sKey = ServiceRegistryKey;
                        DornenoGlobal.CheckRegistryPath(Registry.LocalMachine, sKey);
                        using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(sKey, false))
                        {
                            if (rk != null)
                            {
                                object o = rk.GetValue(sSetting);
                                if (o != null)
                                    sValue = o.ToString();
                                rk.Close();
                            }
                        }
                    }
                    // When both sources are empty and bWriteBack is set, the default is stored as
                    // a global variable so later reads find it there.
                    if (bWriteBack && String.IsNullOrEmpty(sValue))
                        this.PutSetting(sSetting, sDefaultValue);
                }

                // An empty result becomes the default; if an exception interrupts the lookup,
                // whatever value was held at that point is returned.
                if (String.IsNullOrEmpty(sValue))
                    return sDefaultValue;
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            return sValue;
        }

        /// <summary>
        /// In containers settings come from global variables only.
        /// </summary>
        protected bool MayUseRegistry { get { return !DornenoGlobal.RunningInContainer(); } }

        protected void PutSetting(string sSetting, string sValue, bool bNoCache = false)
        {
            try
            {
                // Writes only the global variable, never the registry, under the same key
                // GetSetting reads first.
                this.Application.Config.SetGlobalVar(GlobalVarKeyForSetting(sSetting), sValue, null, bNoCache);
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
        }

        protected virtual string ServiceRegistryKey
        {
            get { return this.GetServiceRegistryKey(LANTALIAREGISTRYKEY); }
        }

        protected string GetServiceRegistryKey(string sBaseServiceRegistryKey)
        {
            var sKey = DornenoGlobal.GetMachineWow6432RegistryKey(sBaseServiceRegistryKey);
            // On an online server the customer name is appended as a subkey; elsewhere a
            // non-default admin section is. Base key K with section "Test" gives K\Test, and with
            // the default section just K.
            if (DornenoApp.ConfigDornenoOnline.IsDornenoOnlineServer)
                sKey = sKey + "\\" + this.DornenoOnlineCustomer;
            else if (this.AdminSection.Length > 0 && String.Compare(this.AdminSection, "QuanoBex", true) != 0)
                sKey = sKey + "\\" + this.AdminSection;
            return sKey;
        }

        #region Protective daily processing (anything involving updating status fields like verwerking and description)
        protected static string Datestamp
        {
            // Today's local date as eight digits, year, then month, then day.
            get { return DateTime.Today.ToString("yyyyMMdd"); }
        }

        protected bool AlreadyCompletedToday(string sLastRunTimestampUtc, string sLogMessage)
        {
            if (!String.IsNullOrEmpty(sLastRunTimestampUtc))
            {
                var dtLastRunUTC = DornenoGlobal.TimestampToDateUTC(sLastRunTimestampUtc);
                // A run recorded less than 23 hours ago counts as done: last run at 01:00 UTC
                // checked at 23:30 the same day (22.5 hours) is skipped, checked at 00:30 the next
                // day (23.5 hours) runs. sLogMessage receives the last run in local time as {0}.
                if (dtLastRunUTC.AddHours(23) > DateTime.UtcNow)
                {
                    Trace.WriteLine(String.Format(sLogMessage, dtLastRunUTC.ToLocalTime()));
                    return true; // voorkom meerder keer draaien met failure kant en klare sjabbelonen of sjablonen die niet altijd beschikbaar zijn
                }
            }
            return false;
        }
        #endregion Protective daily processing

        #region Dividing the workload

        /// <summary>
        /// Builds a SQL condition for one of the 4096 key ranges, each a three-digit hex prefix.
        /// iRange 5 gives sField &gt;= "005" AND sField &lt; "006", each value passed through
        /// SqlEncode; range 0 has only the upper bound and range 4095 ("FFF") only the lower bound.
        /// </summary>
        protected string RangeCond(string sField, int iRange)
        {
            var sCondition = String.Empty;
            // Only the first call records a start; later calls keep it, while the end is
            // overwritten by every call that has an upper bound.
            if (String.IsNullOrEmpty(this.m_sStartKeyRange))
                this.m_sStartKeyRange = iRange.ToString("X" + KEYRANGEDIGITS.ToString());
            if (iRange > 0)
                sCondition = sField + " >= " + this.Application.DataConn.SqlEncode(iRange.ToString("X" + KEYRANGEDIGITS.ToString()));
            if (iRange < DornenoContinuousBackgroundProcess.MAXKEYRANGE - 1)
            {
                if (sCondition.Length > 0)	// Create at least one between condition for Oracle
                    sCondition += " AND ";
                this.m_sEndKeyRange = (iRange + 1).ToString("X" + KEYRANGEDIGITS.ToString());
                sCondition = sCondition + sField + " < " + this.Application.DataConn.SqlEncode(this.m_sEndKeyRange);
            }
            return sCondition;
        }

        #endregion Dividing the workload


        /// <summary>
        /// Set by RangeCond as hex strings; both stay empty until it is called.
        /// </summary>
        protected String m_sStartKeyRange = String.Empty;
        protected String m_sEndKeyRange = String.Empty;

        public int GetProcessMemorySize()
        {
            var iMemorySize = 0;
            try
            {
                // Returns 0 when no worker runs. Refresh is needed because a Process object caches
                // its values; the working set in bytes is clamped to int.MaxValue, so a worker
                // above about 2 GB reports int.MaxValue.
                if (this.m_pcBackgroundWorker != null && !this.m_pcBackgroundWorker.HasExited)
                {
                    this.m_pcBackgroundWorker.Refresh();
                    iMemorySize = Convert.ToInt32(Math.Min(this.m_pcBackgroundWorker.WorkingSet64, (long)int.MaxValue));
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            return iMemorySize;
        }
    #endregion
    }
}
