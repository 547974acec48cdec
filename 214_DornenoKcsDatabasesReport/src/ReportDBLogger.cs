/*
 * Supplies the one DatabaseLogger that each migration here assigns to Database.Logger. The first
 * read of NewReportDBLogger builds it from two LogWriter objects for files beside the executing
 * assembly and from the EnabledFullLog app setting. Later reads return the cached instance, so the
 * config file is read only once per process.
 */
using System.IO;
using System.Reflection;
using System.Configuration;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Report
{
    public static class ReportDBLogger
    {
        static DatabaseLogger reportDBLogger;
        public static DatabaseLogger NewReportDBLogger
        {
            get
            {
                if (reportDBLogger == null)
                {
                    reportDBLogger = new DatabaseLogger(FailedDbScriptLog, FullDbScriptLog, EnabledFullLog);
                }
                return reportDBLogger;
            }
        }
        static LogWriter FullDbScriptLog
        {
            get
            {
                // The path joins the assembly's directory and the file name with a backslash.
                return new LogWriter(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + "DornenoKcsReoprtDbScriptFullLog.Log");
            }
        }
        static LogWriter FailedDbScriptLog
        {
            get
            {
                return new LogWriter(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + "DornenoKcsReportDbScriptFailedLog.Log");
            }
        }
        static bool EnabledFullLog
        {
            get
            {
                // Full logging defaults to false when the setting is absent, and only the exact
                // value "1" turns it on, so "true" or " 1" leaves it off.
                bool enabledFullLog = false;
                // GetFrame(1) is the NewReportDBLogger getter, whose namespace gives
                // "Dorneno.Kcs.Databases.Report.dll.config", beside the assembly; calling this from
                // elsewhere changes which file is read.
                string filePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), new System.Diagnostics.StackTrace().GetFrame(1).GetMethod().DeclaringType.Namespace + ".dll.config");
                KeyValueConfigurationElement settings = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = filePath }, ConfigurationUserLevel.None).AppSettings.Settings["EnabledFullLog"];
                if (settings!=null)
                {
                    enabledFullLog = settings.Value == "1" ? true : false;
                }
                return enabledFullLog;
            }
        }
    }
}
