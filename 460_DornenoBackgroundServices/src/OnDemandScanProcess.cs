/*
 * Runs a single pass of scan detection on demand. RefreshScans sets the on-demand flag and has
 * ConfigureScanJobMonitor build a ScanJobMonitor from the app configuration. That monitor gets
 * timer, excluded-subfolder, section, barcode and performance settings, one watcher for each fax
 * watcher and one for the scan source, together with a BarcodeFile and an optional PerfStats.
 * RefreshScans runs the monitor's Work once, then disposes the monitor, barcode file and stats.
 * While the monitor runs, m_BarcodeFile holds the barcode file, so the batch-complete handler can
 * process DSI files flagged for QR output.
 */
using System;
using System.Diagnostics;
using System.IO;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.Scanning;

using ObriRo;


namespace Dorneno.BackgroundServices
{
    public class OnDemandScanProcess : IDisposable
    {
        private App m_App = null;
        /// <summary>
        /// Set by RefreshScans only while its monitor runs; the batch-complete handler reads it,
        /// and Dispose releases it if it is still set.
        /// </summary>
        public BarcodeFile m_BarcodeFile = null;
        private string m_sAdminSection = string.Empty;

        public OnDemandScanProcess(App app, string sAdminSection)
        {
            m_App = app;
            m_sAdminSection = sAdminSection;
        }

        /// <summary>
        /// The finalizer passes false, which releases nothing; only an explicit Dispose clears the
        /// app reference and disposes the barcode file.
        /// </summary>
        ~OnDemandScanProcess()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                m_App = null;

                if (m_BarcodeFile != null)
                {
                    m_BarcodeFile.Dispose();
                    m_BarcodeFile = null;
                }
            }
        }

        public void RefreshScans()
        {
            try
            {
                BarcodeFile barcodeFile;
                PerfStats perfStats;

                // Set before the monitor is configured: its watchers copy the flag when they are
                // added, and with it skip the settle delay (one pass sees a new scan only once).
                this.OnDemandScanProcessing = true;
                var scanJobMonitor = this.ConfigureScanJobMonitor(out barcodeFile, out perfStats);
                if (scanJobMonitor != null)
                {
                    scanJobMonitor.OnDemandScanProcessing = true;
                    // Stored before Work so the batch-complete handler, which uses m_BarcodeFile,
                    // has a target during the pass.
                    this.m_BarcodeFile = barcodeFile;
                    try
                    {
                        // Exceptions from the pass are logged here so the cleanup below still
                        // runs.
                        scanJobMonitor.Work();
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(ex);
                    }
                }

                if (scanJobMonitor != null)
                {
                    scanJobMonitor.Dispose();
                }

                scanJobMonitor = null;

                // Cleared only while it still holds this pass's barcode file, so Dispose will not
                // dispose it a second time.
                if (this.m_BarcodeFile == barcodeFile)
                {
                    this.m_BarcodeFile = null;
                }

                if (barcodeFile != null)
                {
                    barcodeFile.Dispose();
                }

                barcodeFile = null;

                if (perfStats != null)
                {
                    perfStats.Dispose();
                }

                perfStats = null;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        internal bool OnDemandScanProcessing { get; set; }

        /// <summary>
        /// True only when the BARC license option is enabled and the item has QRSPLITTERPAGE
        /// children under QRSPLITTERPAGES; any exception gives false.
        /// </summary>
        private bool DetectQRSplitterPages
        {
            get
            {
                try
                {
                    if (m_App.Config.License.LicenseOptionIsEnabled("BARC") == true)
                    {
                        return m_App.Item.HasChildren("QRSPLITTERPAGES", "QRSPLITTERPAGE");
                    }
                }
                catch (Exception ex)
                {
                    Trace.Write(ex);
                }

                return false;
            }
        }

        /// <summary>
        /// Reads ProcessQROutput from the INFO section of the batch's DSI file, and only an exact
        /// "1" sends the file to the barcode file for processing. Exceptions are logged and not
        /// passed back to the monitor.
        /// </summary>
        private void m_ScanJobMonitor_OnScanBatchComplete(string sDsiFilePath, BarcodeConfig oBarcodeWatcherConfig)
        {
            try
            {
                string sProcessQROutput = new IniFile(sDsiFilePath, m_App.Config).IniReadValue("INFO", "ProcessQROutput");
                if (string.Compare(sProcessQROutput, "1") == 0)
                {
                    m_BarcodeFile.ProcessDsiFile(sDsiFilePath, oBarcodeWatcherConfig);
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Returns null if m_App is null or any setup step throws. The out values stay null until
        /// they are created, so the caller must null-check all three.
        /// </summary>
        internal ScanJobMonitor ConfigureScanJobMonitor(out BarcodeFile barcodeFile, out PerfStats perfStats)
        {
            ScanJobMonitor _scanJobMonitor = null;
            barcodeFile = null;
            perfStats = null;

            try
            {
                if (m_App != null)
                {
                    // Removing %USER% gives the shared root, e.g. "\\srv\scan\%USER%" becomes
                    // "\\srv\scan\".
                    string sScanSourceForAdmins = m_App.Config.ScanSource.Replace("%USER%", "");
                    _scanJobMonitor = new ScanJobMonitor(true);

                    _scanJobMonitor.OnDemandScanProcessing = this.OnDemandScanProcessing;
                    _scanJobMonitor.RunningInContainer = DornenoGlobal.RunningInContainer();
                    // The interval is multiplied by 1000 before it is stored as text, e.g. 5 gives
                    // "5000".
                    _scanJobMonitor.Configuration.Add("TimerInterval", DornenoGlobal.ConvertNumToStr(m_App.Config.ScanDetectionInterval * 1000));

                    string sExcludedScanDirectories = GetExcludedScanDirectories();

                    _scanJobMonitor.Configuration.Add("ExcludedScansourceSubDirs", sExcludedScanDirectories);

                    // The section is passed on only when it differs from "QuanoBex", ignoring
                    // case.
                    if (string.Compare(m_sAdminSection, "QuanoBex", true) != 0)
                    {
                        _scanJobMonitor.Configuration.Add("QuanoBexSection", m_sAdminSection);
                    }

                    m_App.Config.CopySettingsToScanJobMonitor(_scanJobMonitor);
                    _scanJobMonitor.Configuration.Add("DetectQRSplitterPages", DetectQRSplitterPages ? "1" : "0");
                    _scanJobMonitor.Configuration.Add("Profiling", m_App.Config.IsProfiling ? "1" : "0");
                    _scanJobMonitor.Configuration.Add("ProcessName", "LantaLia");
                    _scanJobMonitor.Configuration.Add("DisableBarcodeDetection", m_App.Config.DisableBarcodeDetectionInScanMonitor ? "1" : "0");
                    _scanJobMonitor.Configuration.Add("PerformanceStatsCollection", m_App.Config.ScanmonitorPerformanceStatsCollection ? "1" : "0");
                    _scanJobMonitor.Configuration.Add("PerformanceStatsFrequencyMinutes", m_App.Config.ScanmonitorPerformanceStatsFrequencyMinutes.ToString());
                    _scanJobMonitor.Configuration.Add("PerformanceStatsDirectory", m_App.Config.TempPath);

                    if (_scanJobMonitor.CollectPerfStats == true)
                    {
                        perfStats = new PerfStats(_scanJobMonitor);
                    }

                    _scanJobMonitor.RemoveTempFiles();

                    for (int i = 0; i < m_App.Config.FaxWatchers.Count; i++)
                    {
                        Dorneno.DornenoApp.ConfigFax.FaxWatcher faxWatcher = m_App.Config.FaxWatchers[i];
                        // The user's scan-source directory is passed as the subfolder to exclude
                        // from this watcher's input path. Unlike GetExcludedScanDirectories, this
                        // adds every fax watcher, valid or not.
                        string sExcludeSubFoldersOfInputPath = m_App.Config.ScanSourceUserDir(faxWatcher.UserName);

                        _scanJobMonitor.AddScanWatcher(
                            faxWatcher.InputPath,
                            faxWatcher.FaxName,
                            sExcludeSubFoldersOfInputPath,
                            false,
                            false); //File mask for Fax could be introduced here
                    }

                    // "1" only when ScanSource has no %USER% placeholder, because only then does
                    // the stripped root equal the configured path, ignoring case.
                    _scanJobMonitor.Configuration.Add("LookForScanFilesInRootDirectory", string.Compare(sScanSourceForAdmins, m_App.Config.ScanSource, true) == 0 ? "1" : "0");
                    _scanJobMonitor.AddScanWatcher(sScanSourceForAdmins, true);

                    _scanJobMonitor.OnScanBatchComplete += new ScanJobMonitor.ScanBatchComplete(m_ScanJobMonitor_OnScanBatchComplete);

                    // The barcode file is created last, so after a setup exception it is still
                    // null and the catch has nothing of it to dispose.
                    barcodeFile = new BarcodeFile(m_App, _scanJobMonitor, false);
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);

                if (_scanJobMonitor != null)
                {
                    _scanJobMonitor.Dispose();
                    _scanJobMonitor = null;
                }

                if (perfStats != null)
                {
                    perfStats.Dispose();
                    perfStats = null;
                }
            }

            return _scanJobMonitor;
        }

        /// <summary>
        /// Starts from the configured ExcludedScansourceSubDirs. It adds the input path of each
        /// barcode watcher and of each valid fax watcher that lies under the scan source root,
        /// relative to that root. The root is read before the try, so a failure there reaches the
        /// caller, while later failures return the list built so far.
        /// </summary>
        private string GetExcludedScanDirectories()
        {
            string sList = m_App.Config.ExcludedScansourceSubDirs;
            string sScanSourceRoot = m_App.Config.ScanSource.Replace("%USER%", "").ToLower();

            try
            {
                // The trailing backslash stops a prefix match on a sibling folder: root "c:\scan\"
                // does not match "c:\scanner\in".
                if (sScanSourceRoot.EndsWith("\\") == false)
                {
                    sScanSourceRoot += "\\";
                }

                if (m_App.Config.BarcodeWatchers != null)
                {
                    foreach (Dorneno.DornenoApp.ConfigBarcode.BarcodeWatcher barcodeWatcher in m_App.Config.BarcodeWatchers)
                    {
                        ProcessExcludedDir(sScanSourceRoot, barcodeWatcher.InputPath, ref sList);
                    }
                }

                if (m_App.Config.FaxWatchers != null)
                {
                    foreach (Dorneno.DornenoApp.ConfigFax.FaxWatcher faxWatcher in m_App.Config.FaxWatchers)
                    {
                        if (faxWatcher.IsValid == true)
                        {
                            ProcessExcludedDir(sScanSourceRoot, faxWatcher.InputPath, ref sList);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return sList;
        }

        private void ProcessExcludedDir(string sScanSourceRoot, string sInputPath, ref string sExcludedDirsList)
        {
            // Both paths are lower-cased, so the match ignores case. With root "c:\scan\" and
            // input "C:\Scan\Fax1\", the part "fax1\" goes to TrimPath. Paths outside the root, or
            // equal to it, add nothing.
            sInputPath = sInputPath.ToLower();

            if (sInputPath.StartsWith(sScanSourceRoot) == true)
            {
                sInputPath = DornenoFso.TrimPath(sInputPath.Substring(sScanSourceRoot.Length));
                if (sInputPath.Length > 0)
                {
                    DornenoGlobal.AddStringToList(ref sExcludedDirsList, sInputPath, "|", false);
                }
            }
        }
    }
}
