/*
 * Start returns at once unless the ZGW API is licensed. Otherwise InitServices waits for the
 * shared Ninject kernel held by NinjectWebCommon and registers the BRC bindings on it through
 * WebApiConfig.InitDependencyInjection. While that kernel is null, it sleeps two seconds and calls
 * itself again, counting attempts in a static field, and gives up with an error on the fifteenth.
 * Progress goes to Trace and to the Windows Application event log.
 */
using System.Diagnostics;
using System;
using System.Web.Http;
using Microsoft.Web.Http;
using Microsoft.Web.Http.Routing;
using Ninject.Web.Common;
using SydaFen.RestApi;
using Dorneno.Zgw.Zrc.ActionFilters;

namespace Dorneno.Zgw.Brc.Web {
	public static class NinjectBrcWebCommon {
        public static readonly Bootstrapper bootstrapper = new Bootstrapper();
        /// <summary>
        /// Counts kernel checks across every InitServices call in the process; it is only ever
        /// incremented.
        /// </summary>
        private static int m_iTryCount = 0;
		public static void Start() {
            if (!Dorneno.EvdaBex.CommonWeb.DornenoApp.Config.ZGWAPIIsLicensed)
                return;
            Trace.WriteLine("ZGW BRC webapi config start");
            Trace.WriteLine(GlobalConfiguration.Configuration.DependencyResolver.ToString());
            NinjectBrcWebCommon.WriteEventLog("ZGW BRC webapi config InitServices Start", System.Diagnostics.EventLogEntryType.Information);
            NinjectBrcWebCommon.InitServices();

            Trace.WriteLine("ZGW BRC webapi config end");
        }
        public static void WriteEventLog(string sMessage, System.Diagnostics.EventLogEntryType entryType)
        {
            // Each entry is written with source "Application", event id 101 and category 1.
            using (EventLog oLog = new EventLog("Application"))
            {
                oLog.Source = "Application";
                oLog.WriteEntry(sMessage, entryType, 101, (short)1);
            }
        }
        public static void InitServices()
        {
            try
            {
                System.Diagnostics.Trace.WriteLine("BRC Webapi config InitServices started");
                // Trace: checks 1 to 14 each sleep 2000 ms and recurse, and check 15 logs the
                // error and returns, so the wait lasts at most about 28 seconds on the calling
                // thread.
                if (NinjectWebCommon.bootstrapper.Kernel == null)
                {
                    m_iTryCount++;

                    WriteEventLog("Trying another time to check if kernel is loaded for ZGW BRC webapi, TryCount : " + m_iTryCount, System.Diagnostics.EventLogEntryType.Warning);

                    if (m_iTryCount == 15)
                    {
                        Trace.WriteLine("Could not load ninject for ZGW BRC webapi !", "ERROR");
                        WriteEventLog("Could not load ninject for ZGW BRC webapi !", System.Diagnostics.EventLogEntryType.Error);
                        return;
                    }

                    System.Threading.Thread.Sleep(2000);
                    Trace.WriteLine($"ZGW BRC webapi config InitServices . TryCount : {m_iTryCount}", "WARNING");
                    // retry
                    InitServices();
                    // Returning after the recursive call keeps this frame from going on to bind
                    // against a null kernel.
                    return;
                }
                WebApiConfig.InitDependencyInjection(NinjectWebCommon.bootstrapper.Kernel);
                Trace.WriteLine("BRC Webapi config InitServices sucessfully completed");
                WriteEventLog("BRC Webapi config InitServices sucessfully completed", System.Diagnostics.EventLogEntryType.SuccessAudit);
            }
            catch (Exception ex)
            {
                // The exception is only traced, not rethrown, so startup goes on without the BRC
                // bindings.
                System.Diagnostics.Trace.WriteLine(ex, "ERROR");
            }
        }
		public static void Stop() {
			// Shuts down the bootstrapper declared in this class, not the NinjectWebCommon one
			// whose kernel InitServices uses.
			bootstrapper.ShutDown();
		}
	}
}
