/*
 * Keeps one area's component executables running on this machine. Main turns the first argument
 * into a deployment list, made of fixed names for that area plus licensed names read from
 * ALDEVIK_Deployments. It starts the self-hosted API on its own thread, waits a minute, tags
 * log4net's global context, calls the connection check and hands the list to Start. Start loops
 * every five minutes: each deployment whose executable is not among the running processes is
 * started, after the scheduled messages on its queue are cancelled. Names listed in
 * ALDEVIK_AutoRestartDeployments are killed once during the 22:00 hour, so the next pass starts
 * them again.
 */
using Dorneno.Kcs.Core.Global;
using Microsoft.Azure.ServiceBus;
using Microsoft.Azure.ServiceBus.Core;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Threading;
using System.Threading.Tasks;
using log4net;

namespace Dorneno.Kcs.Container.Startup
{
    class Program
    {
        private static ILog _logger = log4net.LogManager.GetLogger(typeof(Program));

        /// <summary>
        /// The Components folder under ALDEVIK_Folder, as the startup tool finds it; without that
        /// setting, the install folder's.
        /// </summary>
        private static string ALDEVIK_COMPONENT_PATH
        {
            get
            {
                // The manager is called on every access, so each path built uses the folder value
                // current at that moment.
                string aldevikFolder = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_Folder");
                return string.IsNullOrEmpty(aldevikFolder) ? "C:\\JOINKLANTCONTACT\\Components" : Path.Combine(aldevikFolder, "Components");
            }
        }

        static void Main(string[] args)
        {
            string domain = string.Empty;
            List<string> deployments = new List<string>();
            // With no argument the domain and the list stay empty, so the loop in Start still runs
            // but starts and restarts nothing.
            if (args != null && args.Length > 0)
            {
                domain = args[0];
                // The list is resolved only once here, so a later change to ALDEVIK_Deployments is
                // not seen until the process restarts.
                deployments = GetDeployments(domain);
            }

            WriteLogOnBoth(string.Format("Argument: {0}", domain));

            // Start below never returns, so the API has to run on a thread of its own.
            Thread thread = new Thread(new ThreadStart(ApiSelfHost.Start));
            thread.Start();

            WriteLogOnBoth("Wait for 60 seconds to start up activity");
            // Components are only checked after this one-minute pause, while the API is already
            // being opened on the other thread.
            Thread.Sleep(60 * 1000);

            // These values are set only after the pause, so only log events written from here on
            // carry them in the global context.
            log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            StringFunctions.CheckConnectionsAndRetry();

            // Never returns: Start loops forever.
            Start(deployments);
        }

        private static void Start(List<string> deployments)
        {            
            // Carries across passes whether tonight's restart has already happened, and it changes
            // only through the value IsEXERestarted returns.
            bool isExeRestarted = false;
            // The auto-restart list is read once at startup, so a change to
            // ALDEVIK_AutoRestartDeployments needs a process restart to take effect.
            List<string> autoRestartDeployments = GetAutoRestartDeployments(deployments);
            while (true)
            {
                // Runs before the restart check, so processes killed in one pass are started again
                // by the next pass, five minutes later.
                CheckDeploymentAreRunning(deployments);                

                isExeRestarted = IsEXERestarted(autoRestartDeployments, isExeRestarted);

                Thread.Sleep(5 * 60 * 1000);
            }
        }

        /// <summary>
        /// Keeps only names from the ';'-separated ALDEVIK_AutoRestartDeployments that are also in this
        /// area's deployment list. The match is exact and case-sensitive, so an empty entry or a
        /// differently cased name is dropped.
        /// </summary>
        private static List<string> GetAutoRestartDeployments(List<string> deployments)
        {
            List<string> autoRestart = new List<string>();
          
            try
            {
                string autoRestartDeploymens = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AutoRestartDeployments");
                if (!string.IsNullOrEmpty(autoRestartDeploymens) && deployments != null && deployments.Any())
                {
                    List<string> autoRestartDeploymentsArray = autoRestartDeploymens.Split(';').ToList();
                    foreach (string autoRestartDeployment in autoRestartDeploymentsArray)
                    {
                        // A name listed twice in the variable is added twice, so RestartEXE then
                        // handles it twice.
                        if (deployments.Contains(autoRestartDeployment))
                        {
                            autoRestart.Add(autoRestartDeployment);
                        }
                    }
                }

                if (autoRestart.Any())
                {
                    WriteLogOnBoth(string.Format("Auto Restart Deployments: {0}", string.Join(";", autoRestart)));
                }
                else
                {
                    WriteLogOnBoth("Auto Restart Deployments: Null");
                }
            }
            catch (Exception ex)
            {
                // On an error the names matched so far are still returned, and an empty list turns
                // auto restart off for the whole run.
                WriteLogOnBoth(ex.Message);
            }

            return autoRestart;
        }

        /// <summary>
        /// Returns the updated flag, which the caller must pass back on the next call. Traced with
        /// checks five minutes apart: at 21:58 nothing happens; at 22:03 the flag is false, so
        /// after a random pause the listed processes are killed and true is returned; checks from
        /// 22:08 to 22:58 skip because the flag is true; the first check at 23:00 or later resets
        /// it to false for the next night. From 00:00 to 21:59 the flag passes through unchanged.
        /// </summary>
        private static bool IsEXERestarted(List<string> autoRestartDeployments, bool isExeRestarted)
        {
            // With no auto-restart names the flag is returned unchanged and the clock is never
            // read.
            if (autoRestartDeployments != null && autoRestartDeployments.Any())
            {
                Random rnd = new Random();
                if (DateTime.Now.Hour >= 22)
                {
                    if (DateTime.Now.Hour < 23 && isExeRestarted == false)
                    {
                        // Random.Next(10, 60) excludes its upper bound, so the pause before
                        // killing is 10 to 59 whole seconds.
                        Thread.Sleep(rnd.Next(10, 60) * 1000);
                        RestartEXE(autoRestartDeployments);
                        isExeRestarted = true;
                    }
                }

                if (DateTime.Now.Hour >= 23 && isExeRestarted == true)
                {
                    isExeRestarted = false;
                }
            }

            return isExeRestarted;
        }

        /// <summary>
        /// Only kills and never starts anything; the next pass of CheckDeploymentAreRunning starts
        /// the component again. Every process whose path matches is killed, not just the first, and
        /// a failure for one deployment is logged before the loop moves on to the next.
        /// </summary>
        private static void RestartEXE(List<string> deployments)
        {
            foreach (string deployment in deployments)
            {
                try
                {
                    WriteLogOnBoth("RestartEXE " + deployment);
                    // Built the same way as in CheckDeploymentAreRunning, so both find the same
                    // file: for example, deployment Dorneno.Kcs.Notes.Cdr gives
                    // Dorneno.Kcs.Notes.Cdr\Dorneno.Kcs.Notes.Cdr.exe under the component folder.
                    var fullPath = System.IO.Path.Combine(ALDEVIK_COMPONENT_PATH, deployment, deployment + ".exe");

                    using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT ProcessId, ExecutablePath, CommandLine FROM Win32_Process"))
                    using (ManagementObjectCollection moc = searcher.Get())
                    {
                        // Joins the WMI rows with the live processes by id. WMI reports ProcessId
                        // as a boxed uint, so it has to be unboxed as uint before the int
                        // conversion. A process that exits between the two snapshots drops out of
                        // the join.
                        var result = (from p in Process.GetProcesses()
                                      join mo in moc.Cast<ManagementObject>()
                                      on p.Id equals (int)(uint)mo["ProcessId"]
                                      select new
                                      {
                                          Process = p,
                                          Path = (string)mo["ExecutablePath"],
                                          CommandLine = (string)mo["CommandLine"],
                                      });
                        foreach (var item in result)
                        {
                            // Paths are compared ignoring case, and rows for which WMI gives no
                            // ExecutablePath are skipped.
                            if (item != null && item.Path != null && item.Path.ToUpper() == fullPath.ToUpper())
                            {                                
                                item.Process.Kill();
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    WriteLogOnBoth(ex.Message);
                }
            }
        }

        /// <summary>
        /// Works through the deployments in list order, so the fixed components of an area start
        /// before its licensed ones. A failure on one deployment is logged and the remaining ones
        /// are still checked.
        /// </summary>
        private static void CheckDeploymentAreRunning(List<string> deployments)
        {
            foreach (var deployment in deployments)
            {
                try
                {
                    Process proc;
                    var fullPath = System.IO.Path.Combine(ALDEVIK_COMPONENT_PATH, deployment, deployment + ".exe");
                    // A process counts as running only when its executable path matches this one,
                    // ignoring case, so a copy started from another folder does not count.
                    if (!IsExeRunning(fullPath, out proc))
                    {
                        // Pending scheduled messages on the component's queue are cleared before
                        // it starts. Coordinators are skipped inside that call.
                        CancelScheduledMessage(deployment);

                        WriteLogOnBoth(string.Format("Starting Component - [{0}]", fullPath));
                        Process startCoordinator = new Process();
                        startCoordinator.StartInfo = new ProcessStartInfo(fullPath);
                        startCoordinator.Start();
                        // Dispose releases only this Process object; the started program keeps
                        // running.
                        startCoordinator.Dispose();
                        WriteLogOnBoth("Started Running Component");

                        // Each start is followed by a 10 second pause, so a pass that starts n
                        // components takes at least 10 × n seconds before the restart check and
                        // the five-minute sleep.
                        Thread.Sleep(10 * 1000);

                        WriteLogOnBoth("Wait 10 seconds to run next ccomponent");
                    }
                }
                catch (Exception ex)
                {
                    WriteLogOnBoth(ex.Message);
                }
            }
        }

        /// <summary>
        /// Takes a fresh WMI snapshot on each call and returns true with the first matching process
        /// in proc; proc stays null when false is returned. WMI errors are not caught here and
        /// reach the caller's per-deployment catch.
        /// </summary>
        private static bool IsExeRunning(string fullPath, out Process proc)
        {
            proc = null;
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT ProcessId, ExecutablePath, CommandLine FROM Win32_Process"))
            using (ManagementObjectCollection moc = searcher.Get())
            {
                var result = (from p in Process.GetProcesses()
                              join mo in moc.Cast<ManagementObject>()
                              on p.Id equals (int)(uint)mo["ProcessId"]
                              select new
                              {
                                  Process = p,
                                  Path = (string)mo["ExecutablePath"],
                                  CommandLine = (string)mo["CommandLine"],
                              });
                foreach (var item in result)
                {
                    if (item != null && item.Path != null && item.Path.ToUpper() == fullPath.ToUpper())
                    {
                        proc = item.Process;
                        return true;
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// Maps the area argument, matched ignoring case, to its fixed component names and then
        /// appends the licensed names found for that area. An unknown area gives an empty list. An
        /// exception part-way is logged, and whatever was collected up to that point is returned.
        /// Areas that never call GetLicenseDeployments keep the empty licensed list, so only their
        /// fixed names are returned.
        /// </summary>
        private static List<string> GetDeployments(string domain)
        {
            List<string> deployments = new List<string>();
            try
            {
                if (!string.IsNullOrEmpty(domain))
                {
                    List<string> licenseDeployments = new List<string>();
                    switch (domain.ToUpperInvariant())
                    {
                        case "AUTHENTICATION":
                            licenseDeployments = GetLicenseDeployments("Authentication", false);
                            deployments.Add("Dorneno.Kcs.Users.Authentication.Coordinator");
                            for (int i=0; i<licenseDeployments.Count; i++)
                            {
                                // Licensed names for this area use the Dorneno.Kcs.Authentication
                                // prefix, while the components are deployed under
                                // Dorneno.Kcs.Users.Authentication.
                                licenseDeployments[i] = licenseDeployments[i].Replace("Dorneno.Kcs.Authentication", "Dorneno.Kcs.Users.Authentication");
                            }
                            break;

                        case "AVAILABILITY":
                            licenseDeployments = GetLicenseDeployments("Availability", false);
                            deployments.Add("Dorneno.Kcs.Availability.Coordinator");
                            break;

                        case "BASKET-NOTE":
                            deployments.Add("Dorneno.Kcs.Baskets.Native"); 
                            deployments.Add("Dorneno.Kcs.Notes.Cdr");
                            break;

                        case "CASE":
                            licenseDeployments = GetLicenseDeployments("Case", true);
                            deployments.Add("Dorneno.Kcs.Cases.Coordinator");

                            break;

                        case "CHAT":
                            deployments.Add("Dorneno.Kcs.Chat.Cdr");
                            break;

                        case "CONTACTHISTORY":
                            licenseDeployments = GetLicenseDeployments("ContactHistory", false);
                            deployments.Add("Dorneno.Kcs.ContactHistory.Coordinator");
                            deployments.Add("Dorneno.Kcs.ContactHistory.Cdr");
                            break;

                        case "DOCUMENT":
                            licenseDeployments = GetLicenseDeployments("Document", true);
                            deployments.Add("Dorneno.Kcs.Documents.Coordinator");

                            break;

                        case "DOMAIN":
                            licenseDeployments = GetLicenseDeployments("Domain", true);
                            deployments.Add("Dorneno.Kcs.Domains.Coordinator"); 
                            
                            break;

                        case "EMAIL":
                            deployments.Add("Dorneno.Kcs.Email.Coordinator");
                            deployments.Add("Dorneno.Kcs.Email.Schedule");
                            deployments.Add("Dorneno.Kcs.Email.EWS");
                            break;

                        case "EMPLOYEE":
                            licenseDeployments = GetLicenseDeployments("Employee", true);
                            deployments.Add("Dorneno.Kcs.Employees.Coordinator");
                            deployments.Add("Dorneno.Kcs.Employees.Native");
                            for (int i = 0; i < licenseDeployments.Count; i++)
                            {
                                // Licensed names that contain D5Picture are renamed to the
                                // BeltaLin component name.
                                licenseDeployments[i] = licenseDeployments[i].Replace("D5Picture", "BeltaLin");
                            }
                            break;

                        case "FAQ":
                            licenseDeployments = GetLicenseDeployments("Faq", true);
                            deployments.Add("Dorneno.Kcs.Faqs.Coordinator");
                            break;

                        case "FILE-LINK":
                            deployments.Add("Dorneno.Kcs.Files.Cdr");
                            deployments.Add("Dorneno.Kcs.Links.Cdr");
                            break;

                        case "NEWS":
                            licenseDeployments = GetLicenseDeployments("News", false);
                            deployments.Add("Dorneno.Kcs.News.Coordinator");
                            deployments.Add("Dorneno.Kcs.News.Rss");
                            break;

                        case "ORGANIZATION":
                            licenseDeployments = GetLicenseDeployments("Organization", true);
                            deployments.Add("Dorneno.Kcs.Organizations.Coordinator");
                            break;

                        case "PERSON":
                            licenseDeployments = GetLicenseDeployments("Person", true);
                            // The filter runs after the Handlers renaming, and drops names that
                            // contain DeepLink in any case.
                            licenseDeployments = ParsePersonLicensedDeployments(licenseDeployments);
                            deployments.Add("Dorneno.Kcs.Persons.Coordinator");
                            break;

                        case "PHONE":
                            licenseDeployments = GetLicenseDeployments("Phone", false);
                            // Drops the CallerRecentActivity and ForwardSession entries, ignoring
                            // case, before they are appended.
                            licenseDeployments = ParsePhoneLicensedDeployments(licenseDeployments);
                            deployments.Add("Dorneno.Kcs.Phone.Coordinator");

                            break;

                        case "PREFILL":
                            licenseDeployments = GetLicenseDeployments("Prefill", false);
                            deployments.Add("Dorneno.Kcs.Prefill.Coordinator");
                            break;

                        case "PRODUCT":
                            licenseDeployments = GetLicenseDeployments("Product", true);
                            deployments.Add("Dorneno.Kcs.Products.Coordinator");
                            break;

                        case "REPORT":
                            deployments.Add("Dorneno.Kcs.Reports.TriggerListener");
                            deployments.Add("Dorneno.Kcs.Reports.Native");
                            break;

                        case "SOCIALMEDIA":
                            licenseDeployments = GetLicenseDeployments("SocialMedia", false);
                            deployments.Add("Dorneno.Kcs.SocialMedia.Coordinator");
                            break;

                        case "SYSTEMCOMPONENT":
                            licenseDeployments = GetLicenseDeployments("System", true);
                            licenseDeployments = ParseSystemComponentLicensedDeployments(licenseDeployments);
                            deployments.Add("Dorneno.Kcs.SystemComponents.Native");
                            deployments.Add("Dorneno.Kcs.SystemComponents.Cache");
                            deployments.Add("Dorneno.Kcs.Configuration.CloudSync");

                            break;

                        case "TASK":
                            licenseDeployments = GetLicenseDeployments("Task", true);
                            deployments.Add("Dorneno.Kcs.Tasks.Coordinator");
                            deployments.Add("Dorneno.Kcs.Tasks.Cdr");
                            deployments.Add("Dorneno.Kcs.Sessions.Native");
                            break;

                        case "ISSUE":
                            deployments.Add("Dorneno.Kcs.Issues.Fixi");
                            break;

                        case "THEME":
                            deployments.Add("Dorneno.Kcs.Themes.Cdr");
                            break;
                        case "TICKET":
                            deployments.Add("Dorneno.Kcs.Tickets.Cdr");
                            break;
                        case "USER":
                            licenseDeployments = GetLicenseDeployments("User", true);
                            deployments.Add("Dorneno.Kcs.Users.Coordinator");
                            deployments.Add("Dorneno.Kcs.Users.CloudSync");
                            break;
                    }
                    // Licensed names go after the fixed ones and are not checked for duplicates
                    // against them.
                    if (licenseDeployments.Any())
                        deployments.AddRange(licenseDeployments);
                }
            }
            catch (Exception ex)
            {
                WriteLogOnBoth(ex.Message);
            }
            return deployments;
        }

        private static List<string> ParsePhoneLicensedDeployments(List<string> licensedDeployments)
        {
            List<string> parsedLicenseDeployments = new List<string>();
            // Null or empty input gives an empty list.
            if (licensedDeployments != null && licensedDeployments.Any())
            {
                //For phone pbx file transfer we need only pbx database and none of deployments. 
                foreach (string licenseDeployment in licensedDeployments)
                {
                    // Matching ignores case: for example, Dorneno.Kcs.Phone.CallerRecentActivity
                    // is dropped while Dorneno.Kcs.Phone.Pbx is kept.
                    if (!licenseDeployment.ToUpperInvariant().Contains("CALLERRECENTACTIVITY") && !licenseDeployment.ToUpperInvariant().Contains("FORWARDSESSION"))
                    {
                        parsedLicenseDeployments.Add(licenseDeployment);
                    }
                }
            }

            return parsedLicenseDeployments;
        }

        private static List<string> ParsePersonLicensedDeployments(List<string> licensedDeployments)
        {
            List<string> parsedLicenseDeployments = new List<string>();
            // Only null is checked; an empty list simply loops zero times and comes back empty.
            if (licensedDeployments != null)
            {
                foreach (string licenseDeployment in licensedDeployments)
                {
                    // For example, both Dorneno.Kcs.Persons.DeepLink and
                    // Dorneno.Kcs.Persons.deeplink are dropped.
                    if (!licenseDeployment.ToUpperInvariant().Contains("DEEPLINK"))
                    {
                        parsedLicenseDeployments.Add(licenseDeployment);
                    }
                }
            }

            return parsedLicenseDeployments;
        }

        /// <summary>
        /// Keeps only entries that contain "AI", ignoring case, and renames Systems to
        /// SystemComponents. For example, "Dorneno.Kcs.Systems.AI" becomes
        /// "Dorneno.Kcs.SystemComponents.AI".
        /// </summary>
        private static List<string> ParseSystemComponentLicensedDeployments(List<string> licensedDeployments)
        {
            if (licensedDeployments == null || !licensedDeployments.Any())
                return new List<string>();
            
            // The test is a plain substring check on the upper-cased name, so any name with those
            // two letters anywhere is kept: Dorneno.Kcs.Systems.Email passes because EMAIL
            // contains AI.
            return licensedDeployments.Where(x => x.ToUpperInvariant().Contains("AI"))
                                        .Select(x => x.Replace("Systems", "SystemComponents"))
                                        .ToList();
        }

        /// <summary>
        /// Picks the entries of the ';'-separated ALDEVIK_Deployments that contain the entity text.
        /// This is a case-sensitive substring match, so "Case" also matches any entry that merely
        /// contains "Case".
        /// </summary>
        private static List<string> GetLicenseDeployments(string entity, bool isPlural)
        {
            List<string> deploymens = new List<string>();
            try
            {
                // The machine-level value comes first, and the process's own environment is read
                // only when that one is missing or empty.
                var environmentDeployments = Environment.GetEnvironmentVariable("ALDEVIK_Deployments", EnvironmentVariableTarget.Machine);
                if (string.IsNullOrEmpty(environmentDeployments))
                {
                    environmentDeployments = Environment.GetEnvironmentVariable("ALDEVIK_Deployments");
                }

                Console.WriteLine("Environment variables: [{0}]", environmentDeployments);
                if (!string.IsNullOrEmpty(environmentDeployments))
                {
                    // Entries are not trimmed, so a space after a ';' stays part of the name and
                    // is later used in the executable path as is.
                    deploymens = environmentDeployments.Split(';').ToList().Where(l => l.Contains(entity)).ToList();
                    
                    if (deploymens.Any())
                    {
                        for (int i=0; i < deploymens.Count; i++)
                        {
                            // For example, "Dorneno.Kcs.Handlers.Case.X" becomes
                            // "Dorneno.Kcs.Case.X". The second Replace only changes entries that
                            // still contain "Handlers." after the first, such as "CaseHandlers.X",
                            // which becomes "Cases.X" when isPlural is true.
                            deploymens[i] = deploymens[i].Replace("Dorneno.Kcs.Handlers.", "Dorneno.Kcs.").Replace("Handlers.", isPlural ? "s." : ".");
                        }
                    }

                    // Logged whenever the variable had a value, even when no entry matched the
                    // entity.
                    WriteLogOnBoth(string.Format("Licensed deployments for {0}: [{1}]", entity, string.Join(",", deploymens)));
                }
            }
            catch (Exception ex)
            {
                WriteLogOnBoth(ex.Message);
            }

            // After an exception the list holds whatever it had at that point, and the error shows
            // up only in the log.
            return deploymens;
        }

        /// <summary>
        /// The console copy always appears, but the log4net copy is written at Debug level, so a
        /// logger set to a higher level drops it.
        /// </summary>
        private static void WriteLogOnBoth(string logInfo)
        {
            Console.WriteLine(logInfo);
            _logger.Debug(logInfo);
        }

        /// <summary>
        /// Cancels every scheduled message still visible on the component's queue by sequence number. It
        /// skips coordinators, and does nothing unless both the Service Bus URL and the environment
        /// id are set.
        /// </summary>
        private static async Task CancelScheduledMessage(string deployment)
        {
            try
            {
                // The name is lower-cased before the test, so a name containing .Coordinator in
                // any case is skipped and Service Bus is never contacted for it.
                if (!string.IsNullOrEmpty(deployment) && !deployment.ToLowerInvariant().Contains(".coordinator"))
                {
                    var environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
                    var aldevikServicebusURL = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                    if (!string.IsNullOrEmpty(aldevikServicebusURL) && !string.IsNullOrEmpty(environmentId))
                    {
                        WriteLogOnBoth(string.Format("Cancelling schedule messages for - [{0}]", deployment));

                        // The queue name is the lower-cased deployment plus the environment id.
                        // For example, Dorneno.Kcs.Notes.Cdr with id 42 gives
                        // "dorneno.kcs.notes.cdr-42".
                        var queueName = deployment.ToLowerInvariant() + "-" + environmentId;

                        //initialize queueclient
                        QueueClient queueClient = new QueueClient(aldevikServicebusURL, queueName, ReceiveMode.PeekLock);

                        //initialize messagereceiver
                        MessageReceiver messageReceiver = new MessageReceiver(aldevikServicebusURL, queueName, ReceiveMode.PeekLock);


                        //while we have messages begin processing them.
                        while (true)
                        {
                            //start peeking the messages
                            try
                            {
                                //call peek
                                Message responseMessage = await messageReceiver.PeekAsync();

                                //if we don't have any more messages break out of loop
                                if (responseMessage == null)
                                {
                                    // PeekAsync steps forward one message per call without locking
                                    // or removing it, so a null means the whole queue has been
                                    // walked once.
                                    break;
                                }
                                var scheduleTime = responseMessage.ScheduledEnqueueTimeUtc;

                                // Only messages still waiting for a future enqueue time are
                                // cancelled. Messages that are already due, or were never
                                // scheduled, stay on the queue: one scheduled ten minutes ahead is
                                // cancelled, one scheduled an hour ago is left.
                                if (scheduleTime > DateTime.UtcNow)
                                {
                                    // The cancellation goes by sequence number through the queue
                                    // client, a separate link from the receiver that does the
                                    // peeking.
                                    await queueClient.CancelScheduledMessageAsync(responseMessage.SystemProperties.SequenceNumber);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any error, in peeking or in cancelling, ends the walk so that
                                // both links are still closed below, and later messages are not
                                // looked at.
                                WriteLogOnBoth(ex.Message);
                                break;
                            }
                        }
                        await messageReceiver.CloseAsync();
                        await queueClient.CloseAsync();
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors from creating or closing the clients end up here and are only logged.
                WriteLogOnBoth(ex.Message);
            }
        }
    }
}
