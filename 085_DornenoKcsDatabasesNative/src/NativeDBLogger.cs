/*
 * Holds one lazily built DatabaseLogger that every migration here assigns to Database.Logger. On
 * first access it builds two LogWriter targets next to the executing assembly, one for failed
 * scripts and one for the full script log. It also reads an EnabledFullLog flag from a .dll.config
 * file. The instance is cached in a static field, so the paths and flag are read only once per
 * process, and later config edits take effect only after a restart.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Security.Principal;


namespace Dorneno.Kcs.Databases.Native
{
    public static class NativeDBLogger
    {
        /// <summary>
        /// Null until the first NewNativeDBLogger read, and then reused for every later read.
        /// </summary>
        static DatabaseLogger nativeDBLogger;
        public static DatabaseLogger NewNativeDBLogger
        {
            get
            {
                if (nativeDBLogger == null)
                {
                    // Argument order is failed-log writer, full-log writer, then flag. Swapping
                    // the first two would send each kind of entry to the other file.
                    nativeDBLogger = new DatabaseLogger(FailedDbScriptLog, FullDbScriptLog, EnabledFullLog);
                }
                return nativeDBLogger;
            }
        }

        static LogWriter FullDbScriptLog
        {
            get
            {
                // Each read creates a new LogWriter. In practice it is read only once, when the
                // cached logger is built.
                return new LogWriter(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\DornenoKcsNativeDbScriptFullLog.Log");
            }
        }

        static LogWriter FailedDbScriptLog
        {
            get
            {
                return new LogWriter(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\DornenoKcsNativeDbScriptFailedLog.Log");
            }
        }


        static bool EnabledFullLog
        {
            get
            {
                bool isFullLog = false;
                // Frame 1 is the caller of this getter. When called from NewNativeDBLogger its
                // declaring type is NativeDBLogger, so the path becomes
                // "Dorneno.Kcs.Databases.Native.dll.config" in the assembly's folder.
                string executingMigrationDLL = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), new StackTrace().GetFrame(1).GetMethod().DeclaringType.Namespace+".dll.config");
                ExeConfigurationFileMap fileMap = new ExeConfigurationFileMap()
                {
                    ExeConfigFilename = executingMigrationDLL
                };
                Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
                var fullLog = configuration.AppSettings.Settings["EnabledFullLog"];
                if (fullLog != null)
                {
                    // Only the exact string "1" turns full logging on. "true", "yes" or a missing
                    // key all leave it false.
                    isFullLog = fullLog.Value== "1" ? true : false;
                }
                return isFullLog;
            }
        }
    }
}
