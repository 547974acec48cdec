/*
 * Turns installer form values into product configuration and runs the external configuration and
 * database migration tools. ReadSettings builds the Settings dictionary from a form XML file;
 * WriteLdapSettings and WriteExchangeSettings turn its values into elements appended to the shared
 * XmlSettings document through WriteSetting. CommitSettings saves that document to a temporary
 * file and hands it to the configuration manager, so anything written after a commit is not part
 * of it. CommitUserSettings and the Run*Migrator methods launch further child processes the same
 * way. Other methods store encrypted connection parts in environment variables, adjust deployed
 * config files and report progress through a temp status file.
 */
namespace Dorneno.Kcs.Setup.Installer
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Xml;

    using Dorneno.Kcs.Setup.Common;
    using Dorneno.Kcs.Core.Global;

    using log4net;

    using Microsoft.Web.Administration;

    internal partial class Program
    {
        /// <summary>
        /// Copies directory settings into the XML document, and each block runs only when its key
        /// is present and non-empty. The blocks are nested, so the login name and password are
        /// written only when a server is given, and both of them must be non-empty. If both
        /// activeDirectoryRootDN and novellDirectoryRootDN are set, two LDAPQUERYROOT entries for
        /// Dorneno.Kcs.Employees.Ldap are appended, Active Directory first, because WriteSetting
        /// never replaces an entry.
        /// </summary>
        private static void WriteLdapSettings()
        {
            if (Settings.ContainsKey("activeDirectoryServer") &&
                !string.IsNullOrEmpty(Settings["activeDirectoryServer"]))
            {
                string server = Settings["activeDirectoryServer"];

                if (!server.StartsWith("LDAP://", StringComparison.OrdinalIgnoreCase))
                {
                    server = "LDAP://" + server;
                }

                // The same server value goes to three settings groups. The login pair below is
                // written only for the Users.Ldap and Employees.Ldap groups, not for
                // Users.Authentication.Ldap.
                WriteSetting("Dorneno.Kcs.Users.Ldap", "LDAPSERVERNAME", server);
                WriteSetting("Dorneno.Kcs.Users.Authentication.Ldap", "LDAPSERVERNAME", server);
                WriteSetting("Dorneno.Kcs.Employees.Ldap", "LDAPSERVERNAME", server);

                if (Settings.ContainsKey("activeDirectoryLoginName") &&
                    !string.IsNullOrEmpty(Settings["activeDirectoryLoginName"]) &&
                    Settings.ContainsKey("activeDirectoryLoginPassword") &&
                    !string.IsNullOrEmpty(Settings["activeDirectoryLoginPassword"]))
                {
                    WriteSetting("Dorneno.Kcs.Employees.Ldap", "LDAPLOGINNAME", Settings["activeDirectoryLoginName"]);
                    WriteSetting("Dorneno.Kcs.Employees.Ldap", "LDAPLOGINPASSWORD", Settings["activeDirectoryLoginPassword"]);
                    WriteSetting("Dorneno.Kcs.Users.Ldap", "LDAPLOGINNAME", Settings["activeDirectoryLoginName"]);
                    WriteSetting("Dorneno.Kcs.Users.Ldap", "LDAPLOGINPASSWORD", Settings["activeDirectoryLoginPassword"]);
                }
            }

            if (Settings.ContainsKey("activeDirectoryRootDN") &&
                !string.IsNullOrEmpty(Settings["activeDirectoryRootDN"]))
            {
                // Precondition: activeDirectoryUserGroupRootDN must be in Settings whenever the
                // root DN is, because it is read without its own ContainsKey or empty check.
                WriteSetting("Dorneno.Kcs.Employees.Ldap", "LDAPQUERYROOT", Settings["activeDirectoryRootDN"]);
                WriteSetting("Dorneno.Kcs.Users.Ldap", "LDAPQUERYROOT", Settings["activeDirectoryRootDN"]);
                WriteSetting("Dorneno.Kcs.Users.Ldap", "USERGROUPQUERYROOT", Settings["activeDirectoryUserGroupRootDN"]);
            }

            if (Settings.ContainsKey("novellDirectoryRootDN") &&
               !string.IsNullOrEmpty(Settings["novellDirectoryRootDN"]))
            {
                // The same rule holds here: novellDirectoryUserGroupRootDN is read without a check
                // of its own, and the first line writes to the Employees.Ldap group, not to a
                // Novell one.
                WriteSetting("Dorneno.Kcs.Employees.Ldap", "LDAPQUERYROOT", Settings["novellDirectoryRootDN"]);
                WriteSetting("Dorneno.Kcs.Users.Novell", "LDAPQUERYROOT", Settings["novellDirectoryRootDN"]);
                WriteSetting("Dorneno.Kcs.Users.Novell", "USERGROUPQUERYROOT", Settings["novellDirectoryUserGroupRootDN"]);
            }
        }

        /// <summary>
        /// Writes mail and Exchange settings for one of two modes, chosen by the mail value. "EX"
        /// writes sender and receiver host and ports, and "EWS" writes web service settings for the
        /// employee, availability and EWS mail groups. Any other mail value writes nothing. Unlike
        /// WriteLdapSettings, keys are read here without ContainsKey checks, so mail and the keys
        /// of the chosen mode must be present in Settings.
        /// </summary>
        private static void WriteExchangeSettings()
        {
            if (!string.IsNullOrEmpty(Settings["mail"]))
            {
                if (Settings["mail"] == "EX")
                {
                    if (!string.IsNullOrEmpty(Settings["exchangeServer"]))
                    {
                        // Ports default to 143 and 25. The default is restored in the if body
                        // because a failed int.TryParse sets its out value to 0. So "abc" would
                        // otherwise give port 0, an empty string skips TryParse and keeps the
                        // default, and "1143" is used as parsed.
                        int iport = 143;

                        if (!string.IsNullOrEmpty(Settings["exchangeReceiverServerPort"]) && !int.TryParse(Settings["exchangeReceiverServerPort"], out iport))
                        {
                            iport = 143;
                        }

                        int oport = 25;

                        if (!string.IsNullOrEmpty(Settings["exchangeSenderServerPort"]) && !int.TryParse(Settings["exchangeSenderServerPort"], out oport))
                        {
                            oport = 25;
                        }

                        // The same exchangeServer host is written as both the sender and the
                        // receiver server; only the two ports differ.
                        WriteSetting("Dorneno.Kcs.Email.Send", "MAILSENDERSERVER", Settings["exchangeServer"]);
                        WriteSetting("Dorneno.Kcs.Email.Send", "MAILSENDERPORTNUMBER", oport.ToString());
                        WriteSetting("Dorneno.Kcs.Email.Receive", "MAILRECEIVERSERVER", Settings["exchangeServer"]);
                        WriteSetting("Dorneno.Kcs.Email.Receive", "MAILRECEIVERPORTNUMBER", iport.ToString());
                    }
                }
                else if (Settings["mail"] == "EWS")
                {
                    if (!string.IsNullOrEmpty(Settings["exchangeWebService"]))
                    {
                        var httpmode = "HTTPS";

                        if (!Settings["exchangeWebService"].ToLowerInvariant().StartsWith("https", StringComparison.InvariantCultureIgnoreCase))
                        {
                            httpmode = "HTTP";
                        }

                        WriteSetting("Dorneno.Kcs.Employees.Exchange", "HTTPMODE", httpmode);
                        WriteSetting("Dorneno.Kcs.Availability.Exchange", "HTTPMODE", httpmode);
                        WriteSetting("Dorneno.Kcs.Employees.Exchange", "EXCHANGESERVER", Settings["exchangeWebService"]);
                        WriteSetting("Dorneno.Kcs.Availability.Exchange", "EXCHANGESERVER", Settings["exchangeWebService"]);
                        WriteSetting("Dorneno.Kcs.Email.EWS", "MAILRECEIVERSERVER", Settings["exchangeWebService"]);

                        // Domain, user and password are optional, and each is written only when
                        // non-empty. The EWS mail group receives the user and the password but
                        // never the domain.
                        if (!string.IsNullOrEmpty(Settings["exchangeDomain"]))
                        {
                            WriteSetting("Dorneno.Kcs.Employees.Exchange", "EXCHANGEDOMAIN", Settings["exchangeDomain"]);
                            WriteSetting("Dorneno.Kcs.Availability.Exchange", "EXCHANGEDOMAIN", Settings["exchangeDomain"]);
                        }

                        if (!string.IsNullOrEmpty(Settings["exchangeUser"]))
                        {
                            WriteSetting("Dorneno.Kcs.Employees.Exchange", "EXCHANGELOGONNAME", Settings["exchangeUser"]);
                            WriteSetting("Dorneno.Kcs.Availability.Exchange", "EXCHANGELOGONNAME", Settings["exchangeUser"]);
                            WriteSetting("Dorneno.Kcs.Email.EWS", "MAILRECEIVERLOGIN", Settings["exchangeUser"]);
                        }

                        if (!string.IsNullOrEmpty(Settings["exchangePassword"]))
                        {
                            // Only the password passes through Cryptographer.Encrypt before it is
                            // stored. Encrypt is called separately for each of the three target
                            // groups.
                            WriteSetting("Dorneno.Kcs.Employees.Exchange", "EXCHANGEPASSWORD", Cryptographer.Encrypt(Settings["exchangePassword"]));
                            WriteSetting("Dorneno.Kcs.Availability.Exchange", "EXCHANGEPASSWORD", Cryptographer.Encrypt(Settings["exchangePassword"]));
                            WriteSetting("Dorneno.Kcs.Email.EWS", "MAILRECEIVERPASSWORD", Cryptographer.Encrypt(Settings["exchangePassword"]));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends one element with fqdn, name and value attributes to the root of the shared
        /// XmlSettings document. The element is named Setting, or ApplicationSetting when
        /// isApplicationSetting is true. Entries are only ever added: a second call with the same
        /// fqdn and name appends another element rather than replacing the first. Nothing reaches
        /// disk until CommitSettings saves the document. XmlSettings must already have a root
        /// element, since DocumentElement is dereferenced.
        /// </summary>
        private static void WriteSetting(string fqdn, string name, string value, bool isApplicationSetting = false)
        {
            var doc = XmlSettings;

            XmlNode node;

            if (isApplicationSetting)
            {
                node = doc.CreateElement("ApplicationSetting");
            }
            else
            {
                node = doc.CreateElement("Setting");
            }
            
            XmlAttribute attrFQDN = doc.CreateAttribute("fqdn");
            attrFQDN.Value = fqdn;

            XmlAttribute attrName = doc.CreateAttribute("name");
            attrName.Value = name;

            XmlAttribute attrValue = doc.CreateAttribute("value");
            attrValue.Value = value;

            node.Attributes.Append(attrFQDN);
            node.Attributes.Append(attrName);
            node.Attributes.Append(attrValue);

            doc.DocumentElement.AppendChild(node);
            // Only the group and the name are logged, so values such as passwords do not appear in
            // this log line.
            logger.Debug("xml setting " + fqdn + " " + name);
        }

        /// <summary>
        /// Saves XmlSettings to a fresh temporary file and runs
        /// Dorneno.Kcs.Configuration.Manager.exe from ConfigurationsFolder. Its four arguments are
        /// UpdateConfiguration, the database provider name, the native connection string and that
        /// file path. It then waits up to about 500 seconds and deletes the file.
        /// </summary>
        private static void CommitSettings(bool isUpgradeMode)
        {
            string[] args = new string[4];

            args[0] = "UpdateConfiguration";

            // The type is upper-cased first, so "sql", "Ora", "oracle", "mys" and "MySql" are all
            // recognised. Any other value leaves args[1] null, which QuoteArguments passes on as
            // an empty quoted argument.
            switch (EnvironmentVariableManager.DatabaseType.ToUpperInvariant())
            {
                case "SQL":
                    args[1] = "SqlServer";
                    break;
                case "ORA":
                case "ORACLE":
                    args[1] = "Oracle";
                    break;
                case "MYSQL":
                case "MYS":
                    args[1] = "MySql";
                    break;
                default:
                    break;
            }

            args[2] = EnvironmentVariableManager.NativeConnectionString;

            // GetTempFileName creates an empty file with a unique name. Save then overwrites it,
            // and this path becomes the configuration manager's fourth argument.
            var tempFile = Path.GetTempFileName();
            args[3] = tempFile;
            logger.Debug("while saving the xml value " + XmlSettings);
            XmlSettings.Save(tempFile);

            // The connection string in args[2] is shown as *** in this log line, so credentials
            // inside it are not written out. The other three arguments are logged as they are.
            logger.DebugFormat("Running config app to alter configuration setting, arguments: [" + string.Join("] [", args[0], args[1], "***", args[3]) + "]");

            Process process = new Process();

            // UseShellExecute must be false for the output and error redirection to work. Each
            // non-empty line is logged, standard output at Debug level and standard error at Error
            // level.
            process.StartInfo = new ProcessStartInfo(Path.Combine(ConfigurationsFolder, "Dorneno.Kcs.Configuration.Manager.exe"), QuoteArguments(args));
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardError = true;
            process.StartInfo.RedirectStandardOutput = true;
            process.OutputDataReceived += (sender, e) => { if (!string.IsNullOrEmpty(e.Data)) { logger.Debug(e.Data); } };
            process.ErrorDataReceived += (sender, e) => { if (!string.IsNullOrEmpty(e.Data)) { logger.Error(e.Data); } };

            process.Start();
            // The asynchronous reads start right after Start, so the child does not block on a
            // full pipe while the loop below only sleeps and polls.
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();

            var startTime = DateTime.Now;

            // Both pipes are read asynchronously and each line is logged as it arrives. The loop
            // polls once a second, and the 500 second check applies on every pass.
            while (!process.HasExited)
            {
                Thread.Sleep(1000);

                // Elapsed time is taken from the wall clock after each one-second sleep, so the
                // real wait can run about a second past the 500 second limit.
                if (DateTime.Now.Subtract(startTime).TotalSeconds > 500)
                {
                    logger.Error("Config execution timed out");
                    break;
                }
            }

            // The parameterless WaitForExit is called only after a real exit. With asynchronous
            // reads it also waits for both redirected streams to finish, so the last lines are
            // logged before Close. After a timeout the child is still running, and Close only
            // releases this object's handle.
            if (process.HasExited)
            {
                process.WaitForExit();
            }

            logger.Debug("Config has exited");

            process.Close();

            // Deleting the temporary file is best effort. An IOException is logged as a warning
            // and the file stays in the temp folder, while any other exception type reaches the
            // caller.
            try
            {
                File.Delete(tempFile);
            }
            catch (IOException ex)
            {
                logger.Warn(ex);
            }
        }

        /// <summary>
        /// Runs the configuration manager with UpdateUser, the user name and the password, but only
        /// when kcsusername and kcspassword are both present and non-empty; otherwise it does
        /// nothing. It uses the same redirected, polled launch as CommitSettings, but with a 300
        /// second limit and no temporary file.
        /// </summary>
        private static void CommitUserSettings()
        {
            if (Settings.ContainsKey("kcsusername") && Settings.ContainsKey("kcspassword")
                && !string.IsNullOrEmpty(Settings["kcsusername"])
                && !string.IsNullOrEmpty(Settings["kcspassword"]))
            {
                var args = new string[3];

                args[0] = "UpdateUser";

                args[1] = Settings["kcsusername"];

                args[2] = Settings["kcspassword"];

                // The password argument is logged as ***, while the user name is logged as it is.
                logger.DebugFormat("Running config app to update user in KCS, arguments: [" + string.Join("] [", args[0], args[1], "***") + "]");

                Process process = new Process();

                process.StartInfo = new ProcessStartInfo(Path.Combine(ConfigurationsFolder, "Dorneno.Kcs.Configuration.Manager.exe"), QuoteArguments(args));
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.RedirectStandardError = true;
                process.StartInfo.RedirectStandardOutput = true;
                process.OutputDataReceived += (sender, e) => { if (!string.IsNullOrEmpty(e.Data)) { logger.Debug(e.Data); } };
                process.ErrorDataReceived += (sender, e) => { if (!string.IsNullOrEmpty(e.Data)) { logger.Error(e.Data); } };

                process.Start();
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();

                var startTime = DateTime.Now;

                while (!process.HasExited)
                {
                    Thread.Sleep(1000);

                    if (DateTime.Now.Subtract(startTime).TotalSeconds > 300)
                    {
                        logger.Error("Config execution timed out");
                        break;
                    }
                }

                // As in CommitSettings, WaitForExit runs only after a real exit, so the remaining
                // output reaches the log before Close.
                if (process.HasExited)
                {
                    process.WaitForExit();
                }

                logger.Debug("Config has exited");

                process.Close();
            }
        }

        /// <summary>
        /// Resets logging and retry values in deployed config files. In each component .exe.config
        /// and web.config, the log4net root appender reference becomes RollingFileAppender, the
        /// root level becomes ERROR, and any rebus or MsmqTransportConfig retry count becomes 1.
        /// Each file is loaded, changed and saved inside its own try, so a malformed file is logged
        /// and the loop goes on to the next one. A second pass changes only the appender reference
        /// in every logging.config under RootFolder.
        /// </summary>
        private static void WriteDefaultToConfigs()
        {
            string[] configFiles = GetConfigFileList();

            if (configFiles != null && configFiles.Length > 0)
            {
                foreach (string configFile in configFiles)
                {
                    try
                    {
                        bool modified = false;

                        var doc = new XmlDocument();

                        doc.Load(configFile);

                        // configuration/log4net/root/appender-ref/@ref
                        var log4netRefNode = doc.SelectSingleNode("configuration/log4net/root/appender-ref/@ref");

                        // SelectSingleNode returns only the first matching attribute, so when root
                        // has several appender-ref elements only the first one is changed. A file
                        // without this path is left as it is.
                        if (log4netRefNode != null)
                        {
                            log4netRefNode.Value = "RollingFileAppender";
                            modified = true;
                        }

                        // configuration/log4net/root/level/@value
                        var log4netLevelNode = doc.SelectSingleNode("configuration/log4net/root/level/@value");

                        if (log4netLevelNode != null)
                        {
                            log4netLevelNode.Value = "ERROR";
                            modified = true;
                        }

                        // configuration/rebus/@maxRetries
                        var rebusRetryNode = doc.SelectSingleNode("configuration/rebus/@maxRetries");

                        if (rebusRetryNode != null)
                        {
                            rebusRetryNode.Value = "1";
                            modified = true;
                        }

                        // configuration/MsmqTransportConfig/@MaxRetries
                        var msmqRetryNode = doc.SelectSingleNode("configuration/MsmqTransportConfig/@MaxRetries");

                        if (msmqRetryNode != null)
                        {
                            msmqRetryNode.Value = "1";
                            modified = true;
                        }

                        // The file is written back only when at least one of the four values was
                        // found. A config file with none of these sections is not saved, so its
                        // content and timestamp stay untouched.
                        if (modified)
                        {
                            doc.Save(configFile);
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex);
                    }
                }
            }

            // This search runs outside any try, so a missing RootFolder or an unreadable subfolder
            // throws out of the method. Errors in single files below are logged and skipped.
            var jobengineConfigFiles = Directory.GetFiles(RootFolder, "logging.config", SearchOption.AllDirectories).ToList();

            if (jobengineConfigFiles != null && jobengineConfigFiles.Any())
            {
                foreach (var config in jobengineConfigFiles)
                {
                    try
                    {
                        var doc = new XmlDocument();

                        doc.Load(config);

                        // log4net/root/appender-ref/@ref
                        var log4netRefNode = doc.SelectSingleNode("log4net/root/appender-ref/@ref");

                        // The path starts at a log4net root element, which matches standalone
                        // logging.config files not wrapped in a configuration element. The file is
                        // saved at once when the attribute exists and is left alone otherwise.
                        if (log4netRefNode != null)
                        {
                            log4netRefNode.Value = "RollingFileAppender";
                            doc.Save(config);
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Collects every *.exe.config under ComponentsFolder and every file whose name ends in
        /// web.config under WebFolder, searching all subfolders, with component files first. If
        /// either folder is missing, Directory.GetFiles throws; the call in WriteDefaultToConfigs
        /// sits outside its try blocks, so the exception leaves that method.
        /// </summary>
        private static string[] GetConfigFileList()
        {
            List<string> files = Directory.GetFiles(ComponentsFolder, "*.exe.config", SearchOption.AllDirectories).ToList();

            List<string> webConfig = Directory.GetFiles(WebFolder, "*web.config", SearchOption.AllDirectories).ToList();

            List<string> f = new List<string>();

            if (files != null && files.Count > 0)
            {
                f.AddRange(files);
            }

            if (webConfig != null && webConfig.Count > 0)
            {
                f.AddRange(webConfig);
            }

            return f.ToArray();
        }

        /// <summary>
        /// Stores the install folder, the instance and customer ids, and the cloud admin URL and
        /// connection string as environment variables through EnvironmentVariableManager. The calls
        /// run in order inside one try, so an exception from any of them stops the rest, and it is
        /// only logged. The log line shows the ids and the URL but masks the connection string.
        /// </summary>
        private static void SaveEnvironmentVariable()
        {
            try
            {
                EnvironmentVariableManager.SetEnvironmentVariable("ALDEVIK_Folder", RootFolder);
                EnvironmentVariableManager.SetEnvironmentVariable("ALDEVIK_InstanceId", Settings["instanceid"]);
                EnvironmentVariableManager.SetEnvironmentVariable("ALDEVIK_CustomerId", Settings["customerid"]);
                EnvironmentVariableManager.SetEnvironmentVariable("ALDEVIK_CloudAdminUrl", Settings["cloudadmin_url"]);
                EnvironmentVariableManager.SetEnvironmentVariable("ALDEVIK_CloudAdminConnectionString", Settings["cloudadmin_connectionstring"]);
                logger.DebugFormat("ALDEVIK_Folder: " + RootFolder + ", ALDEVIK_InstanceId: " + Settings["instanceid"] + ", ALDEVIK_CustomerId: " + Settings["customerid"]
                    + ", ALDEVIK_CloudAdminUrl: " + Settings["cloudadmin_url"] + ", ALDEVIK_CloudAdminConnectionString: ***");
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        // This is temporary function. When old installer works in side by side version together with new one then this function is obsolete. 
        // New installer runs first and sets environment variables because of that configuration manager requires these values.
        // In the case where only new installer exists function below is not required anymore. 
        private static void UpdateEnvironmentVariable()
        {
            try
            {
                // Fills ALDEVIK_CloudAdminUrl and ALDEVIK_CloudAdminConnectionString from the CloudSync
                // config only when the URL variable is still empty. A set URL leaves both
                // variables as they are.
                if (string.IsNullOrEmpty(EnvironmentVariableManager.GetEnvironmentVariable("ALDEVIK_CloudAdminUrl")))
                {
                    // The CloudSync component's own exe.config under ComponentsFolder is the only
                    // source; if that file is absent, neither variable is set.
                    string cloudSyncConfigPath = System.IO.Path.Combine(ComponentsFolder, "Dorneno.Kcs.Configuration.CloudSync", "Dorneno.Kcs.Configuration.CloudSync.exe.config");

                    if (File.Exists(cloudSyncConfigPath))
                    {
                        XmlDocument cloudSyncConfigDoc = new XmlDocument();
                        cloudSyncConfigDoc.Load(cloudSyncConfigPath);

                        XmlNode adminApplicationNode = cloudSyncConfigDoc.SelectSingleNode("configuration/appSettings/add[@key='AdminApplicationUrl']");

                        // Each value is copied only when its add element exists and carries a
                        // non-empty value attribute. So the URL and the connection string can each
                        // be set without the other.
                        if (adminApplicationNode != null && adminApplicationNode.Attributes["value"] != null && !string.IsNullOrEmpty(adminApplicationNode.Attributes["value"].Value))
                        {
                            EnvironmentVariableManager.SetEnvironmentVariable("ALDEVIK_CloudAdminUrl", adminApplicationNode.Attributes["value"].Value);
                            logger.DebugFormat("Set ALDEVIK_CloudAdminUrl: {0}", adminApplicationNode.Attributes["value"].Value);
                        }

                        XmlNode serviceBusNode = cloudSyncConfigDoc.SelectSingleNode("configuration/appSettings/add[@key='Microsoft.ServiceBus.ConnectionString']");

                        if (serviceBusNode != null && serviceBusNode.Attributes["value"] != null && !string.IsNullOrEmpty(serviceBusNode.Attributes["value"].Value))
                        {
                            EnvironmentVariableManager.SetEnvironmentVariable("ALDEVIK_CloudAdminConnectionString", serviceBusNode.Attributes["value"].Value);
                            // Unlike the URL above, the connection string value is left out of the
                            // log message.
                            logger.Debug("Set ALDEVIK_CloudAdminConnectionString");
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
        /// Logs the status text, then writes an HTML progress fragment to kcssetup_status.txt in
        /// the temp folder, replacing its earlier content. The bar is a 300 pixel table whose
        /// filled and white cells split 100 percent. For progress 40, the filled cell gets width
        /// 40%, progress becomes 60 for the white cell, and it is flipped back to 40 for the label.
        /// Any exception is logged as a warning, so a failed write does not end the calling step.
        /// </summary>
        private static void WriteStatus(string status, int progress)
        {
            try
            {
                logger.Debug(status);

                StringWriter resultWriter = new StringWriter();
                resultWriter.Write("<table style=\"border: 0px; width: 100%;\"><tr><td align=\"center\">");
                resultWriter.Write(status);
                resultWriter.Write("</td></tr><tr><td align=\"center\"><table cellspacing=\"0\" cellpadding=\"0\" style=\"width: 300px; border: 1px solid black\"><tr><td style=\"background-color: #FF55AA; width:");
                resultWriter.Write(progress.ToString() + "%;");
                resultWriter.Write("\">&nbsp;</td><td style=\"background-color: white; width:");
                progress = 100 - progress;
                resultWriter.Write(progress.ToString() + "%;");
                resultWriter.Write("\">&nbsp;</td></tr></table></td></tr><tr><td align=\"center\">");
                progress = 100 - progress;
                resultWriter.Write(progress.ToString() + "%");
                resultWriter.Write("</td></tr>");

                File.WriteAllText(Path.Combine(Path.GetTempPath(), "kcssetup_status.txt"), resultWriter.ToString());
            }
            catch (Exception ex)
            {
                logger.Warn(ex);
            }
        }

        /// <summary>
        /// Replaces the status file with the single word DONE, at the same temp path as
        /// WriteStatus. Unlike WriteStatus, it has no try, so a write failure reaches the caller.
        /// </summary>
        private static void Done()
        {
            File.WriteAllText(Path.Combine(Path.GetTempPath(), "kcssetup_status.txt"), "DONE");
        }

        /// <summary>
        /// Runs the migrator against the native database with the provider name, the native
        /// connection string and the Dorneno.Kcs.Databases.Native.dll assembly name. The
        /// DatabaseType match here is exact and has no long-form aliases: only "SQL", "ORA" and
        /// "MYS" are mapped. Anything else, such as "sql" or "ORACLE", leaves args[0] null, which
        /// is passed on as an empty quoted argument.
        /// </summary>
        private static void RunNativeMigrator()
        {
            string[] args = new string[3];

            try
            {
                switch (EnvironmentVariableManager.DatabaseType)
                {
                    case "SQL":
                        args[0] = "SqlServer";
                        break;
                    case "ORA":
                        args[0] = "Oracle";
                        break;
                    case "MYS":
                        args[0] = "MySql";
                        break;
                    default:
                        break;
                }

                args[1] = EnvironmentVariableManager.NativeConnectionString;

                args[2] = "Dorneno.Kcs.Databases.Native.dll";

                logger.DebugFormat("Running Native Migrator with arguments [{0}]", string.Join("] [", args[0], "***", args[2]));

                // An exception while building the arguments or launching the migrator is logged
                // here and not rethrown, so the caller goes on.
                RunMigrator(args);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Works like RunNativeMigrator but passes the CDR connection string and the
        /// Dorneno.Kcs.Databases.Cdr.dll assembly name, with the same exact type match and the same
        /// logged exceptions.
        /// </summary>
        private static void RunCdrMigrator()
        {
            string[] args = new string[3];

            try
            {
                switch (EnvironmentVariableManager.DatabaseType)
                {
                    case "SQL":
                        args[0] = "SqlServer";
                        break;
                    case "ORA":
                        args[0] = "Oracle";
                        break;
                    case "MYS":
                        args[0] = "MySql";
                        break;
                    default:
                        break;
                }

                args[1] = EnvironmentVariableManager.CDRConnectionString;

                args[2] = "Dorneno.Kcs.Databases.Cdr.dll";

                logger.DebugFormat("Running Cdr Migrator with arguments [{0}]", string.Join("] [", args[0], "***", args[2]));

                RunMigrator(args);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Works like RunNativeMigrator but passes the cache connection string and the
        /// Dorneno.Kcs.Databases.Cache.dll assembly name.
        /// </summary>
        private static void RunCacheMigrator()
        {
            string[] args = new string[3];

            try
            {
                switch (EnvironmentVariableManager.DatabaseType)
                {
                    case "SQL":
                        args[0] = "SqlServer";
                        break;
                    case "ORA":
                        args[0] = "Oracle";
                        break;
                    case "MYS":
                        args[0] = "MySql";
                        break;
                    default:
                        break;
                }

                args[1] = EnvironmentVariableManager.CacheConnectionString;

                args[2] = "Dorneno.Kcs.Databases.Cache.dll";

                logger.DebugFormat("Running Cache Migrator with arguments [{0}]", string.Join("] [", args[0], "***", args[2]));

                RunMigrator(args);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Works like RunNativeMigrator but passes the report connection string and the
        /// Dorneno.Kcs.Databases.Report.dll assembly name.
        /// </summary>
        private static void RunReportMigrator()
        {
            string[] args = new string[3];

            try
            {
                switch (EnvironmentVariableManager.DatabaseType)
                {
                    case "SQL":
                        args[0] = "SqlServer";
                        break;
                    case "ORA":
                        args[0] = "Oracle";
                        break;
                    case "MYS":
                        args[0] = "MySql";
                        break;
                    default:
                        break;
                }

                args[1] = EnvironmentVariableManager.ReportConnectionString;

                args[2] = "Dorneno.Kcs.Databases.Report.dll";

                logger.DebugFormat("Running Report Migrator with arguments [{0}]", string.Join("] [", args[0], "***", args[2]));

                RunMigrator(args);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Launches Dorneno.Kcs.Databases.MigratorApp.exe from the Database.Migrator subfolder of
        /// ConfigurationsFolder with the quoted arguments, logs its output line by line and waits
        /// up to about 300 seconds. "Migrator has exited" is logged whether or not the executable
        /// was found.
        /// </summary>
        private static void RunMigrator(string[] args)
        {
            string migratorPath = Path.Combine(ConfigurationsFolder, "Database.Migrator", "Dorneno.Kcs.Databases.MigratorApp.exe");
            logger.Debug("migrator application file path " + migratorPath);

            // A missing executable is not treated as an error: the migration step is skipped with
            // a Debug message and no exception.
            if (File.Exists(migratorPath))
            {
                Process process = new Process();

                process.StartInfo = new ProcessStartInfo(migratorPath,
                    QuoteArguments(args));
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.RedirectStandardError = true;
                process.StartInfo.RedirectStandardOutput = true;
                process.OutputDataReceived += (sender, e) => { if (!string.IsNullOrEmpty(e.Data)) { logger.Debug(e.Data); } };
                process.ErrorDataReceived += (sender, e) => { if (!string.IsNullOrEmpty(e.Data)) { logger.Error(e.Data); } };

                process.Start();
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();

                var startTime = DateTime.Now;

                // The loop has the same asynchronous reads and the same unkilled-on-timeout
                // behaviour as in CommitSettings, with a 300 second limit.
                while (!process.HasExited)
                {
                    Thread.Sleep(1000);

                    if (DateTime.Now.Subtract(startTime).TotalSeconds > 300)
                    {
                        logger.Error("Migrator execution timed out");
                        break;
                    }
                }

                // WaitForExit runs only after a real exit, so output lines still buffered reach
                // the log before Close.
                if (process.HasExited)
                {
                    process.WaitForExit();
                }

                process.Close();
            }
            else
            {
                logger.Debug("File " + migratorPath + "not found.");
            }

            logger.Debug("Migrator has exited");
        }

        /// <summary>
        /// Builds one command line in which each argument is wrapped in double quotes and separated
        /// by spaces, escaped by the Windows C runtime rules for splitting command lines.
        /// Backslashes right before a quote are doubled and the quote gets its own backslash;
        /// trailing backslashes are doubled so they cannot escape the closing quote. For example,
        /// a"b becomes "a\"b", a\"b becomes "a\\\"b", C:\dir\ becomes "C:\dir\\", and null becomes
        /// "" so its position is kept.
        /// </summary>
        private static string QuoteArguments(IEnumerable<string> arguments)
        {
            return string.Join(" ", arguments.Select(argument =>
                "\"" + Regex.Replace(Regex.Replace(argument ?? string.Empty, @"(\\*)""", @"$1$1\"""), @"(\\+)$", "$1$1") + "\""));
        }

        /// <summary>
        /// Stores encrypted connection parts in ALDEVIK_Database{prefix}, {prefix}User and
        /// {prefix}Password. For SQL and MYS the settings keys are the abbreviation plus a suffix,
        /// so "n" gives nsqlServer. ALDEVIK_DatabaseServer is shared and is overwritten by every call,
        /// so the last call made wins.
        /// </summary>
        private static void SaveConnection(string databaseType, string dbPrefix, string dbAbbraviation)
        {
            // The type is compared without regard to case. A type other than SQL, ORA or MYS
            // writes no variable at all.
            switch (databaseType.ToUpperInvariant())
            {
                case "SQL":

                    // Example for databaseType "sql", dbPrefix "Cdr" and dbAbbraviation "c":
                    // ALDEVIK_DatabaseServer gets csqlServer and ALDEVIK_DatabaseCdr gets
                    // csqlDatabase. ALDEVIK_DatabaseCdrUser and ALDEVIK_DatabaseCdrPassword get
                    // csqlUser and csqlPassword, all encrypted.
                    EnvironmentVariableManager.SetEnvironmentVariable("ALDEVIK_DatabaseServer", Cryptographer.Encrypt(Settings[dbAbbraviation + "sqlServer"]));
                    EnvironmentVariableManager.SetEnvironmentVariable(string.Format("ALDEVIK_Database{0}", dbPrefix), Cryptographer.Encrypt(Settings[dbAbbraviation + "sqlDatabase"]));
                    EnvironmentVariableManager.SetEnvironmentVariable(string.Format("ALDEVIK_Database{0}User", dbPrefix), Cryptographer.Encrypt(Settings[dbAbbraviation + "sqlUser"]));
                    EnvironmentVariableManager.SetEnvironmentVariable(string.Format("ALDEVIK_Database{0}Password", dbPrefix), Cryptographer.Encrypt(Settings[dbAbbraviation + "sqlPassword"]));

                    break;
                case "ORA":

                    var user = string.Empty;
                    var password = string.Empty;

                    // Oracle keys do not follow the abbreviation rule, so the prefix picks them.
                    // For example, "Native" upper-cases to NATIVE and uses noraUser and
                    // noraPassword. A prefix not listed here leaves user and password as empty
                    // strings, which are still encrypted and stored.
                    switch (dbPrefix.ToUpperInvariant())
                    {
                        case "NATIVE":
                            user = Settings["noraUser"];
                            password = Settings["noraPassword"];
                            break;
                        case "CDR":
                            user = Settings["coraUser"];
                            password = Settings["coraPassword"];
                            break;
                        case "REPORT":
                            user = Settings["reportoraUser"];
                            password = Settings["reportoraPassword"];
                            break;
                        case "CACHE":
                            user = Settings["cacheoraUser"];
                            password = Settings["cacheoraPassword"];
                            break;
                    }

                    // Every prefix takes its value from noraTns, and this case does not write
                    // ALDEVIK_DatabaseServer at all.
                    EnvironmentVariableManager.SetEnvironmentVariable(string.Format("ALDEVIK_Database{0}", dbPrefix), Cryptographer.Encrypt(Settings["noraTns"]));
                    EnvironmentVariableManager.SetEnvironmentVariable(string.Format("ALDEVIK_Database{0}User", dbPrefix), Cryptographer.Encrypt(user));
                    EnvironmentVariableManager.SetEnvironmentVariable(string.Format("ALDEVIK_Database{0}Password", dbPrefix), Cryptographer.Encrypt(password));

                    break;
                case "MYS":

                    // ALDEVIK_DatabaseServer and ALDEVIK_Database{prefix} both receive the
                    // {abbr}mysServer value, and no database-name key is read for MYS.
                    EnvironmentVariableManager.SetEnvironmentVariable("ALDEVIK_DatabaseServer", Cryptographer.Encrypt(Settings[dbAbbraviation + "mysServer"]));
                    EnvironmentVariableManager.SetEnvironmentVariable(string.Format("ALDEVIK_Database{0}", dbPrefix), Cryptographer.Encrypt(Settings[dbAbbraviation + "mysServer"]));
                    EnvironmentVariableManager.SetEnvironmentVariable(string.Format("ALDEVIK_Database{0}User", dbPrefix), Cryptographer.Encrypt(Settings[dbAbbraviation + "mysUser"]));
                    EnvironmentVariableManager.SetEnvironmentVariable(string.Format("ALDEVIK_Database{0}Password", dbPrefix), Cryptographer.Encrypt(Settings[dbAbbraviation + "mysPassword"]));

                    break;
            }
        }

        /// <summary>
        /// True only when the form sent window_authentication_check with exactly the value "on". A
        /// missing key, "ON" or "true" all give false.
        /// </summary>
        private static bool IsWindowsAuthenticateEnabled()
        {
            return Settings.ContainsKey("window_authentication_check") && Settings["window_authentication_check"] == "on";
        }

        /// <summary>
        /// Reads form values from root/formElement elements, taking each pair from their name and
        /// value attributes. Elements missing either attribute are skipped, and the first element
        /// with a given name wins: two elements named mail with values EX and then EWS give mail =
        /// EX. Names are compared with case, so "Mail" and "mail" are separate keys. Errors from a
        /// missing or malformed file are not caught here.
        /// </summary>
        private static Dictionary<string, string> ReadSettings(string file)
        {
            var result = new Dictionary<string, string>();
            var doc = new XmlDocument();
            doc.Load(file);

            foreach (XmlNode node in doc.SelectNodes("root/formElement"))
            {
                XmlNode nameValue = node.Attributes.GetNamedItem("name");
                XmlNode valueValue = node.Attributes.GetNamedItem("value");

                if (nameValue != null && valueValue != null && !result.ContainsKey(nameValue.Value))
                {
                    result.Add(nameValue.Value, valueValue.Value);
                }
            }

            return result;
        }

        /// <summary>
        /// The order of these calls decides the final ALDEVIK_DatabaseServer, because each
        /// SaveConnection overwrites it. With the calls as they are, the cache settings win. A
        /// missing oraver key stores an empty version string.
        /// </summary>
        private static void SaveDatabaseConnections()
        {
            // The raw database value is stored as ALDEVIK_DatabaseType and also drives the switch
            // in SaveConnection, so all four databases are saved with the same provider.
            EnvironmentVariableManager.SetEnvironmentVariable("ALDEVIK_DatabaseType", Settings["database"]);
            EnvironmentVariableManager.SetEnvironmentVariable("ALDEVIK_DatabaseVersion", Settings.ContainsKey("oraver") ? Settings["oraver"] : "");
            SaveConnection(Settings["database"], "Native", "n");
            SaveConnection(Settings["database"], "Cdr", "c");
            SaveConnection(Settings["database"], "Report", "report");
            SaveConnection(Settings["database"], "Cache", "cache");
        }

        /// <summary>
        /// Copies clientaccesspolicy.xml from outputDirectory into the website path that
        /// GetWebsitePath returns for args[2], and into WebAppFolder. Each target that already has
        /// the file is skipped, so existing policies are kept. If no path comes back, neither copy
        /// happens and an error asks for a manual copy. Any exception, including one from Connect,
        /// is logged and not rethrown.
        /// </summary>
        private static void WriteClientAccessPolicy()
        {
            try
            {
                IISManager iisManager = new IISManager();
                iisManager.Connect();

                string websitepath = iisManager.GetWebsitePath(args[2]);

                if (!string.IsNullOrEmpty(websitepath))
                {
                    logger.DebugFormat("Copying clientaccesspolicy.xml file to [{0}]", websitepath);
                    if (File.Exists(Path.Combine(websitepath, "clientaccesspolicy.xml")))
                    {
                        logger.Debug("Exists clientaccesspolicy.xml file...");
                    }
                    else
                    {
                        // The overwrite flag is true, but the File.Exists check above means this
                        // copy runs only when the target has no such file.
                        File.Copy(Path.Combine(outputDirectory, "clientaccesspolicy.xml"), Path.Combine(websitepath, "clientaccesspolicy.xml"), true);
                        logger.Debug("Client access policy succesfully copied.");
                    }

                    logger.DebugFormat("Copying clientaccesspolicy.xml file to [{0}]", WebAppFolder);
                    if (File.Exists(Path.Combine(WebAppFolder, "clientaccesspolicy.xml")))
                    {
                        logger.Debug("Exists clientaccesspolicy.xml file...");
                    }
                    else
                    {
                        File.Copy(Path.Combine(outputDirectory, "clientaccesspolicy.xml"), Path.Combine(WebAppFolder, "clientaccesspolicy.xml"), true);
                        logger.Debug("Client access policy succesfully copied.");
                    }
                }
                else
                {
                    logger.Error("Could not determine root path. Copy client access policy manually.");
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }
    }
}
