/*
 * Builds and caches the one DatabaseLogger that the CDR migrations assign to Database.Logger. It
 * pairs a failed-script log and a full-script log, both files beside the executing assembly, with
 * a full-logging flag read from a config file. The logger is built on the first read of
 * NewCdrDBLogger and the same instance is returned afterwards.
 */
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    public static class CdrDBLogger
    {
        /// <summary>
        /// Null until NewCdrDBLogger is first read; afterwards it holds the cached instance.
        /// </summary>
        private static DatabaseLogger cdrDBLogger;

        public static DatabaseLogger NewCdrDBLogger
        {
            get
            {
                if (cdrDBLogger == null)
                {                    
                    cdrDBLogger = new DatabaseLogger(FailedDbScriptLog, FullDbScriptLog, EnabledFullLog);
                }
                return cdrDBLogger;
            }
        }

        private static LogWriter FullDbScriptLog
        {
            get
            {
                // Each read builds a new LogWriter; in this class it is read only when the cached
                // logger is first built.
                string DIR = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                return new LogWriter(DIR + @"\DornenoKcsCdrDbScriptFullLog.Log");   
            }
        }
        private static LogWriter FailedDbScriptLog
        {
            get
            {
                string DIR = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                return new LogWriter(DIR + @"\DornenoKcsCdrDbScriptFailedLog.Log");   
            }
        }
        private static bool EnabledFullLog
        {
            get
            {
                bool isfullLogEnabled = false;
                // Frame 1 is this getter's caller, the NewCdrDBLogger getter, whose type's
                // namespace gives the file Dorneno.Kcs.Databases.Cdr.dll.config in the assembly's
                // directory.
                string dynamicConfigFile = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), new StackTrace().GetFrame(1).GetMethod().DeclaringType.Namespace + ".dll.config");
                var fileMap = new System.Configuration.ExeConfigurationFileMap { ExeConfigFilename = dynamicConfigFile };
                var configuration = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(fileMap, System.Configuration.ConfigurationUserLevel.None);
                var ele = configuration.AppSettings.Settings["EnabledFullLog"];
                if(ele != null)
                {
                    // Only the exact value "1" enables full logging; a missing key or any other
                    // value leaves it false.
                    isfullLogEnabled = ((((System.Configuration.KeyValueConfigurationElement)ele).Value) == "1") ? true : false;
                }
                return isfullLogEnabled;
            }
        }
    }
}
