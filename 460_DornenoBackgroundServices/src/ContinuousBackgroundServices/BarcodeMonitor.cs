/*
 * Runs barcode recognition as a continuous background process. Initialize checks the BARC license
 * option, migrates settings and service state from an older standalone barcode service found in
 * the registry, and decides through CanAddService whether the process may be added. Migration
 * stops and disables the old service, imports the watchers from its BarcodeConfig.xml into the
 * application configuration, and rewrites its ObriRoService.exe.config so that publisherPolicy has
 * apply set to no. Work then builds a ScanJobMonitor, registers every watcher whose folders pass
 * the checks, and calls the monitor's Work until the interval has elapsed and the last pass found
 * no job, or the service stops. Afterwards the process kills itself unless it runs on a shared
 * DornenoOnline host.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.ServiceProcess;
using System.Threading;
using System.Xml;
using System.Xml.Schema;
using Dorneno.Scanning;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.ConfigBarcode;
using Microsoft.Win32;

namespace Dorneno.BackgroundServices.ContinuousBackgroundServices
{
    public class BarcodeMonitor : DornenoContinuousBackgroundProcess
    {
        public BarcodeMonitor() : base() 
        {
            // The process name is compared case-insensitively. Inside LantaLia the
            // interval is 5; any other host uses 30.
            if (string.Compare(Path.GetFileNameWithoutExtension(Process.GetCurrentProcess().MainModule.FileName
                ), "LantaLia", true) == 0)
            {
                this.Interval = 5;
            }
            else
            {
                this.Interval = 30;
            }
        }

        /// <summary>
        /// Sets CanAddService to false when the license option is missing, on a shared
        /// DornenoOnline host, when no watcher is configured, or when the first watcher's folders
        /// fail the checks. An exception is only traced and leaves CanAddService as it was.
        /// </summary>
        public override void Initialize()
        {
            try
            {
                if (this.Application.Config.License.LicenseOptionIsEnabled("BARC"))
                {
                    // A shared DornenoOnline host returns before migration and before any folder
                    // check.
                    if (this.SharedDornenoOnlineService)
                    {
                        Trace.WriteLine("Barcode task is performed by DornenoOnline service.");
                        this.CanAddService = false;
                        return;
                    }
                    // The event log must exist before migration, because migration writes entries
                    // to it. Its source is the application id, and an existing log is kept.
                    if (this.SystemEventLog == null)
                    {
                        this.SystemEventLog = new EventLog();
                        this.SystemEventLog.Source = this.Application.AppId;
                    }

                    // Migration runs before the watcher count check, so watchers imported from
                    // BarcodeConfig.xml are counted here.
                    this.MigrateSettingsFromOldService();

                    if (this.Application.Config.BarcodeWatchers.Count > 0)
                    {
                        // Only the first watcher decides whether the service is added. Work checks
                        // each watcher again and skips those with bad folders.
                        BarcodeWatcher bw = this.Application.Config.BarcodeWatchers[0];
                        this.CanAddService = this.CheckBarcodeWatcherDirs(bw);
                    }
                    else
                    {
                        this.CanAddService = false;
                    }

                    if (this.CanAddService)
                    {
                        Trace.WriteLine("Barcode service initialized.");
                    }
                    else
                    {
                        Trace.WriteLine("Barcode service could not be initialized because one or more configuration parameters are not set or not valid.");
                    }
                }
                else
                {
                    Trace.WriteLine("Barcode service not initialized because Barcode module (BARC) license option is not enabled.");

                    this.CanAddService = false;
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// The checks short-circuit in the order input, output, work, so only the first failing
        /// folder is traced. FailedPath is not checked. Any exception, such as a null path reaching
        /// DirectoryIsValid, gives false.
        /// </summary>
        private bool CheckBarcodeWatcherDirs(BarcodeWatcher bw)
        {
            try
            {
                return DirectoryIsValid(bw.InputPath, "Input Path")
                && this.DirectoryIsValid(bw.OutputPath, "Output Path")
                && this.DirectoryIsValid(bw.WorkPath, "Work Path");
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return false;
        }

        /// <summary>
        /// Looks for the old service under two possible names, then disables it and imports its
        /// files. Every exception is traced here and never rethrown, so Initialize carries on.
        /// </summary>
        private void MigrateSettingsFromOldService()
        {
            try
            {
                Trace.WriteLine("Migration of Old Dorneno barcode service has started.");

                string sRegistryPath = @"SYSTEM\CurrentControlSet\Services\";

                string sBarcodeServiceName = "Dorneno Document Barcode Service";

                // Instances whose default section is not "QuanoBex" use a service name with "
                // [section]" appended. The comparison here is case-sensitive.
                if (string.Compare(this.Application.Config.IniFile.defaultsection, "QuanoBex") != 0)
                {
                    // For a defaultsection of Site2, the key becomes
                    // SYSTEM\CurrentControlSet\Services\Dorneno Document Barcode Service [Site2].
                    sBarcodeServiceName += " [" + this.Application.Config.IniFile.defaultsection + "]";
                }

                // The key is opened writable because Start is changed below. A null result means
                // no service of that name is registered.
                RegistryKey barcodeKey = Registry.LocalMachine.OpenSubKey(sRegistryPath + sBarcodeServiceName, true);

                if (barcodeKey == null)
                {
                    // Falls back to the second service name, with the same section suffix rule.
                    sBarcodeServiceName = "Dorneno Barcode Service";

                    if (string.Compare(this.Application.Config.IniFile.defaultsection, "QuanoBex") != 0)
                    {
                        sBarcodeServiceName += " [" + this.Application.Config.IniFile.defaultsection + "]";
                    }

                    barcodeKey = Registry.LocalMachine.OpenSubKey(sRegistryPath + sBarcodeServiceName, true);
                }

                if (barcodeKey != null)
                {
                    try
                    {
                    // A service that is already disabled counts as migrated, so the import steps
                    // run only while Start differs from that value.
                    if (DornenoGlobal.ConvertNullToInt32(barcodeKey.GetValue("Start")) != 4)//4 -- disabled, 3 -- manual
                    {
                        // Start is set to disabled only after the old service has stopped. If
                        // stopping fails, nothing changes and the next Initialize tries again.
                        if (StopService(sBarcodeServiceName, 0, Environment.MachineName))
                        {
                            barcodeKey.SetValue("Start", 4);

                            Trace.WriteLine(sBarcodeServiceName + " has been disabled. Dorneno Background Service will be used instead.");

                            this.SystemEventLog.WriteEntry(sBarcodeServiceName + " has been disabled. Dorneno Background Service will be used instead.", EventLogEntryType.Information);

                            // ImagePath holds the executable path, possibly in quotes. The quotes
                            // are removed and only the directory is kept, so a quoted path to
                            // Old.exe becomes the folder that contains it.
                            string sBarcodeServicePath = DornenoGlobal.ConvertNullAndTrim(barcodeKey.GetValue("ImagePath", string.Empty)).Replace("\"", string.Empty);
                            sBarcodeServicePath = DornenoFSO.GetDirectoryName(sBarcodeServicePath);

                            // Both files are looked up in the old service's own folder.
                            this.MigrateBarcodeConfigXml(sBarcodeServicePath);
                            this.UpdateBarcodeServiceExeConfig(sBarcodeServicePath);
                        }
                    }
                    else
                    {
                        Trace.WriteLine("Dorneno barcode service for this instance is already migrated.");
                    }
                    }
                    finally
                    {
                        // The finally block releases the registry handle on every path out of the
                        // try.
                        barcodeKey.Close();
                    }
                }

                Trace.WriteLine("Migration of Old Dorneno barcode service has ended.");
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Imports watchers only when the file exists and at least one of the application's failed,
        /// input or output barcode paths is empty. Otherwise the existing configuration is kept.
        /// </summary>
        private void MigrateBarcodeConfigXml(string sBarcodeServicePath)
        {
            string sConfigXmlWithPath = DornenoGlobal.AssemblePath(sBarcodeServicePath, "BarcodeConfig.xml");

            if (DornenoFSO.FileExists(sConfigXmlWithPath))
            {
                if (this.Application.Config.BarcodeFailedPath.Length == 0
                    || this.Application.Config.BarcodeInputPath.Length == 0
                    || this.Application.Config.BarcodeOutputPath.Length == 0)
                {
                    //We will do the import of BarcodeConfig.xml
                    try
                    {
                        Trace.WriteLine("Migrating settings from BarcodeConfig.xml");

                        XmlDocument xDoc = new XmlDocument();

                        xDoc.Load(sConfigXmlWithPath);

                        if (xDoc != null)
                        {
                            // Each watch element under root becomes one watcher. Watchers are
                            // appended to BarcodeWatchers and do not replace entries already
                            // there.
                            XmlNodeList watchersNodesList = xDoc.SelectNodes("/root/watch");

                            if (watchersNodesList != null && watchersNodesList.Count > 0)
                            {
                                // Attribute names are read exactly as written here. Each lookup
                                // passes string.Empty as the default for a missing attribute.
                                string[] settingNames = new string[]
                                {
                                    "inputfolder",
                                    "outputfolder",
                                    "failedfolder",
                                    "emptypagesize",
                                    "regularExpresion",
                                    "CharLength",
                                    "ManualCrawlTimeSpan"
                                };

                                foreach (XmlNode watchNode in watchersNodesList)
                                {
                                    try
                                    {
                                        BarcodeWatcher bw = new BarcodeWatcher(this.Application);

                                        string sValue = string.Empty;

                                        for (int i = 0; i < settingNames.Length; i++)
                                        {
                                            sValue = DornenoGlobal.GetAttributeValueFromNode(watchNode, settingNames[i], string.Empty);

                                            // The switch matches on the upper-cased name, so each
                                            // array entry reaches exactly one case.
                                            switch (settingNames[i].ToUpper())
                                            {
                                                case "INPUTFOLDER":
                                                    bw.InputPath = sValue;
                                                    break;
                                                case "OUTPUTFOLDER":
                                                    bw.OutputPath = sValue;
                                                    break;
                                                case "FAILEDFOLDER":
                                                    bw.FailedPath = sValue;
                                                    break;
                                                case "EMPTYPAGESIZE":
                                                    bw.EmptyPageSize = DornenoGlobal.ConvertNullToInt32(sValue);
                                                    break;
                                                case "REGULAREXPRESION":
                                                    bw.RegularExpression = sValue;
                                                    // Only that exact pattern, compared
                                                    // case-sensitively, turns on PrintAndScanFolder. Any
                                                    // other expression leaves the flag at its default.
                                                    if (string.Compare(sValue, "\\b[Z][0-9a-fA-F0-9]{10}\\b") == 0)
                                                    {
                                                        bw.PrintAndScanFolder = true;
                                                    }
                                                    break;
                                                case "CHARLENGTH":
                                                    bw.MinLength = DornenoGlobal.ConvertNullToInt32(sValue);
                                                    break;
                                                case "MANUALCRAWLTIMESPAN":
                                                    bw.ManualCrawlTimeSpan = DornenoGlobal.ConvertNullToInt32(sValue);
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }

                                        this.Application.Config.BarcodeWatchers.Add(bw);
                                    }
                                    catch (Exception ex)
                                    {
                                        // A watch element that throws is skipped, and the
                                        // remaining elements are still added.
                                        Trace.WriteLine(ex);
                                    }
                                }

                                // The success message is written once per file, even when some
                                // watch elements were skipped.
                                Trace.WriteLine("Settings from BarcodeConfig.xml have been migrated to App.Config.");

                                this.SystemEventLog.WriteEntry("Settings from BarcodeConfig.xml have been migrated to App.Config.", EventLogEntryType.Information);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Makes ObriRoService.exe.config set publisherPolicy apply to no. It edits the file when
        /// it exists and builds a new document when it does not. A load error ends the method
        /// without writing anything.
        /// </summary>
        private void UpdateBarcodeServiceExeConfig(string sBarcodeServicePath)
        {
            string sObriRoService = DornenoGlobal.AssemblePath(sBarcodeServicePath, "ObriRoService.exe.config");

            XmlDocument xdoc = new XmlDocument();

            bool bCreateElements = true;

            string sXmlPath = "runtime|assemblyBinding|publisherPolicy";

            if (DornenoFSO.FileExists(sObriRoService))
            {
                try
                {
                    xdoc.Load(sObriRoService);

                    if (xdoc != null)
                    {
                        // local-name() matches assemblyBinding and publisherPolicy whatever their
                        // namespace.
                        XmlNode publisherPolicyNode = xdoc.SelectSingleNode("/configuration/runtime/*[local-name()='assemblyBinding']/*[local-name()='publisherPolicy']");
                        XmlNode assemblyBindingNode = xdoc.SelectSingleNode("/configuration/runtime/*[local-name()='assemblyBinding']");

                        // Without one, publisherPolicy is added to the existing assemblyBinding, in its namespace.
                        if (publisherPolicyNode == null && assemblyBindingNode != null)
                        {
                            publisherPolicyNode = assemblyBindingNode.AppendChild(xdoc.CreateElement("publisherPolicy", assemblyBindingNode.NamespaceURI));
                        }

                        // Whether found or just added, the element gets apply set, and nothing
                        // more has to be built.
                        if (publisherPolicyNode != null)
                        {
                            ((XmlElement)publisherPolicyNode).SetAttribute("apply", "no");
                            bCreateElements = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                    return;
                }
            }
            else
            {
                // With no file the document is empty, so configuration is put at the front of the
                // path and becomes the root.
                sXmlPath = "configuration|" + sXmlPath;
            }


            if (bCreateElements)
            {
                // Builds a chain of elements from the path. The first name goes under the existing
                // root, or becomes the root of an empty document, and each following name nests
                // inside the previous one. With no file, this gives configuration, runtime,
                // assemblyBinding and publisherPolicy. With a loaded file, it appends runtime and
                // its children under the root.
                string[] aXmlPath = sXmlPath.Split('|');

                XmlElement elPublisherPolicy = null;

                XmlNode minusOneNode = null;

                foreach (string sVals in aXmlPath)
                {
                    if (minusOneNode == null)
                    {
                        minusOneNode = xdoc.CreateElement(sVals);

                        if (xdoc.DocumentElement == null)
                        {
                            xdoc.AppendChild(minusOneNode);
                        }
                        else
                        {
                            xdoc.DocumentElement.AppendChild(minusOneNode);
                        }
                    }
                    else
                    {
                        // The runtime reads assemblyBinding only in its own namespace.
                        elPublisherPolicy = minusOneNode.OwnerDocument.CreateElement(sVals, sVals == "runtime" ? string.Empty : "urn:schemas-microsoft-com:asm.v1");
                        minusOneNode.AppendChild(elPublisherPolicy);
                        minusOneNode = elPublisherPolicy;
                    }

                }

                // elPublisherPolicy is the last element created, which is publisherPolicy. Each
                // path here has at least three names, so the loop always sets it.
                elPublisherPolicy.Attributes.Append(elPublisherPolicy.OwnerDocument.CreateAttribute("apply"));

                elPublisherPolicy.Attributes["apply"].Value = "no";
            }

            if (xdoc != null && xdoc.InnerXml.Length > 0)
            {
                // The old file is deleted before the rewritten document is saved.
                DornenoFSO.DeleteFile(sObriRoService);

                xdoc.Save(sObriRoService);

                Trace.WriteLine("ObriRoService.exe.config has been updated to ignore Publisher policy.");

                this.SystemEventLog.WriteEntry("ObriRoService.exe.config has been updated to ignore Publisher policy.", EventLogEntryType.Information);
            }
        }

        /// <summary>
        /// Returns true when the service is already stopped or stops. WaitForStatus is given no
        /// timeout, so the call blocks until the service reports Stopped. Any error, such as an
        /// unknown service name, is traced and gives false.
        /// </summary>
        private bool StopService(string sServiceName, short sInstance, string sMachineName)
        {
            bool bRes = false;

            try
            {
                // With instance 0, as in the only call in this class, the name is used unchanged.
                if (sInstance > 0)
                {
                    sServiceName = sServiceName + " [" + sInstance.ToString() + "]";
                }

                using (ServiceController sc = new ServiceController(sServiceName, sMachineName))
                {
                    if (sc.Status != ServiceControllerStatus.Stopped)
                    {
                        sc.Stop();
                        sc.WaitForStatus(ServiceControllerStatus.Stopped);
                    }
                }

                bRes = true;

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return bRes;
        }

        /// <summary>
        /// An empty path fails. Otherwise CheckFilePath decides, and the trace names the folder by
        /// its friendly name.
        /// </summary>
        private bool DirectoryIsValid(string sPath, string sFriendlyName)
        {
            bool bRes = false;

            if (sPath.Length == 0)
            {
                Trace.WriteLine(sFriendlyName + " not set.");
            }
            else if (!Dorneno.EvdaBex.DornenoGlobal.CheckFilePath(sPath))
            {
                Trace.WriteLine(sFriendlyName + " [" + sPath + "] does not exist and cannot be created.");
            }
            else
            {
                bRes = true;
            }

            return bRes;
        }

        public override void OnServiceStop()
        {
            base.OnServiceStop();
        }

        /// <summary>
        /// Runs one work cycle: it registers valid watchers, polls for scan jobs, tears the monitor
        /// down, then ends the process unless it is on a shared host. Exceptions are traced and
        /// still lead to the termination step.
        /// </summary>
        public override void Work()
        {
            try
            {
                if (this.Application.Config.License.LicenseOptionIsEnabled("BARC"))
                {
                    // JPEG settings are copied to the registry before the monitor is created.
                    this.Application.Config.CopyJPEGSettingsToRegistry();

                    using (ScanJobMonitor scanJobMonitor = new ScanJobMonitor(true))
                    using (var barcodeFile = new ObriRo.BarcodeFile(this.Application, scanJobMonitor, true))
                    {
                        // A non-default admin section is passed to the monitor under
                        // QuanoBexSection. The comparison ignores case.
                        if (string.Compare(this.AdminSection, "QuanoBex", true) != 0)
                        {
                            scanJobMonitor.Configuration.Add("QuanoBexSection", this.AdminSection);
                        }

                        this.Application.Config.CopySettingsToScanJobMonitor(scanJobMonitor);

                        foreach (BarcodeWatcher bw in this.Application.Config.BarcodeWatchers)
                        {
                            // Watchers with invalid folders are skipped here and are not
                            // registered with the monitor.
                            if (this.CheckBarcodeWatcherDirs(bw))
                            {
                                scanJobMonitor.AddBarcodeWatcher(bw.ToBarcodeConfig());
                            }
                        }

                        bool lJobWasFound = false;

                        Stopwatch stop = new Stopwatch();

                        // Keeps polling while the last pass found a job or the interval has not
                        // elapsed, so a busy queue is worked past the interval. A stop request
                        // always ends the loop.
                        while ((lJobWasFound || !this.IntervalElapsed) && !this.ServiceIsStopping)
                        {
                            stop.Start();

                            lJobWasFound = scanJobMonitor.Work();

                            // A shared DornenoOnline host makes passes only until one finds no
                            // job, then logs the count and hands control back, instead of waiting
                            // out the interval.
                            if (!lJobWasFound && this.SharedDornenoOnlineService)
                            {
                                Trace.WriteLine(scanJobMonitor.ScanJobsProcessed.ToString() + " barcode job(s) processed for DornenoOnline customer " + this.DornenoOnlineCustomer);
                                break;
                            }

                            // The wait is ScanDetectionInterval seconds minus the time the pass
                            // took. With an interval of 10 and a 2000 ms pass, nSleepTime is 8000,
                            // and 2000 < 8000, so the loop sleeps 8000 ms. With a 6000 ms pass,
                            // nSleepTime is 4000 and there is no sleep.
                            int nSleepTime = (this.Application.Config.ScanDetectionInterval * 1000) - (int)stop.ElapsedMilliseconds;

                            if (stop.ElapsedMilliseconds < nSleepTime)
                            {
                                Thread.Sleep(nSleepTime);
                            }

                            // Reset zeroes the stopwatch, so the next pass is timed from its own
                            // start.
                            stop.Reset();
                        }

                        // TearDown runs before the using blocks dispose of the barcode file and
                        // the monitor.
                        scanJobMonitor.TearDown();
                    }
                }

            }
            catch (Exception ex1)
            {
                Trace.WriteLine(ex1);
            }

            // Reached both after a normal end and after a traced exception.
            this.TerminateBarcodeProcess();
        }

        /// <summary>
        /// Kills the current process, so a dedicated host ends after each work cycle. A shared
        /// DornenoOnline host is left running.
        /// </summary>
        private void TerminateBarcodeProcess()
        {
            if (!this.SharedDornenoOnlineService)
            {
                try
                {
                    Trace.WriteLine("Terminating process");
                    Process.GetCurrentProcess().Kill();
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                }
                Trace.WriteLine("Unable to terminate process");
            }
            else
            {
                Trace.WriteLine("Not terminating due to shared dorneno online server");
            }
        }

        public override string GetName()
        {
            return "CONTINUOUSBACKGROUNDSERVICE_BARCODE";
        }

        public override string DisplayName
        {
            get { return "Barcode"; }
        }

        /// <summary>
        /// Reports that this process must run in a 32-bit host.
        /// </summary>
        public override bool Requires32Bit
        {
            get
            {
                return true;
            }
        }

        private string WriteLog(string option)
        {
            Trace.WriteLine("Please check the BarcodeConfig.xml file. " + option + " setting is missing");
            return "";
        }

        private void CheckRegistryPath(RegistryKey rkKey, string sRegistryPath)
        {
            string[] aRegistryPaths = sRegistryPath.Split("\\".ToCharArray());

            string sRegistryPathNew = "";

            for (int i = 0; i < aRegistryPaths.Length; i++)
            {
                if (sRegistryPathNew.Length > 0)
                {
                    sRegistryPathNew += @"\";
                }

                sRegistryPathNew += aRegistryPaths[i];

                if (rkKey.OpenSubKey(sRegistryPathNew) == null)
                {
                    rkKey.CreateSubKey(sRegistryPathNew);
                }
            }
        }
    }
}
