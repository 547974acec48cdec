/*
 * Hosts a Windows service, or a console app, that keeps one or two copies of a worker executable
 * running. Main saves the command-line arguments in a static field and either starts console mode
 * or hands the service to ServiceBase.Run. The Process override waits for a valid database
 * connection and launches the worker. When a config flag is on, it also launches a second worker
 * whose arguments start with SHA256. It restarts whichever has exited until Stopping is set.
 * OnStop sets Stopping, signals the workers through a named event, waits up to 20 seconds and
 * kills any still running.
 */
using System;
using Dorneno.ServiceBase;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using System.Reflection;
using System.ServiceProcess;
using System.Resources;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Security.Policy;

namespace VelviVia.WCF.Service
{
   /// <summary>
   /// Static source of the names, description and work interval shared by the installer and the
   /// service, so both register under the same name.
   /// </summary>
   abstract class DornenoServiceProperties
   {
      internal static string ServiceName
      {
         get
         {
            return "Dorneno JOIN Connect Service";
         }
      }
      internal static string LongServiceName
      {
         get
         {
            return "Dorneno JOIN Connect Service";
         }
      }
      internal static string ServiceDescription
      {
         get
         {
            return "Contains all tasks performed by Dorneno Connect (WCF Services and Events)";
         }
      }
      /// <summary>
      /// Returns 15 * 60 = 900 when the process is not the online server and 5 * 60 = 300 when it
      /// is.
      /// </summary>
      internal static int WorkInterval
      {
         get
         {
            if (!ConfigDornenoOnline.IsDornenoOnlineServer)
               return 15 * 60;
            else
               return 5 * 60;
         }
      }

   }

   /// <summary>
   /// RunInstaller(true) lets installer tooling find this class and register the service with the
   /// name and description below.
   /// </summary>
   [System.ComponentModel.RunInstaller(true)]
   public class ProjectInstaller : BaseServiceInstaller
   {
      /// <summary>
      /// Defaults to the shared service name; the setter lets the base installer replace it.
      /// </summary>
      string m_sServiceName = DornenoServiceProperties.ServiceName;

      protected override string ServiceName
      {
         get
         {
            return m_sServiceName;
         }
         set
         {
            m_sServiceName = value;
         }
      }

      protected override string ServiceDescription
      {
         get
         {
            return DornenoServiceProperties.ServiceDescription;
         }
      }
   }

   public class ConnectService : BaseD5Service

   {
      /// <summary>
      /// Static because Main fills it before the service object runs; Process reads it to pass the
      /// same arguments on to the worker.
      /// </summary>
      private static string[] m_asCommandLineArgs;

      /// <summary>
      /// Null until the first launch and reset to null after the worker exits, which the loop in
      /// Process treats as a request to restart it.
      /// </summary>
      private Process m_pcConnectWorker;

      private Process m_pcConnectWorkerSha256;

      /// <summary>
      /// Poll interval in milliseconds used only when two workers must be watched at once.
      /// </summary>
      const int WAITFOREXITMS = 15000;

      // The main entry point for the process
      static void Main(string[] args)
      {
         // Runs before anything else so the process can leave before a service object is created.
         DornenoGlobal.ExitApplicationIfRunningForDaemonSet();

         m_asCommandLineArgs = args;

         var svc = new ConnectService();
         svc.CommandLineArguments = args;

         if (DornenoGlobal.RunningAsConsoleApp())
         {
            svc.OnConsoleStart(args);
         }
         else
         {
            System.ServiceProcess.ServiceBase.Run(svc);
         }

      }
      #region Base Service Overrides
      protected override string LongServiceName
      {
         get
         {
            return DornenoServiceProperties.LongServiceName;
         }
      }

      protected override string ShortServiceName
      {
         get
         {
            return DornenoServiceProperties.ServiceName;
         }
      }

      protected override int WorkInterval
      {
         get
         {
            return DornenoServiceProperties.WorkInterval;
         }
      }

      /// <summary>
      /// Errors are written to Trace rather than rethrown, so a failure ends supervision without
      /// crashing the host.
      /// </summary>
      protected override void Process(App app)
      {
         try
         {
            var executingAssembly = Assembly.GetEntryAssembly();
            // The worker must sit in the same directory as the entry assembly.
            var executingDir = Path.GetDirectoryName(executingAssembly.Location);
            var connectWorkerPath = DornenoGlobal.AssemblePath(executingDir, "VelviVia.Worker32.exe");

            // Only logs a warning: a worker marked as downloaded is still started, and the message
            // tells the operator to unblock it.
            var zone = Zone.CreateFromUrl(connectWorkerPath);
            if (zone.SecurityZone != System.Security.SecurityZone.MyComputer)
               Trace.WriteLine("Detected Zone Identifier that is not My Computer on VelviVia.Worker. Unblock the executable to use the Connect service worker process.");

            // Wraps each argument in quotes and joins them with spaces, so {"a", "b c"} becomes
            // "a" "b c"; with no arguments the string is empty.
            var args = m_asCommandLineArgs != null && m_asCommandLineArgs.Length > 0 ? $"\"{String.Join("\" \"", m_asCommandLineArgs)}\"" : String.Empty;

            var connectWorkerPsi = new ProcessStartInfo(connectWorkerPath, args);
            if (args.Length > 0)
               connectWorkerPsi.UseShellExecute = false;

            ProcessStartInfo sha256WorkerPsi = null;

            // Neither worker is started until the database is reachable or a stop is requested.
            WaitForValidDbConnection(app);

            if (app.Config.ConnectEnableSha256Certificate)
            {
               sha256WorkerPsi = new ProcessStartInfo(connectWorkerPath, "SHA256");
               sha256WorkerPsi.UseShellExecute = false;

               // Gives, for the example above, SHA256 "a" "b c", so the second worker gets the
               // flag first and then the same arguments.
               if (args.Length > 0)
                  sha256WorkerPsi.Arguments = $"{sha256WorkerPsi.Arguments} {args}";
            }

            while (!Stopping)
            {
                if (m_pcConnectWorker == null || m_pcConnectWorker.HasExited)
                {
                     Trace.WriteLine($"Starting {connectWorkerPath} {args}");
                     m_pcConnectWorker = new Process();
                     m_pcConnectWorker.StartInfo = connectWorkerPsi;
                     DornenoGlobal.InitCaptureProcessOutput(m_pcConnectWorker);
                     // If the main worker cannot start, the loop ends and Process returns.
                     if (!m_pcConnectWorker.Start())
                     {
                         Trace.WriteLine("Failed to start " + connectWorkerPath);
                         break;
                     }
                     DornenoGlobal.BeginCaptureProcessOutput(m_pcConnectWorker);
                }

                if (sha256WorkerPsi != null && (m_pcConnectWorkerSha256 == null || m_pcConnectWorkerSha256.HasExited))
                {
                    m_pcConnectWorkerSha256 = new Process();
                    m_pcConnectWorkerSha256.StartInfo = sha256WorkerPsi;
                    DornenoGlobal.InitCaptureProcessOutput(m_pcConnectWorkerSha256);
                    m_pcConnectWorkerSha256.Start();
                    DornenoGlobal.BeginCaptureProcessOutput(m_pcConnectWorkerSha256);
                }

                // With two workers one blocking wait cannot watch both, so it polls every 15
                // seconds and wakes when either exits or a stop is requested.
                if (sha256WorkerPsi != null)
                {
                    do
                    {
                        Thread.Sleep(WAITFOREXITMS);
                    }
                    while (!Stopping && m_pcConnectWorker != null && !m_pcConnectWorker.HasExited && m_pcConnectWorkerSha256 != null && !m_pcConnectWorkerSha256.HasExited);
                }
                else
                    m_pcConnectWorker.WaitForExit();

               // Stays 0 when only the SHA256 worker exited, so the log below then reports exit
               // code 0.
               int nExitCode = 0;
               if (m_pcConnectWorker != null && m_pcConnectWorker.HasExited)
               {
                  DornenoGlobal.CancelCaptureProcessOutput(m_pcConnectWorker);
                  nExitCode = m_pcConnectWorker.ExitCode;
                  // Clearing the field makes the next pass restart this worker; a worker still
                  // running is left untouched.
                  m_pcConnectWorker = null;
               }
               if (m_pcConnectWorkerSha256 != null && m_pcConnectWorkerSha256.HasExited)
               {
                  DornenoGlobal.CancelCaptureProcessOutput(m_pcConnectWorkerSha256);
                  m_pcConnectWorkerSha256 = null;
               }
               if (Stopping)
               {
                  Trace.WriteLine("VelviVia.Worker terminated normally");
                  break;
               }
               else
               {
                  Trace.WriteLine("VelviVia.Worker terminated unexpectedly with exit code " + nExitCode.ToString());
                  // After a crash both workers are restarted only once the database is reachable
                  // again.
                  WaitForValidDbConnection(app);
               }
            }
         }
         catch (Exception e)
         {
            Trace.Write(e);
         }
      }

      private void WaitForValidDbConnection(App app)
      {
         // Checks every 500 ms; a stop request ends the wait even without a connection.
         while (!app.DataConn.ValidConnection() && !Stopping)
         {
            System.Threading.Thread.Sleep(500);
         }
      }

      protected override void OnStart(string[] args)
      {
         // Set before base.OnStart so the base startup already sees it.
         NoPolling = true;

         base.OnStart(args);

         // The external validation files are copied from the directory in the
         // DORRITIA_EXTERNALVALIDATIONSOURCE environment variable into the fixed Connect application
         // directory.
         if (DornenoApp.Config.ValidationsEnabled)
         {
            Console.WriteLine("Copying external validation files.");
            var externalValidationSource = DornenoGlobal.GetEnvironmentVariable("DORRITIA_EXTERNALVALIDATIONSOURCE");
            var externalValidationTarget = @"c:\dorneno\apps\connect";
            DornenoGlobal.CopyFilesToTargetDirectory(externalValidationSource, externalValidationTarget);
         }
      }


      /// <summary>
      /// Runs the shutdown on the service's stop path while Process may still be looping.
      /// </summary>
      protected override void OnStop()
      {
         // Set first so the loops in Process and WaitForValidDbConnection end at their next check.
         Stopping = true;

         try
         {
            // Local copies keep the checks and kills below working even if Process clears the
            // fields meanwhile.
            var pcWorker = m_pcConnectWorker;
            var pcWorkerSha256 = m_pcConnectWorkerSha256;
            // The shutdown signal, the wait and the kills all happen only when at least one worker
            // is still running.
            if ((pcWorker != null && !pcWorker.HasExited) || (pcWorkerSha256 != null && !pcWorkerSha256.HasExited))
            {
               try
               {
                  // The event name carries the ini default section, or is just "ConnectWorker-"
                  // without an ini file, so each configuration signals only its own workers.
                  string sWorkerName = DornenoApp.Config.ConnectedWithIniFile ? DornenoApp.Config.IniFile.defaultsection : "";
                  // A manual-reset event stays set after Set, so a worker that opens or checks it
                  // later still sees the request.
                  EventWaitHandle ev = new EventWaitHandle(false, EventResetMode.ManualReset, "ConnectWorker-" + sWorkerName);
                  ev.Set();
               }
               catch (Exception e)
               {
                  Trace.Write(e);
               }

               // Waits at most 20 × 1000 ms = 20 seconds, leaving early once every started worker
               // has exited.
               for (int i = 0; i < 20; ++ i)
               {
                  Thread.Sleep(1000);
                  if ((pcWorker == null || pcWorker.HasExited) && (pcWorkerSha256 == null || pcWorkerSha256.HasExited))
                     break;
               }

               if ((pcWorker != null) && !pcWorker.HasExited)
               {
                  Trace.WriteLine("Forcefully terminating VelviVia.Worker process");
                  pcWorker.Kill();
                  m_pcConnectWorker = null;
               }
               if ((pcWorkerSha256 != null) && !pcWorkerSha256.HasExited)
               {
                  Trace.WriteLine("Forcefully terminating VelviVia.Worker process (SHA256)");
                  pcWorkerSha256.Kill();
                  m_pcConnectWorkerSha256 = null;
               }
            }
         }
         catch (Exception e)
         {
            Trace.Write(e);
         }

         // Runs even when the shutdown above threw, because those errors are caught and logged.
         base.OnStop();
      }

      #endregion
   }

}
