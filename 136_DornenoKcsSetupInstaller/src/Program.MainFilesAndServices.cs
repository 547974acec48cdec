/*
 * Installs or upgrades the application from a packaged archive and manages the Windows services it
 * depends on. Main reads the settings file named by the arguments and starts stopping services on
 * a background task. Meanwhile it unpacks the archive into a new folder under C:\ and waits for
 * that task before it kills processes, stops IIS and copies files. It then runs configuration,
 * migration, import and service steps in a fixed order, with separate branches for upgrade and
 * fresh install. The static fields args, Settings, outputDirectory, localFolder and
 * unpackRootFolder are assigned early in Main and read by the helpers, so those helpers need Main
 * to have set them first. The finally block deletes the unpacked tree whether or not the run
 * succeeded.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Dorneno.Kcs.Setup.Common;
using log4net;
using log4net.Config;
using Microsoft.Win32;
using Dorneno.Kcs.Core.Global;
using ICSharpCode.SharpZipLib.Zip;
using System.Management;

namespace Dorneno.Kcs.Setup.Installer
{
    internal partial class Program
    {
        /// <summary>
        /// When the deployment service folder does not exist yet it is copied whole, including its
        /// .exe.config. Otherwise every file is refreshed except
        /// Dorneno.Kcs.Deployment.Service.exe.config, so the installed service configuration is
        /// kept.
        /// </summary>
        private static void CopyComponentsFiles()
        {
            // The test is on the installed components folder. If the unpacked output has no
            // service folder either, nothing is copied for the service.
            if (!Directory.Exists(Path.Combine(ComponentsFolder, "Dorneno.Kcs.Deployment.Service")))
            {
                if (Directory.Exists(Path.Combine(outputDirectory, "Dorneno.Kcs.Deployment.Service")))
                {
                    // overwriteexisting is false here, but the target folder is new, so every
                    // file, including the service .exe.config, ends up in place.
                    CopyDirectory(Path.Combine(outputDirectory, "Dorneno.Kcs.Deployment.Service"), Path.Combine(ComponentsFolder, "Dorneno.Kcs.Deployment.Service"), false);
                }
            }
            else
            {
                // Overwrite is true, so the newer service binary replaces the installed one. The
                // destination folder is known to exist in this branch.
                File.Copy(Path.Combine(outputDirectory, "Dorneno.Kcs.Deployment.Service", "Dorneno.Kcs.Deployment.Service.exe"), Path.Combine(ComponentsFolder, "Dorneno.Kcs.Deployment.Service", "Dorneno.Kcs.Deployment.Service.exe"), true);
                // Only top-level files are listed, so subfolders of the service folder are not
                // refreshed in this branch.
                var serviceFiles = Directory.GetFiles(Path.Combine(outputDirectory, "Dorneno.Kcs.Deployment.Service"));
                foreach (var serviceFile in serviceFiles)
                {
                    if (!string.IsNullOrEmpty(serviceFile))
                    {
                        // The name is the text after the last backslash, for example
                        // "C:\out\svc\a.dll" gives "a.dll".
                        var strValues = serviceFile.Split('\\');
                        var fileName = strValues.Length > 0 ? strValues[strValues.Length - 1] : string.Empty;
                        // The comparison ignores case, so a config named in any mix of upper and
                        // lower case is still kept untouched.
                        if (!string.IsNullOrEmpty(fileName) && string.Compare(fileName, "Dorneno.Kcs.Deployment.Service.exe.config", StringComparison.OrdinalIgnoreCase) != 0)
                        {
                            File.Copy(Path.Combine(outputDirectory, "Dorneno.Kcs.Deployment.Service", fileName), Path.Combine(ComponentsFolder, "Dorneno.Kcs.Deployment.Service", fileName), true);
                        }
                    }
                }
            }

            // localFolder has already been moved down to the real package root in Main. If it has
            // no Components subfolder, GetDirectories throws and the exception reaches Main's
            // catch.
            var componetsFolders = Directory.GetDirectories(Path.Combine(localFolder, "Components"));
            if (componetsFolders != null && componetsFolders.Length > 0)
            {
                string database;
                // On upgrade the database type comes from the existing environment; on a fresh
                // install it comes from the "database" setting.
                if (IsUpgrade())
                {
                    database = EnvironmentVariableManager.DatabaseType;
                }
                else
                {
                    database = Settings["database"];
                }

                // Licensed component names are joined with "|". Each folder is then matched
                // against this text as a case-insensitive substring.
                var toBeInstalledComponents = string.Join("|", GetToBeInstalledComponents(true));
                logger.DebugFormat("Component(s) to be installed - [{0}]", toBeInstalledComponents);

                foreach (var folder in componetsFolders)
                {
                    DirectoryInfo component = new DirectoryInfo(folder);
                    // When the component is already installed, .CONFIG joins the ignored
                    // extensions so its installed configuration is kept. A new component gets its
                    // config files. CopyDirectory still copies a config that is missing at the
                    // destination, and it always copies logging.config.
                    string ignoredExt = Directory.Exists(Path.Combine(ComponentsFolder, component.Name)) ? ".PDB|.XML|.SNK|.CONFIG" : ".PDB|.XML|.SNK";

                    // copy only components which are licensed
                    if (toBeInstalledComponents.ToUpperInvariant().Contains(component.Name.ToUpperInvariant()))
                    {
                        // Overwrite is true, so every binary that passes the filter replaces the
                        // installed copy.
                        CopyDirectory(folder, Path.Combine(ComponentsFolder, component.Name), true, ignoredExt);
                        // Runs only when the database type is MYS, compared without case, and only
                        // for components that were just copied.
                        if (string.Compare(database, "MYS", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            logger.DebugFormat("Copying MySql.Data.dll to [{0}]", folder);
                            File.Copy(Path.Combine(outputDirectory, "MySql.Data.dll"), Path.Combine(folder, "MySql.Data.dll"), true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies a folder tree recursively and always returns true. A missing source does nothing.
        /// packages.config, Web.Debug.config and Web.Release.config are never copied.
        /// ignoredExtensions is an upper-case, "|"-joined list matched by substring. Exceptions
        /// from creating folders or listing files propagate to the caller.
        /// </summary>
        private static bool CopyDirectory(string SourcePath, string DestinationPath, bool overwriteexisting, string ignoredExtensions = "")
        {
            // A trailing backslash is added so that plain concatenation with a file or folder name
            // later forms a valid path.
            SourcePath = SourcePath.EndsWith(@"\") ? SourcePath : SourcePath + @"\";
            DestinationPath = DestinationPath.EndsWith(@"\") ? DestinationPath : DestinationPath + @"\";

            if (Directory.Exists(SourcePath))
            {
                if (Directory.Exists(DestinationPath) == false)
                {
                    Directory.CreateDirectory(DestinationPath);
                }

                // Only top-level files are listed here; subfolders are handled by the recursion
                // below.
                foreach (var fls in Directory.GetFiles(SourcePath))
                {
                    FileInfo flinfo = new FileInfo(fls);
                    bool isRequired = true;

                    // Ignore Client packages file
                    if (string.Compare(flinfo.Name, "packages.config", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        isRequired = false;
                    }

                    // Not required to copy and add web.debug.config file in web.config
                    if (string.Compare(flinfo.Name, "Web.Debug.config", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        isRequired = false;
                    }

                    // Not required to copy and add web.release.config file in web.config
                    if (string.Compare(flinfo.Name, "Web.Release.config", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        isRequired = false;
                    }

                    if (isRequired)
                    {
                        string destinationFile = DestinationPath + flinfo.Name;

                        // A file is copied when there is no ignore list, or it has no extension,
                        // or its extension is not in the list. It is also copied when it is a
                        // .config file not yet at the destination, or when it is logging.config.
                        // Example with ".PDB|.XML|.SNK|.CONFIG": "a.pdb" is skipped, an existing
                        // "app.config" is skipped, a new "app.config" is copied, and
                        // "logging.config" is always copied.
                        if (string.IsNullOrEmpty(ignoredExtensions) || flinfo.Extension.Length == 0 || !ignoredExtensions.Contains(flinfo.Extension.ToUpper()) || (flinfo.Extension.ToUpper().Contains(".CONFIG") && !File.Exists(destinationFile) || flinfo.Name.ToUpper() == "LOGGING.CONFIG"))
                        {
                            // An existing destination file is replaced only when overwriteexisting
                            // is true. With false, installed files stay as they are and File.Copy
                            // never hits an existing file.
                            if (!File.Exists(destinationFile) || (File.Exists(destinationFile) & overwriteexisting))
                            {
                                logger.DebugFormat("Copying [{0}] to [{1}]", fls, destinationFile);
                                // A failed copy, such as a locked file, is logged and the loop
                                // moves on to the next file.
                                try
                                {
                                    File.Copy(fls, Path.Combine(DestinationPath, flinfo.Name), overwriteexisting);
                                }
                                catch (Exception ex)
                                {
                                    logger.Error(ex);
                                }
                            }
                        }
                    }
                }
                foreach (var fls in Directory.GetDirectories(SourcePath))
                {
                    DirectoryInfo flinfo = new DirectoryInfo(fls);
                    // The same overwrite flag and ignore list apply at every depth of the tree.
                    CopyDirectory(fls, DestinationPath + flinfo.Name, overwriteexisting, ignoredExtensions);
                }
            }
            return true;
        }

        /// <summary>
        /// The fourth command-line argument is the install root, and every folder property below is
        /// built from it. It can be read only after Main has stored args.
        /// </summary>
        private static string RootFolder => args[3];

        private static string WebFolder => Path.Combine(RootFolder, "Web");
        private static string WebAppFolder => Path.Combine(RootFolder, "Web", "Dorneno.Kcs.Web");
        private static string ConfigurationBackup => Path.Combine(RootFolder, "ConfigurationBackup");
        private static string ComponentsFolder => Path.Combine(RootFolder, "Components");
        private static string LogsFolder => Path.Combine(RootFolder, "Logs");
        private static string IntegrationsFolder => Path.Combine(RootFolder, "Integrations");
        private static string IntegrationEDPFolder => Path.Combine(RootFolder, "Integrations", "Dorneno.Integrations.Edp");
        private static string ConfigurationsFolder => Path.Combine(RootFolder, "Configurations");
        private static string ResourcesFolder => Path.Combine(RootFolder, "Resources");
        private static string CommonFolder => Path.Combine(RootFolder, "Common");

        /// <summary>
        /// Creates the root and eight subfolders when they are missing. WebAppFolder and the
        /// integration subfolder are not created here.
        /// </summary>
        private static void CreateDirectories()
        {
            if (!Directory.Exists(RootFolder))
            {
                logger.DebugFormat("Creating directory [{0}]", RootFolder);
                Directory.CreateDirectory(RootFolder);
            }

            if (!Directory.Exists(ComponentsFolder))
            {
                logger.DebugFormat("Creating directory [{0}]", ComponentsFolder);
                Directory.CreateDirectory(ComponentsFolder);
            }

            if (!Directory.Exists(WebFolder))
            {
                logger.DebugFormat("Creating directory [{0}]", WebFolder);
                Directory.CreateDirectory(WebFolder);
            }

            if (!Directory.Exists(ConfigurationBackup))
            {
                logger.DebugFormat("Creating directory [{0}]", ConfigurationBackup);
                Directory.CreateDirectory(ConfigurationBackup);
            }

            if (!Directory.Exists(IntegrationsFolder))
            {
                logger.DebugFormat("Creating directory [{0}]", IntegrationsFolder);
                Directory.CreateDirectory(IntegrationsFolder);
            }

            if (!Directory.Exists(ConfigurationsFolder))
            {
                logger.DebugFormat("Creating directory [{0}]", ConfigurationsFolder);
                Directory.CreateDirectory(ConfigurationsFolder);
            }

            if (!Directory.Exists(ResourcesFolder))
            {
                logger.DebugFormat("Creating directory [{0}]", ResourcesFolder);
                Directory.CreateDirectory(ResourcesFolder);
            }

            if (!Directory.Exists(CommonFolder))
            {
                logger.DebugFormat("Creating directory [{0}]", CommonFolder);
                Directory.CreateDirectory(CommonFolder);
            }

            if (!Directory.Exists(LogsFolder))
            {
                logger.DebugFormat("Creating directory [{0}]", LogsFolder);
                Directory.CreateDirectory(LogsFolder);
            }
        }

        /// <summary>
        /// Returns the first top-level folder of localFolder whose name starts with "2.3.", or an
        /// empty string when none exists. With several matches, which one comes first depends on
        /// the order GetDirectories returns, and that order is not guaranteed.
        /// </summary>
        private static string GetV2FolderPath()
        {
            var versionFolders = Directory.GetDirectories(localFolder, "2.3.*", SearchOption.TopDirectoryOnly);
            if (versionFolders != null && versionFolders.Length > 0)
            {
                return versionFolders[0];
            }

            return string.Empty;
        }

        /// <summary>
        /// Deletes each unlicensed component folder and its message queue, but never the deployment
        /// service folder. Any exception stops the remaining deletions, is logged, and is not
        /// passed on.
        /// </summary>
        private static void DeleteUnlicensedComponents()
        {
            try
            {
                var folders = GetUnlicensedComponents();

                if (folders != null && folders.Count > 0)
                {
                    logger.DebugFormat("Component(s) to be uninstalled - [{0}]", string.Join("|", folders));

                    foreach (var folder in folders)
                    {
                        DirectoryInfo component = new DirectoryInfo(folder);

                        if (string.Compare(component.Name, "Dorneno.Kcs.Deployment.Service", StringComparison.OrdinalIgnoreCase) != 0)
                        {
                            logger.DebugFormat("Deleting component [{0}]", component.Name);

                            FileManager.RemoveFolder(folder);

                            // The queue name is the folder name in lower case, for example folder
                            // "Foo.Bar" gives queue "foo.bar".
                            MsmqManager.Delete(component.Name.ToLowerInvariant());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Detects the layout of each web application by whether a Controllers subfolder exists.
        /// With that folder present, every subfolder is removed, except those in the main web app
        /// whose path contains "Images", and files are deleted with ".CONFIG" as the extension
        /// argument. Without it, only built output and CachedData are cleared. After that,
        /// per-assembly and logging configs and two cache folders are removed. Any exception stops
        /// the remaining steps and is only logged.
        /// </summary>
        private static void ClearObsolete()
        {
            try
            {
                var managementConsolePath = Path.Combine(WebFolder, "Dorneno.Kcs.Web.ManagementConsole");

                if (Directory.Exists(Path.Combine(WebFolder, "Dorneno.Kcs.Web.ManagementConsole", "Controllers")))
                {
                    logger.Debug("Deleting old ManagementConsole folder(s) & file(s)[{0}]");

                    var dirs = Directory.GetDirectories(managementConsolePath);
                    if (dirs != null && dirs.Length > 0)
                    {
                        foreach (var folderPath in dirs)
                        {
                            FileManager.RemoveFolder(folderPath);
                        }
                    }

                    FileManager.DeleteFiles(managementConsolePath, "*.*", ".CONFIG");
                }
                else
                {
                    // Without a Controllers folder, only the app folder's files and the CachedData
                    // folder of the management console are cleared.
                    FileManager.DeleteFiles(Path.Combine(managementConsolePath, "app"), "*.*", "");
                    FileManager.RemoveFolder(Path.Combine(managementConsolePath, "CachedData"));
                }

                var webPath = Path.Combine(WebFolder, "Dorneno.Kcs.Web");
                if (Directory.Exists(Path.Combine(WebFolder, "Dorneno.Kcs.Web", "Controllers")))
                {
                    logger.Debug("Deleting old Web folder(s) & file(s)[{0}]");
                    var dirs = Directory.GetDirectories(webPath);
                    if (dirs != null && dirs.Length > 0)
                    {
                        foreach (var folderPath in dirs)
                        {
                            // A folder whose path contains "Images", in any case, is kept, so
                            // images already in the web app survive.
                            if (!folderPath.Contains("Images", StringComparison.OrdinalIgnoreCase))
                            {
                                FileManager.RemoveFolder(folderPath);
                            }
                        }
                    }

                    FileManager.DeleteFiles(webPath, "*.*", ".CONFIG");
                }
                else
                {
                    // Uses DeleteWebFiles instead of DeleteFiles for the web app when it has no
                    // Controllers folder.
                    FileManager.DeleteWebFiles(webPath, "*.*", ".CONFIG");
                    FileManager.RemoveFolder(Path.Combine(webPath, "CachedData"));
                }

                var appcodePath = Path.Combine(WebFolder, "Dorneno.Kcs.Chat.Web", "App_Code");
                if (Directory.Exists(appcodePath))
                {
                    logger.Debug("Deleting App_Code folter from Chat.Web");
                    FileManager.RemoveFolder(appcodePath);
                }
                // Removes every *.dll.config and logging.config under the components,
                // configurations and web folders. Whether subfolders are searched depends on
                // FileManager.
                FileManager.DeleteFiles(ComponentsFolder, "*.dll.config", "");
                FileManager.DeleteFiles(ConfigurationsFolder, "*.dll.config", "");
                FileManager.DeleteFiles(WebFolder, "*.dll.config", "");

                FileManager.DeleteFiles(ComponentsFolder, "logging.config", "");
                FileManager.DeleteFiles(ConfigurationsFolder, "logging.config", "");
                FileManager.DeleteFiles(WebFolder, "logging.config", "");

                // Both cache folders directly under the root are removed only when they exist.
                var employeepicturePath = Path.Combine(RootFolder, "EmployeePictureCache");
                if (Directory.Exists(employeepicturePath))
                {
                    logger.Debug("Deleting employee picture cache folter from root");
                    FileManager.RemoveFolder(employeepicturePath);
                }

                var cloudadminPath = Path.Combine(RootFolder, "CloudAdminCache");
                if (Directory.Exists(cloudadminPath))
                {
                    logger.Debug("Deleting cloud admin cache folter from root");
                    FileManager.RemoveFolder(cloudadminPath);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Unlicensed components are removed first, then build leftovers in the web app and the
        /// startup tool folder.
        /// </summary>
        private static void DeleteUnusedFilesAndFolders()
        {
            DeleteUnlicensedComponents();

            FileManager.RemoveFile(WebAppFolder, "gruntfile.js");
            FileManager.RemoveFile(WebAppFolder, "package.json");
            FileManager.RemoveFolder(Path.Combine(RootFolder, "Configurations", "Dorneno.Kcs.StartupTool"));
            FileManager.RemoveFolder(Path.Combine(WebFolder, "Dorneno.Kcs.Web", "out-tsc"));
        }

        /// <summary>
        /// The version defaults to ORA19. On upgrade, an existing ORA database gets the version
        /// environment variable set to ORA19. On a fresh install with ORA, the "oraver" setting is
        /// used. With any other database type the default stays, so the copy still runs. Only an
        /// empty "oraver" skips it.
        /// </summary>
        private static void CopyOracleDataAccess()
        {
            try
            {
                string versionNo = "ORA19"; //default Oracle 19c = ORA19

                if (IsUpgrade())
                {
                    if (string.Compare(EnvironmentVariableManager.DatabaseType, "ORA", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        EnvironmentVariableManager.SetEnvironmentVariable("ALDEVIK_DatabaseVersion", "ORA19");
                    }
                }
                else
                {
                    if (string.Compare(Settings["database"], "ORA", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        versionNo = Settings["oraver"];
                    }
                }

                if (!string.IsNullOrEmpty(versionNo))
                {
                    logger.Debug("Oracle Database version " + versionNo);
                    // Both branches call Oracle19DLL, so every non-empty version leads to the same
                    // copy.
                    if (versionNo.ToLower() == "ora19")
                    {
                        Oracle19DLL();
                    }
                    else
                    {
                        Oracle19DLL();
                    }
                }
            }
            catch (Exception err)
            {
                logger.Error(err);
            }
        }

        /// <summary>
        /// Copies Oracle.ManagedDataAccess.dll into the Web API bin folder, and
        /// Oracle.DataAccess.dll into both Database.Migrator and the configurations folder. A
        /// missing source file is only logged. A missing destination folder makes File.Copy throw,
        /// and CopyOracleDataAccess catches and logs that.
        /// </summary>
        private static void Oracle19DLL()
        {
            //Copy for Web.Api
            logger.Info("Output Path" + Path.Combine(outputDirectory, "Oracle.ManagedDataAccess.dll"));
            logger.Debug("destFile " + Path.Combine(WebFolder, "Dorneno.Kcs.SystemComponents.WebApi\\bin"));
            if (File.Exists(Path.Combine(outputDirectory, "Oracle.ManagedDataAccess.dll")))
            {
                File.Copy(Path.Combine(outputDirectory, "Oracle.ManagedDataAccess.dll"), Path.Combine(WebFolder, "Dorneno.Kcs.SystemComponents.WebApi\\bin", "Oracle.ManagedDataAccess.dll"), true);
                logger.Debug("Successfully copied to " + WebFolder);
            }
            else
            {
                logger.Info("Oracle.ManagedDataAccess.dll not found");
            }

            //Copy for Database Migrator
            logger.Info("Output Path" + Path.Combine(outputDirectory, "Oracle.DataAccess.dll"));
            logger.Debug("DestFile " + Path.Combine(ConfigurationsFolder, "Database.Migrator"));
            if (File.Exists(Path.Combine(outputDirectory, "Oracle.DataAccess.dll")))
            {
                File.Copy(Path.Combine(outputDirectory, "Oracle.DataAccess.dll"), Path.Combine(ConfigurationsFolder, "Database.Migrator", "Oracle.DataAccess.dll"), true);
                logger.Debug("Successfully copied into Database.Migrator");


                // The same assembly is placed a second time, directly in the configurations folder
                // as well as in the migrator subfolder.
                File.Copy(Path.Combine(outputDirectory, "Oracle.DataAccess.dll"), Path.Combine(ConfigurationsFolder, "Oracle.DataAccess.dll"), true);
                logger.Debug("Successfully copied into ConfigurationsFolder");
            }
            else
            {
                logger.Info("Oracle.DataAccess.dll not found");
            }
        }

        /// <summary>
        /// The theme image path depends on the layout: with Controllers it is images\theme,
        /// otherwise assets\images\theme. CopyDirectory does nothing when the source is missing, so
        /// a web app without a theme folder backs up nothing.
        /// </summary>
        private static void BackupFilesAndFolders()
        {
            var webPath = "";
            if (Directory.Exists(Path.Combine(WebFolder, "Dorneno.Kcs.Web", "Controllers")))
            {
                webPath = Path.Combine(WebFolder, "Dorneno.Kcs.Web", "images", "theme");
            }
            else
            {
                webPath = Path.Combine(WebFolder, "Dorneno.Kcs.Web", "assets", "images", "theme");
            }
            // Overwrite is true, so each run replaces the previous theme backup with the current
            // images.
            CopyDirectory(webPath, Path.Combine(RootFolder, "ConfigurationBackup", "theme"), true);

            //Added new folder for preserving WhatsApp images on update
            var whatsappPath = Path.Combine(WebFolder, "Dorneno.Kcs.Web", "assets", "images", "whatsapp");
            // The WhatsApp images are looked for only in the assets layout, and only when the
            // folder exists.
            if (Directory.Exists(whatsappPath))
            {
                CopyDirectory(whatsappPath, Path.Combine(RootFolder, "ConfigurationBackup", "whatsapp"), true);
            }
        }

        /// <summary>
        /// Runs only when ALDEVIK_ServiceFormat has a value. Each main*.js is rewritten in place. The
        /// first replace turns "-services." into "-services-". The second then turns
        /// "chat-services-" into "chat-services-chat-", so running this twice on the same file adds
        /// "chat-" again. All three folders must exist or GetFiles throws outside the per-file try.
        /// </summary>
        private static void UpdateServiceURL()
        {
            // Read first env variable and check whether service change is required or not.
            if (!string.IsNullOrEmpty(EnvironmentVariableManager.GetEnvironmentVariable("ALDEVIK_ServiceFormat")))
            {
                // Only main*.js files at the top of each of the three folders are collected.
                var fileList = Directory.GetFiles(WebAppFolder, "main*.js", SearchOption.TopDirectoryOnly).ToList();
                fileList.AddRange(Directory.GetFiles(Path.Combine(WebFolder, "Dorneno.Kcs.Web.ManagementConsole", "app"), "main*.js", SearchOption.TopDirectoryOnly).ToList());
                fileList.AddRange(Directory.GetFiles(Path.Combine(WebFolder, "Dorneno.Kcs.Web.Chat", "ClientApp", "dist"), "main*.js", SearchOption.TopDirectoryOnly).ToList());

                if (fileList != null && fileList.Count > 0)
                {
                    foreach (var filePath in fileList)
                    {
                        try
                        {
                            string mainJsContent = File.ReadAllText(filePath);

                            // Example: "chat-services.host" becomes "chat-services-host" after the
                            // first replace and "chat-services-chat-host" after the second.
                            mainJsContent = mainJsContent.Replace("-services.", "-services-");
                            mainJsContent = mainJsContent.Replace("chat-services-", "chat-services-chat-");

                            // The file is rewritten in place. A read or write failure is logged
                            // and the next file is still processed.
                            File.WriteAllText(filePath, mainJsContent);
                        }
                        catch (Exception ex)
                        {
                            logger.Error(ex);
                        }
                    }
                }
            }
        }

        private static void Main(string[] args)
        {
            try
            {
                // log4net is configured from the application config before the first log call, so
                // the argument lines below are written.
                XmlConfigurator.Configure();

                // The arguments are stored in the static field so that RootFolder and the other
                // folder properties can read args[3].
                Program.args = args;

                foreach (var arg in args)
                {
                    logger.DebugFormat("\nArgument:{0}", arg);
                }

                // The installer's own folder is where the deployment service, extra assemblies and
                // fonts are copied from.
                outputDirectory = AppDomain.CurrentDomain.BaseDirectory;

                WriteStatus("Starting up", 1);

                WriteStatus("Reading settings", 3);

                logger.DebugFormat("Output directory path [{0}]", outputDirectory);

                // The sixth argument is the path of the settings file. Every later Settings lookup
                // depends on this read.
                Settings = ReadSettings(args[5]);

                WriteStatus("Stopping services", 4);

                // Stopping services runs in parallel with download and unpacking, and is waited
                // for before processes are closed and files are copied.
                var stopServicesTask = Task.Run(() => StopServices());

                WriteStatus("Downloading binary distribution", 6);

                // If the first argument contains "internet", the archive is fetched by GetArchive.
                // Otherwise the archive path is the text of the second argument before its first
                // ';'.
                var archive = args[0].Contains("internet") ? GetArchive() : args[1].Split(';')[0];

                // A new GUID folder directly under C:\ keeps each run separate. unpackRootFolder
                // keeps this top folder for CleanUp after localFolder moves deeper.
                localFolder = Path.Combine("C:\\", Guid.NewGuid().ToString());
                unpackRootFolder = localFolder;

                logger.DebugFormat("Using local folder [{0}]", localFolder);

                Directory.CreateDirectory(localFolder);

                WriteStatus("Unpacking archive", 10);

                UnzipArchive(archive, localFolder);

                // Moves down while a folder holds exactly one subfolder; files do not count.
                // Example: C:\G holds only "pkg", and pkg holds only "v", so localFolder becomes
                // C:\G\pkg\v. If v holds Components and Web, the loop stops there. A folder with
                // no subfolders also stops the loop.
                while (true)
                {
                    var directories = Directory.GetDirectories(localFolder);
                    if (directories.Length != 1)
                    {
                        break;
                    }
                    // directories[0] is already a full path, so Path.Combine returns it unchanged.
                    localFolder = Path.Combine(localFolder, directories[0]);
                }

                try
                {
                    // Services must be stopped before processes are killed and files are
                    // overwritten, so the background task is awaited here.
                    stopServicesTask.Wait();
                }
                catch (AggregateException ex)
                {
                    // A failure while stopping services was never fatal; it is logged and the
                    // installation goes on.
                    logger.Error(ex);
                }

                WriteStatus("Closing all ALDEVIK processes", 15);
                // Killing processes and then stopping IIS releases files under the web and
                // components folders before they are copied.
                ProcessManager.KillOpenedProcesses();

                // Stop IIS
                IISManager.StopIIS();

                // Runs before the license is set up and before files are copied or configuration
                // is written.
                RegistryManager.ConvertRegistryToEnvironmentVariables();

                // Init license related variable before processing.
                InitLicense();

                WriteStatus("Copying files", 20);
                CopyFiles();

                FontManager.InstallFont(Path.Combine(outputDirectory, "Fonts"));

                // An upgrade removes the health monitor service and updates existing configuration
                // files. A fresh install installs the deployment service, writes new
                // configuration, and creates message queues, which only this branch does.
                if (IsUpgrade())
                {
                    if (IsServiceInstalled("Dorneno JOIN Health Monitor Service"))
                    {
                        UninstallService("Dorneno JOIN Health Monitor Service");
                    }

                    WriteStatus("Updating configuration files", 50);
                    UpdateComponentConfig();
                    UpdateWebConfig();
                    UpdateIntegrationConfig();
                    UpdateConfigConfig();
                    CreateDeploymentServiceConfig();
                    UpdateEnvironmentVariable();
                    // The flag is true on upgrade and false on a fresh install.
                    CreateMigratorConfig(true);

                    WriteStatus("Creating virtual directory", 60);
                    CreateVirtualDirectories();

                    WriteStatus("Upgrading databases", 70);
                }
                else
                {
                    WriteStatus("Installing services", 40);
                    InstallServices();

                    WriteStatus("Writing configuration files", 50);
                    CreateMigratorConfig(false);
                    SaveDatabaseConnections();
                    UpdateConfigConfig();
                    CreateWebApiConfig();
                    CreateDeploymentServiceConfig();
                    WriteClientAccessPolicy();
                    SaveEnvironmentVariable();

                    WriteStatus("Creating virtual directory", 60);
                    CreateVirtualDirectories();

                    WriteStatus("Creating message queues", 70);
                    CreateMessageQueues();

                    WriteStatus("Creating databases schemas", 70);
                }

                // Both branches reach the four migrators, which run after configuration has been
                // written and in this order.
                WriteStatus("Creating native database schemas", 75);
                RunNativeMigrator();

                WriteStatus("Creating cdr database schemas", 78);
                RunCdrMigrator();

                WriteStatus("Creating cache database schemas", 80);
                RunCacheMigrator();

                WriteStatus("Creating report database schemas", 82);
                RunReportMigrator();

                // Set input via registry to deployment service config file
                RegistryManager.SetServiceRelatedTimeoutFromRegistry();

                WriteStatus("Clearing old SagaData and Subscriber details", 83);
                DatabaseHelper.ClearSagaAndSubscription();
                WriteStatus("Write defaults to configuration files", 85);
                WriteDefaultToConfigs();

                WriteStatus("Exporting existing configuration settings", 87);
                ExportSettings();

                WriteStatus("Importing/updating default records", 90);
                ImportDefaults();

                WriteStatus("Importing/updating license", 92);
                ImportLicense();

                WriteStatus("Write enable/disable component according to license", 93);
                WriteHandlerState();

                WriteStatus("Writing settings", 95);

                // An upgrade commits settings with CommitSettings(true), while a fresh install
                // writes them with WriteSettings.
                if (IsUpgrade())
                {
                    CommitSettings(true);
                }
                else
                {
                    WriteSettings();
                }

                UpdateWebApiConfig();

                WriteStatus("Clearing all queues", 97);
                // Queues are cleared before IIS is restarted and services are started.
                MsmqManager.ClearAllQueues();

                WriteStatus("Restarting IIS", 98);
                IISManager.ResetIIS();

                // wait for 10 seconds till IIS full start
                Thread.Sleep(10000);

                // Services start unless the setting start_deployment_service is exactly "0". A
                // missing key, or a value such as "1", starts them.
                if (!Settings.ContainsKey("start_deployment_service") || Settings["start_deployment_service"] != "0")
                {
                    WriteStatus("Starting services", 99);
                    StartServices();
                }

                // Reached only when every earlier step finished without throwing.
                Done();
            }
            catch (Exception ex)
            {
                // Any exception skips all remaining steps. The whole exception text, stack trace
                // included, is logged, and the process still runs CleanUp.
                logger.Error("Exception in main program " + ex);
            }
            finally
            {
                // Runs even after a failure. If no unpack folder was created, nothing is
                // deleted.
                CleanUp();
            }
        }

        // The GUID folder created for the current run; null until it is assigned.
        private static string unpackRootFolder;

        /// <summary>
        /// The delete is recursive, so the unpacked package and the GUID folder above it are
        /// removed together.
        /// </summary>
        private static void CleanUp()
        {
            // Deletes the whole unpacked tree, including the parent GUID folder, when it exists.
            if (Directory.Exists(unpackRootFolder))
            {
                Directory.Delete(unpackRootFolder, true);
            }
        }

        /// <summary>
        /// Runs on the background task started in Main. Deployment executables still running are
        /// killed before the deployment service is stopped, and then the health monitor service is
        /// stopped.
        /// </summary>
        private static void StopServices()
        {
            if (IsDeploymentServiceInstalled())
            {
                logger.Debug("Stopping ALDEVIK Deployament Service");
                StopAllRunningDeployments(GetEnabledDeploymentComponents());
                ProcessManager.StopService("DornenoALDEVIKDeploymentService");
            }

            if (IsServiceInstalled("Dorneno JOIN Health Monitor Service"))
            {
                logger.Debug("Stopping Dorneno JOIN Health Monitor Service");
                ProcessManager.StopService("Dorneno JOIN Health Monitor Service");
            }
        }

        /// <summary>
        /// Only the deployment service is started here.
        /// </summary>
        private static void StartServices()
        {
            if (IsDeploymentServiceInstalled())
            {
                logger.Debug("Starting ALDEVIK Deployament Service");
                ServiceManager.StartService("DornenoALDEVIKDeploymentService");
            }
        }

        /// <summary>
        /// A service counts as installed only when its key under the services registry key exists
        /// and has a non-empty DisplayName. A key with an empty DisplayName returns false without
        /// the "not installed" log line.
        /// </summary>
        private static bool IsServiceInstalled(string serviceName)
        {
            bool status = false;

            logger.DebugFormat("Checking if {0} service is installed", serviceName);

            var registrykey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\services\" + serviceName);

            if (registrykey != null)
            {
                var dValue = registrykey.GetValue("DisplayName", "") as string;
                if (!string.IsNullOrEmpty(dValue))
                {
                    logger.Debug("Service is installed");
                    status = true;
                }
            }
            else
            {
                logger.DebugFormat("{0} service is not installed", serviceName);
            }

            return status;
        }

        /// <summary>
        /// Same registry check as IsServiceInstalled, for the fixed deployment service key name.
        /// </summary>
        private static bool IsDeploymentServiceInstalled()
        {
            bool status = false;

            logger.Debug("Checking if deployment service is installed");

            var registrykey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\DornenoALDEVIKDeploymentService");

            if (registrykey != null)
            {
                var dValue = registrykey.GetValue("DisplayName", "") as string;
                if (!string.IsNullOrEmpty(dValue))
                {
                    logger.Debug("Deployment service is installed");
                    status = true;
                }
            }
            else
            {
                logger.Debug("Deployment service is not installed");
            }

            return status;
        }

        /// <summary>
        /// Each entry is a full executable path. Each kill has its own try, so one failure is
        /// logged and the rest are still stopped. Only the first process that matches a path is
        /// killed per entry.
        /// </summary>
        private static void StopAllRunningDeployments(string[] executables)
        {
            if (executables.Length == 0)
            {
                return;
            }

            foreach (var exe in executables)
            {
                try
                {
                    if (!string.IsNullOrEmpty(exe))
                    {
                        Process runningProcess = GetRunningProcess(exe);
                        if (runningProcess != null)
                        {
                            logger.DebugFormat("Stopping exe - [{0}]", exe);
                            runningProcess.Kill();
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.ErrorFormat("Error occured while stopping exe - [{0}] with message - [{1}]", exe, ex.Message);
                }
            }
        }

        /// <summary>
        /// Joins the live process list with the WMI Win32_Process rows by process id to get each
        /// executable path, then returns the first process whose path equals fullPath ignoring
        /// case, or null. Processes with no readable path are skipped, and a process that exits
        /// between the two snapshots drops out of the join.
        /// </summary>
        private static Process GetRunningProcess(string fullPath)
        {
            using (var searcher = new ManagementObjectSearcher("SELECT ProcessId, ExecutablePath, CommandLine FROM Win32_Process"))
            using (var results = searcher.Get())
            {
                var targets = from p in Process.GetProcesses()
                              join mo in results.Cast<ManagementObject>()
                              on p.Id equals (int)(uint)mo["ProcessId"]
                              select new
                              {
                                  Process = p,
                                  Path = (string)mo["ExecutablePath"],
                                  CommandLine = (string)mo["CommandLine"],
                              };

                foreach (var target in targets)
                {
                    if (target != null && target.Path != null && target.Path.ToUpper() == fullPath.ToUpper())
                    {
                        return target.Process;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Installs only the deployment service, and only when it is not registered already.
        /// </summary>
        public static void InstallServices()
        {
            if (!IsDeploymentServiceInstalled())
            {
                InstallDeploymentService();
            }

        }

        /// <summary>
        /// Runs the service executable with "install". When both sa_user and sa_password are in the
        /// settings, they are passed as credentials, and the log shows the password masked. The
        /// method waits up to 120 seconds, checking once a second, then logs the output as debug
        /// and the errors as error.
        /// </summary>
        private static void InstallDeploymentService()
        {
            if (!IsDeploymentServiceInstalled())
            {
                logger.Debug("Installing Deployment Service");

                var process = new Process();

                var exePath = Path.Combine(ComponentsFolder, @"Dorneno.Kcs.Deployment.Service\Dorneno.Kcs.Deployment.Service.exe");
                
                string arguments = string.Empty;
                string loggedArguments = string.Empty;
                if (Settings.ContainsKey("sa_user") && Settings.ContainsKey("sa_password"))
                {
                    arguments = " install -username:" + Settings["sa_user"] + " -password:" + Settings["sa_password"];
                    loggedArguments = " install -username:" + Settings["sa_user"] + " -password:*****";
                }
                else
                {
                    arguments = " install";
                    loggedArguments = arguments;
                }

                logger.DebugFormat("Path =[{0}], Arguments =[{1}]", exePath, loggedArguments);
                
                process.StartInfo = new ProcessStartInfo(exePath, arguments);

                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;

                process.StartInfo.UseShellExecute = false;
                process.StartInfo.RedirectStandardError = true;
                process.StartInfo.RedirectStandardOutput = true;

                process.Start();

                // Records the start time that the 120-second limit is measured from.
                var timeout = DateTime.Now;

                // Both streams are read in the background, so the loop only polls for exit and
                // the 120-second check applies.
                var outputTask = process.StandardOutput.ReadToEndAsync();
                var errorTask = process.StandardError.ReadToEndAsync();

                while (!process.HasExited)
                {
                    Thread.Sleep(1000);

                    // About 121 one-second polls pass before this condition holds, and then the
                    // loop stops waiting.
                    if (DateTime.Now.Subtract(timeout).TotalSeconds > 120)
                    {
                        logger.Error("Installation of Deployment Service timed out");
                        break;
                    }
                }

                // After a normal exit the background reads hold all output; after a timeout they
                // are not waited for.
                var mainOutput = process.HasExited ? outputTask.Result : string.Empty;
                var mainError = process.HasExited ? errorTask.Result : string.Empty;

                if (mainOutput.Length > 0)
                {
                    logger.Debug(mainOutput);
                }

                if (mainError.Length > 0)
                {
                    logger.Error(mainError);
                }

                logger.Debug("Installation of Deployment Service done");
            }
        }

        /// <summary>
        /// In-order to delete service, should sent delete signal only one time.
        /// If the service is in starting or stopping state then sc delete signal used to fail.
        /// </summary>
        private static void UninstallService(string serviceName)
        {
            try
            {
                logger.DebugFormat("Uninstalling [{0}] Service", serviceName);

                var process = new Process();

                // sc is run from the system folder, and the service name is quoted because names
                // such as the health monitor service contain spaces.
                process.StartInfo = new ProcessStartInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "sc"), " delete \"" + serviceName + "\"");

                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;

                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.RedirectStandardError = true;

                process.StartInfo.UseShellExecute = false;

                process.Start();

                // Polls every 100 ms with no time limit, so a hung sc blocks the installer here.
                while (!process.HasExited)
                {
                    Thread.Sleep(100);
                }

                // The streams are read after sc exits. Only the error text is logged, and the exit
                // code is not checked.
                var output = process.StandardOutput.ReadToEnd();

                var error = process.StandardError.ReadToEnd();

                if (error.Length > 0)
                {
                    logger.Error(error);
                }
            }
            catch (Exception ex)
            {
                // A failure to start sc is logged and the installation goes on.
                logger.Error(ex);
            }
        }

    }

}
