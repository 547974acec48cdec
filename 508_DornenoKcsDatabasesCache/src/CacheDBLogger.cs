/*
 * Supplies the single DatabaseLogger that every cache migration assigns to Database.Logger. The
 * first read of NewCacheDBLogger builds it from a failed-script log, a full-script log and an
 * on/off flag read from a config file beside the assembly. Later reads return that same instance.
 */
using Dorneno.Kcs.Databases.Logger;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Configuration;

namespace Dorneno.Kcs.Databases.Cache
{
    public static class CacheDBLogger
    {
        private static DatabaseLogger cacheDBLogger;
        /// <summary>
        /// Despite its name, this returns a cached instance, so the log paths and the flag are read
        /// only once, on the first call.
        /// </summary>
        public static DatabaseLogger NewCacheDBLogger
        {
            get
            {
                if (cacheDBLogger == null)
                {
                    cacheDBLogger = new DatabaseLogger(FailedDbScriptLog, FullDbScriptLog, EnabledFullLog);
                }

                return cacheDBLogger;
            }
        }

        #region Private Properties

        private static LogWriter FullDbScriptLog
        {
            get
            {
                // With the assembly in directory D, the file is
                // D\DornenoKcsCacheDbScriptFullLog.Log; the failed log below is built the same
                // way.
                string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\";
                return new LogWriter(path + "DornenoKcsCacheDbScriptFullLog.Log");
            }
        }

        private static LogWriter FailedDbScriptLog
        {
            get
            {
                string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\";
                return new LogWriter(path + "DornenoKcsCacheDbScriptFailedLog.Log");
            }
        }

        private static bool EnabledFullLog
        {
            get
            {
                bool isEnabled = false;
                // Frame 1 is the caller of this getter, NewCacheDBLogger, so the file read is
                // Dorneno.Kcs.Databases.Cache.dll.config next to the assembly.
                var map = new ExeConfigurationFileMap() { ExeConfigFilename = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), new StackTrace().GetFrame(1).GetMethod().DeclaringType.Namespace + ".dll.config") };
                Configuration config = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
                KeyValueConfigurationElement enabledFullLog = config.AppSettings.Settings["EnabledFullLog"];

                if (enabledFullLog != null)
                {
                    // Only the exact value "1" turns full logging on; a missing key or any other
                    // value leaves it off.
                    isEnabled = (enabledFullLog.Value == "1") ? true : false;
                }

                return isEnabled;
            }
        }

        #endregion Private Properties
    }
}
