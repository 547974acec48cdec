/*
 * Hands a continuous background process from one process to another through a global memo and then
 * drives it. WriteBackgroundProcessStartupInfo serializes the process type's full name and its
 * shared-service flag to XML. It stores the XML under a key built from a fresh UID and the type
 * name, and returns that key. RunBackgroundProcessFromGuid takes such a key and sets up tracing.
 * It loads and deletes the memo through LoadStartupInfo, creates the process by type name and runs
 * its start loop, once per online customer when the service is shared.
 */
namespace Dorneno.BackgroundServices.ContinuousBackgroundServices
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;
    using System.Xml.Serialization;
    using Dorneno.DornenoApp;
    using Dorneno.EvdaBex;

    /// <summary>Starts a continuous background process.</summary>
    public class DornenoContinuousBackgroundProcessStarter
    {
        /// <summary>
        /// Set only by RunBackgroundProcessFromGuid, and only when the type name produced an
        /// instance.
        /// </summary>
        private DornenoContinuousBackgroundProcess m_StartedBackgroundProcess;

        /// <summary>
        /// Gets a reference to the started background process.
        /// </summary>
        public DornenoContinuousBackgroundProcess StartedBackgroundProcess =>
            m_StartedBackgroundProcess;

        /// <summary>
        /// Initializes a new instance of the <see cref="DornenoContinuousBackgroundProcessStarter"/> class.
        /// </summary>
        public DornenoContinuousBackgroundProcessStarter()
        {
        }

        /// <summary>
        /// Takes a reference to a continuous background process and writes
        /// the required information to the memo database.
        /// </summary>
        /// <returns>
        /// A string containing the exit code of the method.
        /// </returns>
        public string WriteBackgroundProcessStartupInfo(
            DornenoContinuousBackgroundProcess dcbp)
        {
            try
            {
                ContinousBackgroundProcessStartupInfo startupInfo =
                    new ContinousBackgroundProcessStartupInfo();

                Type dcbpType = dcbp.GetType();
                // Type.ToString gives the namespace-qualified name, which Assembly.CreateInstance
                // needs when the info is loaded again.
                startupInfo.ProcessTypeName = dcbpType.ToString();
                startupInfo.SharedDornenoOnlineService = dcbp.SharedDornenoOnlineService;

                // Convert to Xml, which can then be written to the memo database.
                XmlSerializer serializer =
                    new XmlSerializer(typeof(ContinousBackgroundProcessStartupInfo));
                StringWriter writer = new StringWriter();

                serializer.Serialize(writer, startupInfo);
                string memoContents = writer.ToString();

                // LoadStartupInfo reads the memo only when the part before this pipe parses as a
                // GUID; otherwise it treats the whole string as a type name.
                string sGuid = DornenoGlobal.DornenoGetUID() + "|";

                string bkTypeName = dcbpType.Name;

                // Memo global name cannot be longer than 32 characters
                if (bkTypeName.Length > 31)
                {
                    // Keeps the last 31 characters; for example, a 40-character type name drops
                    // its first 9.
                    bkTypeName = bkTypeName.Substring(bkTypeName.Length - 31);
                }

                sGuid += bkTypeName.ToUpper();

                // The key is returned so the caller can pass it on; on any exception it is traced
                // and an empty string is returned instead.
                dcbp.Application.Config.SetGlobalMemo(sGuid, memoContents, false);
                return sGuid;
            }
            catch (Exception exc)
            {
                Trace.Write(exc);
            }

            return string.Empty;
        }

        /// <summary>
        /// Reads a guid-id from the config.xml which can be used to identify the type
        /// of continuous background process that must be run (this is used in combination with the decosservice)
        /// </summary>
        /// <param name="sGuid">Guid.</param>
        public void RunBackgroundProcessFromGuid(string sGuid)
        {
            string sTrace = "LANTALIA";
            // The env parameter is taken from the joined command line and later given to the
            // process as its AdminSection.
            var sEnv = App.ExtractParam(string.Join(" ", Environment.GetCommandLineArgs()), "env");
            // Both values are passed by ref, so this call may replace the trace name and
            // environment used below; an empty directory skips all tracing setup in this method.
            string sTraceDir = DornenoTraceListener.GetTraceLocation(ref sEnv, ref sTrace);

            if (sTraceDir.Length > 0)
            {
                // Init global DornenoApplication to be able to get trace settings
                App.ConfigureTracing(sTrace, sTraceDir, false, null);
            }

            try
            {
                using (var app = DornenoBackgroundProcess.CreateDornenoApp())
                {
                    // Without an app, or with a database connection error, the method returns
                    // without starting anything.
                    if (app != null && !app.DataConn.DatabaseConnectionError)
                    {
                        ContinousBackgroundProcessStartupInfo startupInfo =
                            LoadStartupInfo(app, sGuid);

                        // Null means the key was empty, the memo was empty, or the XML did not
                        // deserialize to startup info.
                        if (startupInfo == null)
                        {
                            return;
                        }

                        Assembly binAssembly =
                            Assembly.GetAssembly(typeof(DornenoContinuousBackgroundProcess));

                        // Only types in the assembly that defines
                        // DornenoContinuousBackgroundProcess can be created. Any other name gives
                        // null and nothing runs.
                        m_StartedBackgroundProcess =
                            binAssembly.CreateInstance(startupInfo.ProcessTypeName)
                            as DornenoContinuousBackgroundProcess;

                        if (m_StartedBackgroundProcess != null)
                        {
                            // Pass some application properties
                            m_StartedBackgroundProcess.AdminSection = sEnv;
                            m_StartedBackgroundProcess.SharedDornenoOnlineService =
                                startupInfo.SharedDornenoOnlineService;

                            if (sTraceDir.Length > 0)
                            {
                                // Tracing is reset before a per-process listener is set up, so
                                // only processes accepted by ShouldIncludeInTrace get a trace of
                                // their own; with trace name T and process name TEAMSSYNC the
                                // listener is named T_TEAMSSYNC.
                                App.ConfigureTracing(null, null, false, null);

                                if (DornenoBackgroundProcess.ShouldIncludeInTrace(m_StartedBackgroundProcess.GetName()))
                                {
                                    App.ConfigureTracing(
                                        sTrace + "_" +
                                        m_StartedBackgroundProcess.GetName().Replace("CONTINUOUSBACKGROUNDSERVICE_", ""),
                                        sTraceDir,
                                        app.Config.TraceOnlyExceptions, null);
                                }

                                Trace.WriteLine("Started process " + Process.GetCurrentProcess().Id);
                            }

                            // A non-shared process goes through the body once; a shared one
                            // repeats it per online customer until no customer is left or its
                            // interval has elapsed.
                            do
                            {
                                if(m_StartedBackgroundProcess.SharedDornenoOnlineService && m_StartedBackgroundProcess.GetNextDornenoOnlineCustomer() == false)
                                {
                                    break;
                                }

                                m_StartedBackgroundProcess.Initialize();
                                m_StartedBackgroundProcess.LastRun = DateTime.Now;

                                // A non-shared process retries the start every 60 seconds until
                                // StartIfAllowed succeeds or the interval elapses; a shared
                                // process tries once per customer and moves on.
                                while (!m_StartedBackgroundProcess.StartIfAllowed())
                                {
                                    if (m_StartedBackgroundProcess.SharedDornenoOnlineService || m_StartedBackgroundProcess.IntervalElapsed)
                                    {
                                        break;
                                    }

                                    System.Threading.Thread.Sleep(60000);
                                }
                            }
                            while (m_StartedBackgroundProcess.SharedDornenoOnlineService && !m_StartedBackgroundProcess.IntervalElapsed);                            
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Any failure while creating or running the process is traced and ends the method.
                Trace.Write(exc);
            }
        }

        /// <summary>
        /// Deletes memo from the dorneno memo database and converts
        /// to ContinousBackgroundProcessStartupInfo object.
        /// </summary>
        /// <returns>ContinousBackgroundProcessStartupInfo.</returns>
        private ContinousBackgroundProcessStartupInfo LoadStartupInfo(Dorneno.DornenoApp.App app, string sStartupInfo)
        {
            // A key whose part before the first pipe is a GUID is read from the global memo, which
            // is deleted right after reading, so a key can start a process only once. Any other
            // non-empty string is taken as the type name itself, with the shared flag off.
            Guid sGuid = Guid.Empty;

            if (string.IsNullOrEmpty(sStartupInfo))
            {
                return null;
            }

            if (Guid.TryParse(sStartupInfo.Split('|')[0], out sGuid))
            {
                string memoContents =
                    app.Config.GetGlobalMemo(sStartupInfo, false);

                // An empty memo gives null, since the key was never written or was already used.
                if (memoContents.Length > 0)
                {
                    app.Config.DeleteGlobalMemo(sStartupInfo);

                    XmlSerializer serializer =
                        new XmlSerializer(typeof(ContinousBackgroundProcessStartupInfo));

                    StringReader reader = new StringReader(memoContents);

                    var deserialized =
                        serializer.Deserialize(reader) as ContinousBackgroundProcessStartupInfo;

                    if (deserialized != null)
                    {
                        return deserialized;
                    }
                }
            }
            else
            {
                return new ContinousBackgroundProcessStartupInfo { ProcessTypeName = sStartupInfo, SharedDornenoOnlineService = false };
            }
            return null;
        }
    }
}
