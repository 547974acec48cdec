/*
 * Hooks into application startup and shutdown through WebActivatorEx attributes. At startup, when
 * the ZGW API is licensed, it waits for the shared Ninject kernel on NinjectWebCommon to exist. It
 * then registers the DRC service bindings in that kernel through
 * WebApiConfig.InitDependencyInjection, retrying with short sleeps and reporting progress to Trace
 * and the Windows Application event log. The retry counter is static state shared across the
 * recursive InitServices calls.
 */
using System;
using System.Diagnostics;
using System.Web;
using System.Web.Http;

using Ninject.Web.Common;
using SydaFen.RestApi;

[assembly: WebActivatorEx.PreApplicationStartMethod(typeof(Dorneno.Zgw.Drc.Web.NinjectDrcWebCommon), "Start")]
[assembly: WebActivatorEx.ApplicationShutdownMethodAttribute(typeof(Dorneno.Zgw.Drc.Web.NinjectDrcWebCommon), "Stop")]

namespace Dorneno.Zgw.Drc.Web
{
    public static class NinjectDrcWebCommon
    {
        /// <summary>
        /// Shut down in Stop; the kernel polled during startup belongs to
        /// NinjectWebCommon.bootstrapper, not to this instance.
        /// </summary>
        public static readonly Bootstrapper bootstrapper = new Bootstrapper();
        /// <summary>
        /// Counts the attempts that found no kernel; it is kept across recursive calls and never
        /// reset here, so it bounds the total retries.
        /// </summary>
        private static int m_iTryCount = 0;

        public static void Start()
        {
            if (!Dorneno.EvdaBex.CommonWeb.DornenoApp.Config.ZGWAPIIsLicensed) return;

            Trace.WriteLine("ZGW DRC webapi config start");
            Trace.WriteLine(GlobalConfiguration.Configuration.DependencyResolver.ToString());
            WriteEventLog("ZGW DRC webapi config InitServices Start", EventLogEntryType.Information);
            InitServices();
            Trace.WriteLine("ZGW DRC webapi config end");
        }

        
        public static void WriteEventLog(string sMessage, EventLogEntryType entryType)
        {
            using (EventLog eventLog = new EventLog("Application"))
            {
                // Writes with source "Application", event id 101 and category 1; the EventLog is
                // disposed after each entry.
                eventLog.Source = "Application";
                eventLog.WriteEntry(sMessage, entryType, 101, (short)1);
            }
        }

        
        public static void InitServices()
        {
            try
            {
                Trace.WriteLine("DRC Webapi config InitServices started");
                if (NinjectWebCommon.bootstrapper.Kernel == null)
                {
                    m_iTryCount++;
                    WriteEventLog("Trying another time to check if kernel is loaded for ZGW DRC webapi, TryCount : " + m_iTryCount.ToString(), EventLogEntryType.Warning);
                    // The counter is raised before this check, so the 15th empty-kernel attempt
                    // stops without sleeping: at most 14 waits of 1.5 seconds, about 21 seconds,
                    // before giving up with only log entries.
                    if (m_iTryCount == 15)
                    {
                        Trace.WriteLine("Could not load ninject for ZGW DRC webapi !", "ERROR");
                        WriteEventLog("Could not load ninject for ZGW DRC webapi !", EventLogEntryType.Error);
                        return;
                    }
                    System.Threading.Thread.Sleep(1500);
                    Trace.WriteLine($"ZGW DRC app webapi config InitServices . TryCount : {m_iTryCount}", "WARNING");
                    // Retries by recursion; each level returns once a deeper call has registered
                    // the bindings or given up.
                    InitServices();
                }
                else
                {
                    WebApiConfig.InitDependencyInjection(NinjectWebCommon.bootstrapper.Kernel);
                    Trace.WriteLine("DRC Webapi config InitServices sucessfully completed");
                    WriteEventLog("DRC Webapi config InitServices sucessfully completed", EventLogEntryType.SuccessAudit);
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including those from binding registration, are only traced, so
                // startup carries on without the DRC bindings.
                Trace.WriteLine(ex, "ERROR");
            }

            
        }
        


        /// <summary>
        /// Ninject Stop method
        /// </summary>
        public static void Stop()
        {
            bootstrapper.ShutDown();
        }
    }
}
