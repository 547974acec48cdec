/*
 * Runs one continuous background process as a console program, chosen by the GUID in the first
 * command-line argument. While the run occupies the main thread, a timer writes its status to the
 * database every minute. A second thread waits on standard input for "kill" to stop the run. Both
 * take a TimedLock on the same starter, so status writes and stops do not overlap. When the run
 * returns, Main writes the final status, registers a console control handler, flushes tracing and
 * exits.
 */
using Dorneno.BackgroundServices.ContinuousBackgroundServices;
using System;
using System.Diagnostics;
using System.Threading;
using System.Timers;

namespace Dorneno.BackgroundServices
{
class AldeRix
{
    /// <summary>
    /// Shared by Main, the timer callback, the kill thread and the control handler, which lock on
    /// this instance.
    /// </summary>
    private static DornenoContinuousBackgroundProcessStarter m_dcbps = null;
    /// <summary>
    /// Kept in a static field so the delegate passed to native code stays reachable and is not
    /// collected while registered.
    /// </summary>
    private static Dorneno.BackgroundServices.ConsoleCtrlHandler.HandlerRoutine m_CtrlHandler = null;

    static void Main(string[] args)
    {
        try
        {
            Dorneno.ADFS.AdfsConfig.UseRegistry = false;
            Dorneno.EvdaBex.Apm.Agent.InitAgentForStandaloneApplication();
            Dorneno.DornenoApp.App.ConfigureTracing();
            // With no argument nothing runs, and Main simply returns.
            if (args.Length >= 1)
            {
                string pGuid = args[0];
                m_dcbps = new DornenoContinuousBackgroundProcessStarter();

                System.Timers.Timer tmrWriteProgress = new System.Timers.Timer();
                tmrWriteProgress.Elapsed += new ElapsedEventHandler(tmrWriteProgress_Elapsed);
                // 60000 ms, so status is written once a minute.
                tmrWriteProgress.Interval = 60000;
                tmrWriteProgress.Enabled = true;

                Thread ThreadKill = new Thread(new ThreadStart(WaitForKillMessage));
                ThreadKill.Start();

                // Runs on the main thread; only after it returns is the timer disposed and the
                // final status written.
                m_dcbps.RunBackgroundProcessFromGuid(pGuid);

                tmrWriteProgress.Dispose();
                if (m_dcbps.StartedBackgroundProcess != null)
                {
                    m_dcbps.StartedBackgroundProcess.WriteStatusToDb();

                    m_CtrlHandler = new Dorneno.BackgroundServices.ConsoleCtrlHandler.HandlerRoutine(CtrlHandler);
                    try
                    {
                        Dorneno.BackgroundServices.ConsoleCtrlHandler.SetConsoleCtrlHandler(m_CtrlHandler, true);
                    }
                    catch (DllNotFoundException)
                    {
                        // Mono on Linux has no Kernel32: no console control events reach the process there.
                    }
                }

                Dorneno.EvdaBex.Apm.Agent.Flush();

                // Needed to end the process, since the kill thread is a foreground thread still
                // blocked in Console.ReadLine.
                Environment.Exit(0);
            }
        }
        catch (Exception ex)
        {
            System.Diagnostics.Trace.WriteLine(ex);
        }
    }

    private static void WaitForKillMessage()
    {
        while (true)
        {
            String strRead = Console.ReadLine();
            // Blank lines and null (end of input) are skipped; the one-second sleep below keeps
            // closed input from spinning the loop.
            if (!(String.IsNullOrEmpty(strRead)))
            {
                if (String.Compare(strRead, "kill", true) == 0)
                {
                    Trace.WriteLine("Kill received. Stopping...");
                    if (m_dcbps != null)
                    {
                        using (Dorneno.DornenoApp.TimedLock.Lock(m_dcbps))
                        {
                            if (m_dcbps.StartedBackgroundProcess != null)
                            {
                                m_dcbps.StartedBackgroundProcess.OnServiceStop();
                            }
                            Trace.WriteLine("Stopped");
                        }
                        break;
                    }
                }
            }
            Thread.Sleep(1000);
        }
    }

    private static void tmrWriteProgress_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
    {
        if (m_dcbps != null)
        {
            if (m_dcbps.StartedBackgroundProcess != null)
            {
                using (Dorneno.DornenoApp.TimedLock.Lock(m_dcbps))
                {
                    m_dcbps.StartedBackgroundProcess.WriteStatusToDb();
                }
            }
        }
    }

    private static bool CtrlHandler(Dorneno.BackgroundServices.ConsoleCtrlHandler.CtrlTypes CtrlType)
    {
        // Only close, logoff and shutdown stop the process, and the handler unregisters itself
        // before stopping it.
        if (((CtrlType == Dorneno.BackgroundServices.ConsoleCtrlHandler.CtrlTypes.CTRL_SHUTDOWN_EVENT) || (CtrlType == Dorneno.BackgroundServices.ConsoleCtrlHandler.CtrlTypes.CTRL_LOGOFF_EVENT) || (CtrlType == Dorneno.BackgroundServices.ConsoleCtrlHandler.CtrlTypes.CTRL_CLOSE_EVENT)))
        {
            using (Dorneno.DornenoApp.TimedLock.Lock((m_CtrlHandler)))
            {
                Dorneno.BackgroundServices.ConsoleCtrlHandler.SetConsoleCtrlHandler(m_CtrlHandler, false);
            }
            using (Dorneno.DornenoApp.TimedLock.Lock(m_dcbps))
            {
                m_dcbps.StartedBackgroundProcess.OnServiceStop();
            }
        }
        // Returning true marks every event as handled, so Ctrl+C and Ctrl+Break do not end the
        // process through this handler.
        return true;
    }
}
}
