/*
 * Runs a fixed sequence of startup maintenance steps for an installed application version. It
 * waits for the databases and migrates their schemas through an external migrator, then clears
 * cached messaging data and removes component folders that have no licence. It then imports
 * default records and settings through an external configuration manager, sets the authentication
 * mode and rewrites fixed URLs and paths stored in the databases. Progress flags on an
 * ApplicationInfo record, either loaded for the running assembly version or newly created, let the
 * guarded steps be skipped on later runs, and Main saves that record in its finally block even
 * after a failure. External tools run as child processes whose output is copied to the log and
 * whose nonzero exit code becomes an exception; some steps swallow their errors, while others
 * rethrow so that Main returns -1. With a command-line argument none of the steps run, and a
 * numeric first argument is returned as the exit code after a delay.
 */
using Dorneno.Kcs.Configuration.Entities;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Files.Entities;
using log4net;
using log4net.Config;
using NHibernate;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Xml;
using Dorneno.Kcs.Core.Global;
using System.Linq;
using System.Threading;

namespace Dorneno.Kcs.StartupTool
{
    /// <summary>
    /// All members are static, and the steps share only the lazily filled fields _log,
    /// _aldevikFolder and settingsDoc. The ApplicationInfo progress record is passed explicitly to
    /// the steps that need it.
    /// </summary>
    class Program
    {
        /// <summary>
        /// Kept in lower case because component folder suffixes are lower-cased before the Contains
        /// check, so a folder named "X.Beltalin" matches this value.
        /// </summary>
        private const string EMPLOYEE_BELTALIN = "beltalin";
        private const string EMPLOYEE_BELTALIN_LICENSE = "d5picture";
        /// <summary>
        /// Component folder suffixes that are always kept, whatever licenses are listed in
        /// ALDEVIK_Deployments.
        /// </summary>
        private static List<string> nativeDeployments = new List<string>()
        {
            "coordinator",
            "cdr",
            "native",
            "adfs",
            "ldap",
            "rss",
            "callerid",
            "cache",
            "cloudsync",
            "email",
            "print",
            "ews",
            "schedule",
            "receive",
            "send",
            "triggerlistener"
        };

        private static ILog _log = null;
        private static string _aldevikFolder = null;
        /// <summary>
        /// Name of the environment variable that SetAuthenticationMode writes; the value written is
        /// ADFS, OIDC or SAML2.
        /// </summary>
        private const string ALDEVIK_AuthenticationMode = "ALDEVIK_AuthenticationMode";

        /// <summary>
        /// Configures log4net from the application configuration on the first read only, then
        /// reuses one logger for Program on every later read. The first message in Main ("[Start]")
        /// therefore triggers the configuration; CheckConnectionsAndRetry writes only to the
        /// console, so the database wait happens before log4net is configured.
        /// </summary>
        private static ILog Logger
        {
            get
            {
                if (_log == null)
                {
                    XmlConfigurator.Configure();
                    _log = LogManager.GetLogger(typeof(Program));
                }
                return _log;
            }
        }

        /// <summary>
        /// Read once from ALDEVIK_Folder and cached, though an empty value is read again on the next
        /// access. All component and configuration paths are built from it.
        /// </summary>
        private static string ALDEVIKFolder
        {
            get
            {
                if (String.IsNullOrEmpty(_aldevikFolder))
                {
                    _aldevikFolder = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_Folder");
                    Logger.Debug("ALDEVIK folder: " + _aldevikFolder);
                }
                return _aldevikFolder;
            }
        }

        /// <summary>
        /// Scanned by DeleteUnlicensedComponentFolders and passed as the last argument to every
        /// RunConfig import. Like the two folder properties below, it is recomputed on each read
        /// from ALDEVIKFolder. If ALDEVIK_Folder is unset, Path.Combine receives null and throws.
        /// </summary>
        private static string ComponentsFolder
        {
            get
            {
                return Path.Combine(ALDEVIKFolder, "Components");
            }
        }

        /// <summary>
        /// Holds the configuration manager executable used by RunConfig and CommitSettings, and the
        /// Database.Migrator subfolder used by RunMigrator.
        /// </summary>
        private static string ConfigurationsFolder
        {
            get
            {
                return Path.Combine(ALDEVIKFolder, "Configurations");
            }
        }

        private static string ConfigurationBackup
        {
            get
            {
                return Path.Combine(ALDEVIKFolder, "ConfigurationBackup");
            }
        }

        static XmlDocument settingsDoc = null;
        /// <summary>
        /// Created on first read with only an empty Settings root element. CommitSettings saves its
        /// current content to a temporary file for the configuration manager.
        /// </summary>
        static XmlDocument XmlSettings
        {
            get
            {
                if (settingsDoc == null)
                {
                    settingsDoc = new XmlDocument();
                    settingsDoc.LoadXml("<Settings/>");
                }
                return settingsDoc;
            }
        }

        /// <summary>
        /// Returns 0 on success, -1 after any exception that reaches the catch, or the parsed first
        /// argument. Because the return value of Main becomes the process exit code, the
        /// Environment.ExitCode of 1 set in the catch is replaced by -1 on return. The database
        /// wait runs before any argument is looked at, so even the argument path waits at least 30
        /// seconds.
        /// </summary>
        static int Main(string[] args)
        {
            int result = 0;

            // Wait for database connections
            StartupTool.Program.CheckConnectionsAndRetry();

            Logger.Debug("[Start]");
            ApplicationInfo applicationInfo = null;
            try
            {
                // Without arguments, steps 1 to 8 run in order. An exception that escapes a step
                // skips all later steps, and only the flags already set on applicationInfo are
                // saved in finally.
                if (args.Length == 0)
                {
                    // A lookup failure throws here, so no step runs on a guessed first-install
                    // record.
                    applicationInfo = IsAldevikVersionInstalled();

                    // No stored row means a first install or a new version. A fresh record is
                    // started with its flags unset and tagged with the running assembly version,
                    // so that once it is saved the version lookup on the next start finds it.
                    if(applicationInfo == null)
                    {
                        // The full assembly version string stored here is the same value
                        // IsAldevikVersionInstalled compares, upper-cased, when it looks up the
                        // row.
                        applicationInfo = new ApplicationInfo { AldevikVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString()};
                        // Set only for a new record; a record loaded from the database keeps its
                        // stored date.
                        applicationInfo.LastChangedDate = DateTime.Now;
                    }

                    // Skipped if already migrated for a version
                    if (applicationInfo.IsDatabasesMigrated)
                    {
                        Logger.Debug("Skipped database migration");
                    }
                    else
                    {
                        Logger.Debug("[Start] UpgradeDatabases");
                        //Step 1 Upgrading Database
                        UpgradeDatabases();
                        // Set only after all four migrations return, so a failed migration leaves
                        // the flag unset and the whole upgrade reruns on the next start. A
                        // migrator executable that is not found counts as success here.
                        applicationInfo.IsDatabasesMigrated = true;
                        Logger.Debug("[End] UpgradeDatabases");
                    }

                    Logger.Debug("[Start] Clear saga and subscriptions");
                    //Step 2 Clearing saga and subscriptions
                    ClearSagaAndSubscription();
                    Logger.Debug("[End] Clear saga and subscriptions");

                    Logger.Debug("[Start] Delete unlicensed component folders");
                    //Step 3 Deleting unlicensed component folders
                    DeleteUnlicensedComponentFolders();
                    Logger.Debug("[End] Delete unlicensed component folders");

                    Logger.Debug("[Start] Importing/updating default records");
                    //Step 4 Importing default records
                    ImportDefaults(applicationInfo);
                    Logger.Debug("[End] Importing/updating default records");

                    Logger.Debug("[Start] Set Authentication Mode");
                    //Step 5 Setting authentication mode
                    SetAuthenticationMode();
                    Logger.Debug("[End] Set Authentication Mode");

                    // Skipped if already updated for a version
                    if (applicationInfo.IsConfigurationsUpdated)
                    {
                        Logger.Debug("Skipped configuration updation");
                    }
                    else
                    {
                        Logger.Debug("[Start] Writing settings");
                        //Step 6 Writing settings
                        CommitSettings();
                        applicationInfo.IsConfigurationsUpdated = true;
                        Logger.Debug("[End] Writing settings");
                    }

                    Logger.Debug("[Start] Change default urls");
                    //Step 7 Changing default urls
                    ChangeDefaultUrls();
                    Logger.Debug("[End] Change default urls");

                    Logger.Debug("[Start] Correct path location");
                    //Step 8 Correcting path location
                    CorrectPathLocation();
                    Logger.Debug("[End] Correct path location");
                }
                else
                {
                    Logger.Debug("Arguments found");
                    int arg = 0;
                    // A non-numeric first argument leaves result at 0 and returns without the
                    // delay. For example, args {"3"} waits 10 seconds and exits with 3.
                    // applicationInfo stays null on this path, so nothing is saved.
                    if (Int32.TryParse(args[0], out arg))
                    {
                        Logger.Debug("Argument: " + arg.ToString());
                        Thread.Sleep(10000);
                        result = arg;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                Console.WriteLine("Error : " + ex.Message + ex.StackTrace);
                result = -1;
                Environment.ExitCode = 1;
            }
            finally
            {
                // Runs on success and on failure alike, persisting whichever flags were set before
                // an exception. A null record, from the argument path or a failed version lookup,
                // is ignored by SaveApplicationInfo.
                SaveApplicationInfo(applicationInfo);
            }
            Logger.Debug("[End]");
            return result;
        }

        /// <summary>
        /// Migrates four databases in a fixed order: Native, CDR, Cache, then Report. One argument
        /// array is reused; its provider slot stays the same while the connection string and
        /// migration assembly change. The connection string in args[1] is left out of each log
        /// line. A failure in one migration stops the later ones and is rethrown to Main.
        /// </summary>
        private static void UpgradeDatabases()
        {
            String[] args = new String[3];
            try
            {
                // The migrator's provider follows the configured database type, as the installer
                // passes it.
                switch ((EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_DatabaseType") ?? "").ToUpperInvariant())
                {
                    case "ORA":
                        args[0] = "Oracle";
                        break;
                    case "MYS":
                        args[0] = "MySql";
                        break;
                    // The default covers an unset variable, which is mapped to an empty string
                    // above, and any unknown code. The match is case-insensitive, so "ora" also
                    // selects Oracle.
                    default:
                        args[0] = "SqlServer";
                        break;
                }
                //Native
                args[1] = EnvironmentVariablesManager.NativeConnectionString;
                args[2] = "Dorneno.Kcs.Databases.Native.dll";
                Logger.Debug("arg[0] " + args[0] + " arg[2] " + args[2]);
                RunMigrator(args);

                //CDR
                args[1] = EnvironmentVariablesManager.CDRConnectionString;
                args[2] = "Dorneno.Kcs.Databases.Cdr.dll";
                Logger.Debug("arg[0] " + args[0] + " arg[2] " + args[2]);
                RunMigrator(args);

                //Cache
                args[1] = EnvironmentVariablesManager.CacheConnectionString;
                args[2] = "Dorneno.Kcs.Databases.Cache.dll";
                Logger.Debug("arg[0] " + args[0] + " arg[2] " + args[2]);
                RunMigrator(args);

                //Report
                args[1] = EnvironmentVariablesManager.ReportConnectionString;
                args[2] = "Dorneno.Kcs.Databases.Report.dll";
                Logger.Debug("arg[0] " + args[0] + " arg[2] " + args[2]);
                RunMigrator(args);
            }
            catch (Exception ex)
            {
                Logger.Error("Error under UpgradeDatabases, while migrating DB schema");
                Console.WriteLine("Error under UpgradeDatabases, while migrating DB schema: " + ex.Message + ex.StackTrace);
                throw ex;
            }
        }

        /// <summary>
        /// Starts the migrator with each value quoted separately, so {"SqlServer", conn, "X.dll"}
        /// becomes "SqlServer" "conn" "X.dll", and copies its output to the log. If the executable
        /// is absent, the method only logs and returns, and UpgradeDatabases then treats that
        /// database as migrated.
        /// </summary>
        private static void RunMigrator(String[] args)
        {
            var inputFile = Path.Combine(ConfigurationsFolder, "Database.Migrator", "Dorneno.Kcs.Databases.MigratorApp.exe");
            Logger.Debug("migrator application file path " + inputFile);
            if (System.IO.File.Exists(inputFile))
            {
                var process = new Process();
                // Output redirection requires UseShellExecute to be false; CreateNoWindow keeps
                // the child from opening a console window.
                process.StartInfo = new ProcessStartInfo(inputFile, "\"" + String.Join("\" \"", args) + "\"")
                {
                    CreateNoWindow = true,
                    UseShellExecute = false,
                    RedirectStandardError = true,
                    RedirectStandardOutput = true
                };
                process.Start();

                var startTime = DateTime.Now;
                // ReadToEnd blocks until the child closes its standard output, which normally
                // happens when it exits, so the loop body usually runs once. The 300-second check
                // is reached only after both reads have returned.
                while (!process.HasExited)
                {
                    // Standard error is read in the background while standard output is read, so
                    // neither pipe can fill up and stall the child.
                    var errorTask = process.StandardError.ReadToEndAsync();
                    String outputText = process.StandardOutput.ReadToEnd();
                    String errorText = errorTask.Result;
                    if (outputText.Length > 0)
                    {
                        Logger.Debug(outputText);
                    }

                    if (errorText.Length > 0)
                    {
                        Logger.Error(errorText);
                    }
                    System.Threading.Thread.Sleep(1000);
                    // On timeout the loop stops without ending the child process.
                    if (DateTime.Now.Subtract(startTime).TotalSeconds > 300)
                    {
                        Logger.Error("Migrator execution timed out");
                        break;
                    }
                }
                // A child still running after the timeout has no exit code. It is treated as 0, so
                // no exception is thrown for it.
                var exitCode = process.HasExited ? process.ExitCode : 0;
                // Close releases the process handles and redirected streams; it does not end a
                // child that is still running.
                process.Close();
                if (exitCode != 0)
                {
                    throw new Exception("Migrator failed with exit code " + exitCode);
                }
            }
            else
            {
                Logger.Debug("File " + inputFile + "not found.");
            }
            // Logged both when the migrator ran and when it was not found; a nonzero exit code
            // of the child is thrown above instead.
            Logger.Debug("Migrator has exited");
        }

        /// <summary>
        /// Runs up to eight configuration imports grouped under three flags of applicationInfo.
        /// Each flag is set right after its group succeeds, so a thrown failure leaves that group
        /// and any later groups pending for the next start. UpdateApplicationSettingsXml has no
        /// flag of its own and runs only when at least one of the first two imports ran in this
        /// call.
        /// </summary>
        private static void ImportDefaults(ApplicationInfo applicationInfo)
        {
            try
            {
                bool IsChanged = false;
                if (applicationInfo.IsApplicationSettingsImported)
                {
                    Logger.Debug("Skipped application settings import");
                }
                else
                {
                    RunConfig("ApplicationSettings");
                    applicationInfo.IsApplicationSettingsImported = true;
                    IsChanged = true;
                }

                if (applicationInfo.IsHandlerSettingsImported)
                {
                    Logger.Debug("Skipped handler settings import");
                }
                else
                {
                    RunConfig("HandlerSettings");
                    applicationInfo.IsHandlerSettingsImported = true;
                    IsChanged = true;
                }

                // For example, if application settings were already imported but handler settings
                // were not, only HandlerSettings runs, IsChanged becomes true and the XML update
                // follows. If both were already imported, the update is skipped.
                if(IsChanged)
                {
                    RunConfig("UpdateApplicationSettingsXml");
                }

                if (applicationInfo.IsPrivilegesImported)
                {
                    Logger.Debug("Skipped privileges import");
                }
                else
                {
                // These five imports run in this order and share one flag. If, say, ReportDetail
                // fails, SchemaData, MasterPrivileges and CultureString run again on the next
                // start.
                RunConfig("SchemaData");
                RunConfig("MasterPrivileges");
                RunConfig("CultureString");
                RunConfig("ReportDetail");
                RunConfig("FullPrivilegeSet");
                    applicationInfo.IsPrivilegesImported = true;
                } 
            }
            catch (Exception ex)
            {
                Logger.Error("Error under ImportDefaults");
                Console.WriteLine("Error under ImportDefaults: " + ex.Message + ex.StackTrace);
                throw ex;
            }
        }

        /// <summary>
        /// Runs the configuration manager's Import command for one data type against the native
        /// database, passing ComponentsFolder as the last argument. It throws when the child exits
        /// with a nonzero code. The provider argument is the fixed value SqlServer, and the
        /// connection string in args[2] is left out of the debug line. Output handling follows the
        /// same pattern as RunMigrator, with a 120-second limit.
        /// </summary>
        private static void RunConfig(string type)
        {
            var args = new String[5];
            Logger.DebugFormat("Running config application for [{0}]", type);
            args[0] = "Import";
            args[1] = "SqlServer";
            args[2] = EnvironmentVariablesManager.NativeConnectionString;
            args[3] = type;
            args[4] = ComponentsFolder;
            Logger.DebugFormat("arg[0] - {0}, arg[1] - {1}, arg[3] - {2}, arg[4] - {3}",
                        args[0],
                        args[1],
                        args[3],
                        args[4]);

            var process = new Process();
            // Unlike RunMigrator, this makes no existence check. A missing executable makes
            // Process.Start throw, and the exception reaches ImportDefaults.
            process.StartInfo = new ProcessStartInfo(Path.Combine(ConfigurationsFolder, "Dorneno.Kcs.Configuration.Manager.exe"), "\"" + String.Join("\" \"", args) + "\"")
            {
                CreateNoWindow = true,
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true
            };
            process.Start();

            var startTime = DateTime.Now;
            while (!process.HasExited)
            {
                var errorTask = process.StandardError.ReadToEndAsync();
                String outputText = process.StandardOutput.ReadToEnd();
                String errorText = errorTask.Result;
                if (outputText.Length > 0)
                {
                    Logger.Debug(outputText);
                }

                if (errorText.Length > 0)
                {
                    Logger.Error(errorText);
                }
                System.Threading.Thread.Sleep(1000);
                if (DateTime.Now.Subtract(startTime).TotalSeconds > 120)
                {
                    Logger.Error("Config execution timed out");
                    break;
                }
            }
            Logger.Debug("Config has exited");
            // A child still running after 120 seconds counts as exit code 0 and raises no
            // exception.
            var exitCode = process.HasExited ? process.ExitCode : 0;
            process.Close();
            if (exitCode != 0)
            {
                throw new Exception("Config application for [" + type + "] failed with exit code " + exitCode);
            }
        }
        /// <summary>
        /// Saves XmlSettings to a new temporary file and asks the configuration manager's
        /// UpdateConfiguration command to apply that file to the native database, allowing up to
        /// 500 seconds. A nonzero exit code throws, which Main turns into -1 with
        /// IsConfigurationsUpdated left unset.
        /// </summary>
        private static void CommitSettings()
        {
            var args = new String[4];
            args[0] = "UpdateConfiguration";
            args[1] = "SqlServer";
            args[2] = EnvironmentVariablesManager.NativeConnectionString;
            // GetTempFileName creates a new empty file on each call; it is deleted once the
            // configuration manager has exited.
            var path = Path.GetTempFileName();
            args[3] = path;
            Logger.Debug("while saving the xml value " + XmlSettings.ToString());
            // Save overwrites the empty temporary file with the document, so the child reads
            // exactly the current XmlSettings.
            XmlSettings.Save(path);
            Logger.DebugFormat("Running config app to alter configuration setting, arguments: {0}, {1}", args[0], args[1]);

            var process = new Process();
            process.StartInfo = new ProcessStartInfo(Path.Combine(ConfigurationsFolder, "Dorneno.Kcs.Configuration.Manager.exe"), "\"" + String.Join("\" \"", args) + "\"")
            {
                CreateNoWindow = true,
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true
            };
            process.Start();

            var startTime = DateTime.Now;
            while (!process.HasExited)
            {
                var errorTask = process.StandardError.ReadToEndAsync();
                String outputText = process.StandardOutput.ReadToEnd();
                String errorText = errorTask.Result;
                if (outputText.Length > 0)
                {
                    Logger.Debug(outputText);
                }

                if (errorText.Length > 0)
                {
                    Logger.Error(errorText);
                }
                System.Threading.Thread.Sleep(1000);
                if (DateTime.Now.Subtract(startTime).TotalSeconds > 500)
                {
                    Logger.Error("Config execution timed out");
                    break;
                }
            }
            Logger.Debug("Config has exited");
            var exitCode = process.HasExited ? process.ExitCode : 0;
            if (process.HasExited)
            {
                // Deleted only after the child has exited. After a timeout the child is still
                // running, so the file is left in place.
                System.IO.File.Delete(path);
            }
            process.Close();
            if (exitCode != 0)
            {
                throw new Exception("Config application for [UpdateConfiguration] failed with exit code " + exitCode);
            }
        }

        /// <summary>
        /// Empties the SagaData table and removes subscriber rows in the cache database inside one
        /// transaction, so both deletes are committed together. Any error is logged and swallowed,
        /// and Main goes on to the next step even if nothing was deleted.
        /// </summary>
        public static void ClearSagaAndSubscription()
        {

            try
            {
                using (var persistenceManager = new PersistenceManager())
                {
                    using (var pm = persistenceManager.CachePersistenceManager())
                    {
                        using (pm.Session.BeginTransaction())
                        {
                            pm.Session.CreateSQLQuery("delete from SagaData").SetTimeout(-1).ExecuteUpdate();
                            // Only subscribers whose upper-cased ID starts with the phone-messages
                            // prefix are kept. Because upper() is applied first, an ID that has
                            // this prefix in lower case is kept as well.
                            pm.Session.CreateSQLQuery("delete from Subscriber where upper(ID) NOT LIKE 'DORNENO.KCS.PHONE.MESSAGES.%'").ExecuteUpdate();
                            // If either delete throws, Commit is skipped, and disposing the
                            // uncommitted NHibernate transaction rolls back the first delete.
                            pm.Session.Transaction.Commit();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                Console.WriteLine("Error under ClearSagaAndSubscription: " + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Deletes each folder under Components whose last dot-separated name part is neither a
        /// built-in deployment nor one of the licensed deployments. It then deletes the
        /// configuration variables of those folders. Nothing is removed when ALDEVIK_Deployments is
        /// empty or none of its entries contains a dot.
        /// </summary>
        public static void DeleteUnlicensedComponentFolders()
        {
            try
            {
                var deploymentList = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_Deployments");

                if (!string.IsNullOrEmpty(deploymentList))
                {
                    Logger.Debug("Deployment list: " + deploymentList);
                    var unlicensedComponents = new List<string>();
                    // Entries are separated by semicolons and lower-cased before matching. For
                    // example "x.handlers.d5picture;y.ldap" becomes the licensed names "beltalin"
                    // and "ldap".
                    var licensedDeployments = deploymentList.ToLowerInvariant().Split(';');
                    if (licensedDeployments != null && licensedDeployments.Length > 0)
                    {
                        var licensedDeploymentsListConvertedToNativeDeployments = new List<string>();
                        foreach (var nextLicensedDeployment in licensedDeployments)
                        {
                            var splittedDeploymentName = nextLicensedDeployment.Split(new char[] { '.' });
                            // Entries with no dot, and the empty entry left by a trailing
                            // semicolon, have only one part and are ignored.
                            if (splittedDeploymentName != null && splittedDeploymentName.Length > 1)
                            {
                                // The license entry named d5picture maps to the folder suffix
                                // beltalin, so that folder is kept when the picture license is
                                // present.
                                if (string.Compare(splittedDeploymentName[splittedDeploymentName.Length - 1], EMPLOYEE_BELTALIN_LICENSE, StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                    licensedDeploymentsListConvertedToNativeDeployments.Add(EMPLOYEE_BELTALIN);
                                }
                                else
                                {
                                    licensedDeploymentsListConvertedToNativeDeployments.Add(splittedDeploymentName[splittedDeploymentName.Length - 1]);
                                }
                            }
                        }
                        // If no entry contributed a suffix, no folder is touched, so a list made
                        // only of undotted names deletes nothing.
                        if (licensedDeploymentsListConvertedToNativeDeployments != null && licensedDeploymentsListConvertedToNativeDeployments.Count > 0)
                        {
                            var componentFolders = Directory.GetDirectories(ComponentsFolder);
                            if (componentFolders != null && componentFolders.Length > 0)
                            {
                                foreach (var nextComponentFolder in componentFolders)
                                {
                                    var nextDirectory = new DirectoryInfo(nextComponentFolder);
                                    // Only the folder's last dot part is compared, lower-cased; a
                                    // name with no dot is compared whole. For example, with
                                    // licences "a.handlers.ews;b.sms", the folder "C.Handlers.Sms"
                                    // is kept as licensed, "C.Cdr" is kept as native and
                                    // "C.Handlers.Fax" is deleted.
                                    var splittedDirectoryName = nextDirectory.Name.ToLowerInvariant().Split(new char[] { '.' });

                                    if (!nativeDeployments.Contains(splittedDirectoryName[splittedDirectoryName.Length - 1])
                                            && !licensedDeploymentsListConvertedToNativeDeployments.Contains(splittedDirectoryName[splittedDirectoryName.Length - 1]))
                                    {
                                        Logger.Debug("Component: " + nextDirectory.Name + " not found on native or licensed integrations so deleting directory and configurations from database");
                                        // Deletion is recursive and happens before the database
                                        // cleanup. If a deletion throws, the catch ends the loop,
                                        // and the configuration rows of folders already removed
                                        // are not deleted.
                                        nextDirectory.Delete(true);
                                        // The folder name keeps its original case;
                                        // DeleteUnlicensedConfigurationSettings makes the match
                                        // against Fqdn case-insensitive.
                                        unlicensedComponents.Add(nextDirectory.Name);
                                    }
                                }
                                DeleteUnlicensedConfigurationSettings(unlicensedComponents);
                            }
                        }
                    }
                }
                else
                {
                    Logger.Debug("Deployment list is empty");
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Error under DeleteUnlicensedComponentFolders");
                Logger.Error(ex);
                Console.WriteLine("Error under DeleteUnlicensedComponentFolders: " + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Deletes ConfigurationVariable rows in the native database whose upper-cased Fqdn equals
        /// one of the given folder names, inside one transaction. Null or empty input does nothing.
        /// Errors are logged and swallowed, so a failure here leaves the folders deleted while
        /// their rows remain.
        /// </summary>
        public static void DeleteUnlicensedConfigurationSettings(List<string> unlicensedComponents)
        {
            Logger.Debug("[Start] DeleteUnlicensedConfigurationSettings");
            try
            {
                if (unlicensedComponents != null && unlicensedComponents.Count > 0)
                {
                    using (var persistenceManager = new PersistenceManager())
                    {
                        using (var pm = persistenceManager.NativePersistenceManager())
                        {
                            using (pm.Session.BeginTransaction())
                            {
                                string fqdns = string.Empty;
                                var fqdnList = new List<string>();
                                foreach (var nextComponentDirectory in unlicensedComponents)
                                {
                                    // The quoted, comma-joined string is used only for the log
                                    // line and the emptiness check; the query binds fqdnList as a
                                    // parameter list. For example, ["A.X", "B.Y"] is logged as
                                    // 'A.X','B.Y'.
                                    fqdns += "'" + nextComponentDirectory + "',";
                                    fqdnList.Add(nextComponentDirectory.ToUpperInvariant());
                                }
                                fqdns = fqdns.TrimEnd(',').ToUpperInvariant();
                                if (!string.IsNullOrEmpty(fqdns))
                                {
                                    Logger.Debug("Unlicensed component list fqdns: " + fqdns);
                                    pm.Session.CreateSQLQuery("delete from ConfigurationVariable where upper(Fqdn) IN (:Fqdns)").SetParameterList("Fqdns", fqdnList).ExecuteUpdate();
                                    pm.Session.Transaction.Commit();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Error under DeleteUnlicensedConfigurationSettings");
                Logger.Error(ex);
                Console.WriteLine("Error under DeleteUnlicensedConfigurationSettings: " + ex.Message + ex.StackTrace);
            }
            Logger.Debug("[End] DeleteUnlicensedConfigurationSettings");
        }

        /// <summary>
        /// Sets ALDEVIK_AuthenticationMode from the first match in ALDEVIK_Deployments, checked in the
        /// order ADFS, OIDC, SAML2. If none matches, the variable is left unchanged, so an earlier
        /// mode stays in effect.
        /// </summary>
        public static void SetAuthenticationMode()
        {
            try
            {
                var deploymentList = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_Deployments");

                if (!string.IsNullOrEmpty(deploymentList))
                {
                    Logger.Debug("Deployment list: " + deploymentList);
                    // Matching is by substring on the whole lower-cased list, so an entry only
                    // needs to contain a handler name. An entry naming the OIDC handler sets OIDC
                    // unless the ADFS handler name also appears anywhere in the list.
                    deploymentList = deploymentList.ToLowerInvariant();
                    if(deploymentList.Contains("dorneno.kcs.handlers.authenticationhandlers.adfs"))
                    {
                        EnvironmentVariablesManager.SetEnvironmentVariable(ALDEVIK_AuthenticationMode, "ADFS");
                    } else if(deploymentList.Contains("dorneno.kcs.handlers.authenticationhandlers.oidc")) {
                        EnvironmentVariablesManager.SetEnvironmentVariable(ALDEVIK_AuthenticationMode, "OIDC");
                    } else if (deploymentList.Contains("dorneno.kcs.handlers.authenticationhandlers.saml2")) {
                        EnvironmentVariablesManager.SetEnvironmentVariable(ALDEVIK_AuthenticationMode, "SAML2");
                    }
                }
                else
                {
                    Logger.Debug("Deployment list is empty");
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Error while setting Authentication mode");
                Logger.Error(ex);
                Console.WriteLine("Error  while setting Authentication mode: " + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Loads five application settings and two configuration variables from the native database
        /// by case-insensitive key. Each one whose value differs from a fixed target is
        /// overwritten, and only changed entities are saved. Because the value comparison ignores
        /// case, a stored value that differs only in letter case is left as it is. Keys missing
        /// from the database are not processed. Errors are rethrown, so a failure here makes Main
        /// return -1.
        /// </summary>
        public static void ChangeDefaultUrls()
        {
            try
            {
                using (var persistenceManager = new PersistenceManager())
                {
                    using (var pm = persistenceManager.NativePersistenceManager())
                    {
                        var keys = new List<string> { "ODATABASEURL", "KCSAPPLICATIONURL", "EMPLOYEEPICTURECACHEPATH", "ENTITYTEMPLATEPATH", "SPELLCHECKDICTIONARYPATH" };
                        // Comparing upper(a.Key) with upper-case parameters makes the lookup
                        // case-insensitive. The switch below upper-cases the key again to pick the
                        // target value.
                        var iqueryApplicationSetting = pm.Session.CreateQuery("SELECT a FROM Dorneno.Kcs.Configuration.Entities.ApplicationSetting a WHERE upper(a.Key) in (:Keys)");
                        iqueryApplicationSetting.SetParameterList("Keys", keys);
                        iqueryApplicationSetting.SetTimeout(-1);
                        var applicationSettings = iqueryApplicationSetting.List<ApplicationSetting>();

                        if (applicationSettings != null && applicationSettings.Count > 0)
                        {
                            Logger.Debug("Found application settings");
                            foreach (var applicationSetting in applicationSettings)
                            {
                                var isChanged = false;
                                if (applicationSetting != null)
                                {
                                    if (!string.IsNullOrEmpty(applicationSetting.Key))
                                    {
                                        switch (applicationSetting.Key.ToUpperInvariant())
                                        {
                                            case "ODATABASEURL":
                                                var odataUrl = "http://jkcfrontend/Dorneno.Kcs.SystemComponents.WebApi/odata/";
                                                if (string.Compare(applicationSetting.Value, odataUrl, StringComparison.OrdinalIgnoreCase) != 0)
                                                {
                                                    Logger.Debug("Changing odatabase url");
                                                    applicationSetting.Value = odataUrl;
                                                    isChanged = true;
                                                }
                                                break;
                                            case "KCSAPPLICATIONURL":
                                                var aldevikApplicationUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_ApplicationUrl");
                                                if (!string.IsNullOrEmpty(aldevikApplicationUrl))
                                                {
                                                    Logger.Debug("ALDEVIK_ApplicationUrl environment variable :" + aldevikApplicationUrl);
                                                    //If protocol is not specified than add https
                                                    if (!aldevikApplicationUrl.StartsWith("http", StringComparison.OrdinalIgnoreCase))
                                                    {
                                                        aldevikApplicationUrl = "https://" + aldevikApplicationUrl;
                                                    }
                                                    if (string.Compare(applicationSetting.Value, aldevikApplicationUrl, StringComparison.OrdinalIgnoreCase) != 0)
                                                    {
                                                        Logger.Debug("Changing application url");
                                                        applicationSetting.Value = aldevikApplicationUrl;
                                                        isChanged = true;
                                                    }
                                                }
                                                else
                                                {
                                                    // With no variable set, the stored application URL
                                                    // is kept as it is.
                                                    Logger.Debug("ALDEVIK_ApplicationUrl environment variable is empty");
                                                }
                                                break;
                                            case "EMPLOYEEPICTURECACHEPATH":
                                                if (string.Compare(applicationSetting.Value, "C:\\JOINKLANTCONTACT\\WEB\\DORNENO.KCS.WEB\\ASSETS\\IMAGES\\EMPLOYEE", StringComparison.OrdinalIgnoreCase) != 0)
                                                {
                                                    Logger.Debug("Changing employee picture cache path");
                                                    applicationSetting.Value = "C:\\JOINKLANTCONTACT\\WEB\\DORNENO.KCS.WEB\\ASSETS\\IMAGES\\EMPLOYEE";
                                                    isChanged = true;
                                                }
                                                break;
                                            case "ENTITYTEMPLATEPATH":
                                                if (string.Compare(applicationSetting.Value, "C:\\JOINKLANTCONTACT\\RESOURCES\\ENTITYTEMPLATE\\", StringComparison.OrdinalIgnoreCase) != 0)
                                                {
                                                    Logger.Debug("Changing entity template path");
                                                    applicationSetting.Value = "C:\\JOINKLANTCONTACT\\RESOURCES\\ENTITYTEMPLATE\\";
                                                    isChanged = true;
                                                }
                                                break;
                                            case "SPELLCHECKDICTIONARYPATH":
                                                if (string.Compare(applicationSetting.Value, "C:\\JOINKLANTCONTACT\\RESOURCES\\SPELLDICTIONARY", StringComparison.OrdinalIgnoreCase) != 0)
                                                {
                                                    Logger.Debug("Changing spell check dictionary path");
                                                    applicationSetting.Value = "C:\\JOINKLANTCONTACT\\RESOURCES\\SPELLDICTIONARY";
                                                    isChanged = true;
                                                }
                                                break;
                                            default:
                                                break;
                                        }
                                        if (isChanged)
                                        {
                                            pm.Save(applicationSetting);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            Logger.Debug("Application settings not found");
                        }

                        // The same list variable is reused for the configuration variable names,
                        // which are matched on Name rather than Key.
                        keys = new List<string> { "EDPSERVICEURL", "FILEUPLOADPATH" };
                        var iqueryConfigurationVariable = pm.Session.CreateQuery("SELECT c FROM Dorneno.Kcs.Configuration.Entities.ConfigurationVariable c WHERE upper(c.Name) in (:Keys)");
                        iqueryConfigurationVariable.SetParameterList("Keys", keys);
                        iqueryConfigurationVariable.SetTimeout(-1);
                        var configurationVariables = iqueryConfigurationVariable.List<ConfigurationVariable>();

                        if (configurationVariables != null && configurationVariables.Count > 0)
                        {
                            Logger.Debug("Found integration settings");
                            foreach (var configurationVariable in configurationVariables)
                            {
                                var isChanged = false;
                                if (configurationVariable != null)
                                {
                                    if (!string.IsNullOrEmpty(configurationVariable.Name))
                                    {
                                        switch (configurationVariable.Name.ToUpperInvariant())
                                        {
                                            case "EDPSERVICEURL":
                                                // The target is encrypted before the comparison, so
                                                // the stored value is compared with, and replaced
                                                // by, the output of Cryptographer.Encrypt.
                                                var edpUrl = Cryptographer.Encrypt("http://jkcfrontend/Dorneno.Integrations.Edp/Kcs.svc");
                                                if (string.Compare(configurationVariable.Value, edpUrl, StringComparison.OrdinalIgnoreCase) != 0)
                                                {
                                                    Logger.Debug("Changing edp service url");
                                                    configurationVariable.Value = edpUrl;
                                                    isChanged = true;
                                                }
                                                break;
                                            case "FILEUPLOADPATH":
                                                if (string.Compare(configurationVariable.Value, "C:\\JOINKLANTCONTACT\\FILES\\", StringComparison.OrdinalIgnoreCase) != 0)
                                                {
                                                    Logger.Debug("Changing file entity cdr's file upload path configuration");
                                                    configurationVariable.Value = "C:\\JOINKLANTCONTACT\\FILES\\";
                                                    isChanged = true;
                                                }
                                                break;
                                            default:
                                                break;
                                        }
                                        if (isChanged)
                                        {
                                            pm.Save(configurationVariable);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            Logger.Debug("Integration settings not found");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Error under ChangeDefaultUrls");
                Console.WriteLine("Error under ChangeDefaultUrls: " + ex.Message + ex.StackTrace);
                throw ex;
            }
        }

        /// <summary>
        /// Delegates to CorrectFileEntityPathLocation; its exceptions pass through to Main.
        /// </summary>
        public static void CorrectPathLocation()
        {
            CorrectFileEntityPathLocation();
        }

        /// <summary>
        /// For each file record in the CDR database with AttachmentType 0, moves the stored path
        /// into the fixed files folder and keeps only the file name. Records whose upper-cased path
        /// already contains that folder are not loaded. All loaded records go to one Save call,
        /// including records with an empty path, which are left unchanged. Errors are rethrown to
        /// Main.
        /// </summary>
        public static void CorrectFileEntityPathLocation()
        {
            try
            {
                using (var persistenceManager = new PersistenceManager())
                {
                    using (var pm = persistenceManager.CdrPersistenceManager())
                    {
                        var iQuery = pm.Session.CreateQuery("SELECT f FROM Dorneno.Kcs.Files.Entities.FileEntity f WHERE f.AttachmentType = 0 AND upper(f.Path) NOT LIKE '%C:\\JOINKLANTCONTACT\\FILES\\%'");
                        iQuery.SetTimeout(-1);
                        var files = iQuery.List<FileEntity>();

                        if (files != null && files.Count > 0)
                        {
                            Logger.Debug("Found file records with incorrect location path, " + files.Count);
                            foreach (var file in files)
                            {
                                if (!string.IsNullOrEmpty(file.Path))
                                {
                                    // For example, "D:\OLD\DOCS\report.pdf" becomes
                                    // "C:\JOINKLANTCONTACT\FILES\report.pdf". Files with the same
                                    // name from different folders end up with the same path.
                                    var fileName = Path.GetFileName(file.Path);
                                    file.Path = Path.Combine("C:\\JOINKLANTCONTACT\\FILES\\", fileName);
                                }
                            }
                            pm.Save(files);
                        }
                        else
                        {
                            Logger.Debug("File records not found with incorrect location path");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Error under CorrectFileEntityPathLocation");
                Console.WriteLine("Error under CorrectFileEntityPathLocation: " + ex.Message + ex.StackTrace);
                throw ex;
            }
        }

        /// <summary>
        /// Returns the ApplicationInfo row for this assembly's version, or null if the table does
        /// not exist yet, the database cannot tell (no INFORMATION_SCHEMA) or no row matches; a
        /// failed lookup is rethrown. In each null case Main
        /// starts a new record with all steps pending.
        /// </summary>
        public static ApplicationInfo IsAldevikVersionInstalled()
        {
            Logger.Debug("[Start] IsAldevikVersionInstalled");
            ApplicationInfo app = null;
            try
            {
                using (var persistenceManager = new PersistenceManager())
                {
                    using (var pm = persistenceManager.NativePersistenceManager())
                    {
                        using (pm.Session.BeginTransaction())
                        {
                            // Checking INFORMATION_SCHEMA first keeps a first install, where the
                            // table does not exist yet in this database, from failing the query.
                            var iQueryTableExists = pm.Session.CreateSQLQuery("SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'APPLICATIONINFO' AND (TABLE_SCHEMA = :Database OR TABLE_CATALOG = :Database)");
                            // SQL Server reports the database name as TABLE_CATALOG and MySQL
                            // reports it as TABLE_SCHEMA, so a match on either column counts.
                            iQueryTableExists.SetParameter("Database", pm.Session.Connection.Database);
                            IList<object> tableInfo = null;
                            try
                            {
                                tableInfo = iQueryTableExists.List<object>();
                            }
                            catch (Exception ex)
                            {
                                // A database without INFORMATION_SCHEMA (Oracle) cannot tell; as
                                // before, the steps then run as on a first install.
                                Logger.Error(ex);
                            }
                            if(tableInfo != null && tableInfo.Count > 0)
                            {
                                // The version is compared upper-cased, and if several rows match,
                                // the first one returned is used.
                                var iQuery = pm.Session.CreateQuery("SELECT a FROM Dorneno.Kcs.Configuration.Entities.ApplicationInfo a WHERE upper(a.AldevikVersion) = :Version");
                                iQuery.SetParameter("Version", Assembly.GetExecutingAssembly().GetName().Version.ToString().ToUpperInvariant());
                                iQuery.SetTimeout(-1);
                                var list = iQuery.List<ApplicationInfo>();
                                if (list != null && list.Count > 0)
                                {
                                    app = list[0];
                                    Logger.Debug("Version: " + list[0].AldevikVersion + " already exists in a database so migration not required");
                                }
                                else
                                {
                                    Logger.Debug("Version: " + Assembly.GetExecutingAssembly().GetName().Version.ToString() + " do not exists in a database");
                                }
                            }
                            else
                            {
                                Logger.Debug("Table ApplicationInfo doesn't exists");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Error under IsAldevikVersionInstalled");
                Logger.Error(ex);
                Console.WriteLine("Error under IsAldevikVersionInstalled: " + ex.Message + ex.StackTrace);
                // A bare throw keeps the original stack trace. Main then returns -1 with
                // applicationInfo still null, so no record is saved.
                throw;
            }
            Logger.Debug("[End] IsAldevikVersionInstalled");
            return app;
        }

        /// <summary>
        /// Saves the record through the native persistence manager, whether Main loaded it or
        /// created it. Errors are logged and swallowed, so a failed save does not change the exit
        /// code. In that case the flags are not stored, and the guarded steps run again on the next
        /// start.
        /// </summary>
        public static void SaveApplicationInfo(ApplicationInfo applicationInfo)
        {
            Logger.Debug("[Start] SaveApplicationInfo");
            try
            {
                if (applicationInfo != null)
                {
                    using (var persistenceManager = new PersistenceManager())
                    {
                        using (var pm = persistenceManager.NativePersistenceManager())
                        {
                            Logger.Debug("Saving application info for version: " + applicationInfo.AldevikVersion);
                            pm.Save<ApplicationInfo>(applicationInfo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Error under SaveApplicationInfo");
                Logger.Error(ex);
                Console.WriteLine("Error under SaveApplicationInfo: " + ex.Message + ex.StackTrace);
            }
            Logger.Debug("[End] SaveApplicationInfo");
        }

        /// <summary>
        /// Sleeps before each check, then stops at the first healthy check or after 25 failed
        /// checks. It returns normally in both cases, so Main proceeds even if the databases never
        /// answered. Random.Next(30, 45) yields 30 to 44 seconds, so a healthy system still waits
        /// at least 30 seconds, and 25 failures take between 750 and 1100 seconds.
        /// </summary>
        public static void CheckConnectionsAndRetry()
        {
            var random = new Random();
            var retryCount = 0;
            do
            {
                var secondsToWait = random.Next(30, 45);
                Console.WriteLine("Wait: " + secondsToWait + " seconds for database connection");
                Thread.Sleep(secondsToWait * 1000);

                if (StringFunctions.CheckDatabaseConnection())
                {
                    Console.WriteLine("Database connections are healthy");
                    break;
                }
                retryCount++;
            }
            while(retryCount < 25);
        }
    }
}
