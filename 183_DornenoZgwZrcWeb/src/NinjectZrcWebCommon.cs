using System.Diagnostics;
using System.Web.Http;

using SydaFen.RestApi;
using Dorneno.Zgw.Zrc.Web;

using Ninject;
using Ninject.Web.Common;

[assembly: WebActivatorEx.PreApplicationStartMethod(typeof(NinjectZrcWebCommon), "Start")]

namespace Dorneno.Zgw.Zrc.Web
{
    /// <summary>
    /// Class is only used for NLB servers where WABs may not be installed and called in the standared web api methods.
    /// bindings are standard already Ninject so this class will not be called and doesn't break anything !
    /// </summary>
    public static class NinjectZrcWebCommon
    {
        public readonly static Bootstrapper bootstrapper = new Bootstrapper();

        /// <summary>
        /// Shared across all retries and never reset, so the 15-attempt limit applies once per
        /// process.
        /// </summary>
        private static int m_iTryCount = 0;

        public static void Start()
        {
            if (!Dorneno.EvdaBex.CommonWeb.DornenoApp.Config.ZGWAPIIsLicensed)
                return;

            // Uh oh. Apparently the DependencyResolver isn't even inited. Since debugging usually doesn't cause the Application_Start() to break, we need to do some sanity checks
            Trace.WriteLine("ZGW ZRC webapi config start");
            Trace.WriteLine(GlobalConfiguration.Configuration.DependencyResolver.ToString());
            // Note that later during ApiController lifecycle, GlobalConfiguration.Configuration seems to contain a ServicesResolver instance, but it has no services!
            WriteEventLog("ZGW ZRC webapi config InitServices Start", EventLogEntryType.Information);

            InitServices();
            Trace.WriteLine("ZGW ZRC webapi config end");

        }

        /// <summary>
        /// Writes an entry to the Windows Application log with event id 101; the process needs
        /// rights to write there.
        /// </summary>
        public static void WriteEventLog(string sMessage, EventLogEntryType entryType)
        {
            using (var eventLog = new EventLog("Application"))
            {
                eventLog.Source = "Application";
                eventLog.WriteEntry(sMessage, entryType, 101, (short)1);
            }
        }

        /// <summary>
        /// Waits for the shared NinjectWebCommon kernel, polling every 1.5 seconds by recursion;
        /// after 15 misses, about 21 seconds, it gives up without binding anything.
        /// </summary>
        public static void InitServices()
        {
            try
            {
                Trace.WriteLine("Zrc Webapi config InitServices started");
                if (NinjectWebCommon.bootstrapper.Kernel == null)
                {
                    m_iTryCount += 1;
                    WriteEventLog("Trying another time to check if kernel is loaded for ZGW ZRC webapi,  TryCount : " + m_iTryCount.ToString(), EventLogEntryType.Warning);

                    // after 15 tries, we just leave this process
                    if (m_iTryCount == 15)
                    {
                        Trace.WriteLine("Could not load ninject for ZGW ZRC webapi !", "ERROR");
                        WriteEventLog("Could not load ninject for ZGW ZRC webapi !", EventLogEntryType.Error);
                        return;
                    }

                    // This blocks the start-up thread for the whole wait.
                    System.Threading.Thread.Sleep(1500);
                    Trace.WriteLine(string.Format("ZGW ZRC app webapi config InitServices . TryCount : {0}", m_iTryCount), "WARNING");

                    InitServices();
                }
                else
                {
                    WebApiConfig.InitDependencyInjection(NinjectWebCommon.bootstrapper.Kernel);
                    Trace.WriteLine("ZRC Webapi config InitServices sucessfully completed");
                    WriteEventLog("ZRC Webapi config InitServices sucessfully completed", EventLogEntryType.SuccessAudit);
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions are only traced, so a failed binding does not stop application start.
                Trace.WriteLine(ex, "ERROR");
            }
        }
        /// <summary>
        /// Shuts down this class's own bootstrapper, not the shared NinjectWebCommon kernel the
        /// bindings went into.
        /// </summary>
        public static void Stop()
        {
            bootstrapper.ShutDown();
        }
    }
}
