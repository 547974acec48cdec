using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Threading;

using Dorneno.MiraTix;

namespace Dorneno.Scanning
{
	/// <summary>
	/// Runs the scan watchers and the scan jobs they create: a watched folder's TIFF or PDF becomes a job whose pages
	/// are written as a scan batch (.DSI with its pages) in the output folder, reported through OnScanBatchComplete.
	/// Settings come in through Configuration (Config.CopySettingsToScanJobMonitor and the callers' own keys).
	/// Single-threaded, each Work() call is one pass over the watchers; otherwise DirectoryWatchTimer drives them.
	/// </summary>
	public class ScanJobMonitor : IDisposable
	{
		public delegate void ScanBatchComplete(string sDsiFilePath, BarcodeConfig oBarcodeWatcherConfig);
		public event ScanBatchComplete OnScanBatchComplete;
		public delegate bool ValidateBarcode(string sBarcode, BarcodeConfig oBarcodeWatcherConfig);
		public event ValidateBarcode OnValidateBarcode;
		public delegate void PerfStatAdded(ScanJobMonitor sender, PerfStat perfStat);
		public event PerfStatAdded OnPerfStatAdded;

		readonly bool m_bSingleThreaded;
		readonly StringDictionary m_Configuration = new StringDictionary();
		readonly List<ScanWatcher> m_lstWatchers = new List<ScanWatcher>();
		readonly List<ScanJob> m_lstJobs = new List<ScanJob>();
		System.Timers.Timer m_DirectoryWatchTimer;
		int m_iJobsCompletedInPass;

		public int InvalidBarcodes;

		public ScanJobMonitor(bool bSingleThreaded)
		{
			m_bSingleThreaded = bSingleThreaded;
		}

		public bool SingleThreaded { get { return m_bSingleThreaded; } }
		public StringDictionary Configuration { get { return m_Configuration; } }
		public bool OnDemandScanProcessing { get; set; }
		public bool RunningInContainer { get; set; }
		public int ScanJobsProcessed { get; private set; }
		public int ScanPagesProcessed { get; private set; }

		public string ProcessName
		{
			get { return m_Configuration["ProcessName"] ?? Process.GetCurrentProcess().ProcessName; }
		}

		public string TempDirectory
		{
			get
			{
				string sTemp = m_Configuration["TempDirectory"];
				return String.IsNullOrEmpty(sTemp) ? Path.GetTempPath() : sTemp;
			}
		}

		public bool LookForScanFilesInRootDirectory { get { return m_Configuration["LookForScanFilesInRootDirectory"] == "1"; } }
		public int ScanFileMonitorDelaySeconds { get { return GetInt("ScanFileMonitorDelaySeconds", 30); } }
		public int ScanBlankPageComplexity { get { return GetInt("ScanBlankPageComplexity", -1); } }
		public int ScanBlankPageComplexityColor { get { return GetInt("ScanBlankPageComplexityColor", -1); } }
		public int ScanBlankPageMaxPdfPageSizeKB { get { return GetInt("ScanBlankPageMaxPdfPageSizeKB", 0); } }
		public bool CollectPerfStats { get { return m_Configuration["PerformanceStatsCollection"] == "1"; } }

		public int PerfStatsUpdateFreqMinutes
		{
			get
			{
				int iMinutes = GetInt("PerformanceStatsFrequencyMinutes", 15);
				return iMinutes > 0 ? iMinutes : 15;
			}
		}

		public string PerfStatsDirectory
		{
			get
			{
				string sDir = m_Configuration["PerformanceStatsDirectory"];
				return String.IsNullOrEmpty(sDir) ? TempDirectory : sDir;
			}
		}

		/// <summary>Drives the watchers when the monitor is not single-threaded ("TimerInterval" in ms, 5000 when unset).</summary>
		public System.Timers.Timer DirectoryWatchTimer
		{
			get
			{
				if (m_DirectoryWatchTimer == null)
				{
					m_DirectoryWatchTimer = new System.Timers.Timer(GetInt("TimerInterval", 5000) > 0 ? GetInt("TimerInterval", 5000) : 5000);
					m_DirectoryWatchTimer.AutoReset = true;
					m_DirectoryWatchTimer.Enabled = true;
				}
				return m_DirectoryWatchTimer;
			}
		}

		int GetInt(string sKey, int iDefault)
		{
			int iValue;
			return Int32.TryParse(m_Configuration[sKey], out iValue) ? iValue : iDefault;
		}

		/// <summary>A file the scan watchers take: a TIFF or a PDF.</summary>
		public static bool FileCanBeProcessedAsDornenoScan(string sFile)
		{
			string sExt = Path.GetExtension(sFile ?? String.Empty).ToLowerInvariant();
			return sExt == ".tif" || sExt == ".tiff" || sExt == ".pdf";
		}

		public void AddScanWatcher(string sInputPath, bool bIncludeSubDirectories)
		{
			AddScanWatcher(sInputPath, String.Empty, String.Empty, bIncludeSubDirectories, false);
		}

		/// <summary>
		/// Watches sInputPath; batches are written beside the scans (a user's batches stay in the user's folder).
		/// sExcludeSubFoldersOfInputPath, when it lies under sInputPath, is added to "ExcludedScansourceSubDirs".
		/// No file mask is used yet (bUseFileMask): the watcher takes TIFF and PDF files.
		/// </summary>
		public void AddScanWatcher(string sInputPath, string sFaxName, string sExcludeSubFoldersOfInputPath, bool bIncludeSubDirectories, bool bUseFileMask)
		{
			if (String.IsNullOrEmpty(sInputPath))
				return;
			string sRoot = DornenoFso.TrimPath(sInputPath);
			string sExclude = DornenoFso.TrimPath(sExcludeSubFoldersOfInputPath ?? String.Empty);
			if (sExclude.Length > sRoot.Length + 1 && sExclude.StartsWith(sRoot + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
			{
				string sList = m_Configuration["ExcludedScansourceSubDirs"] ?? String.Empty;
				m_Configuration["ExcludedScansourceSubDirs"] = (sList.Length > 0 ? sList + "|" : String.Empty) + sExclude.Substring(sRoot.Length + 1);
			}
			ScanWatcher watcher = new ScanWatcher();
			watcher.InputDirectory = sRoot;
			watcher.OutputDirectory = sRoot;
			watcher.FaxName = sFaxName ?? String.Empty;
			watcher.IncludeSubDirectories = bIncludeSubDirectories;
			watcher.OnDemandScanProcessing = OnDemandScanProcessing;
			watcher.RunningInContainer = RunningInContainer;
			watcher.ScanJobMonitor = this;
			lock (m_lstWatchers)
				m_lstWatchers.Add(watcher);
		}

		/// <summary>Watches a barcode watcher's input folder; its batches are written to its work folder.</summary>
		public void AddBarcodeWatcher(BarcodeConfig oBarcodeConfig)
		{
			ScanWatcher watcher = new ScanWatcher();
			watcher.OnDemandScanProcessing = OnDemandScanProcessing;
			watcher.RunningInContainer = RunningInContainer;
			watcher.BarcodeWatcherConfig = oBarcodeConfig;
			watcher.ScanJobMonitor = this;
			lock (m_lstWatchers)
				m_lstWatchers.Add(watcher);
		}

		/// <summary>One pass over the watchers; true when it completed a scan job (there may be more).</summary>
		public bool Work()
		{
			m_iJobsCompletedInPass = 0;
			ScanWatcher[] watchers;
			lock (m_lstWatchers)
				watchers = m_lstWatchers.ToArray();
			foreach (ScanWatcher watcher in watchers)
				watcher.LoopThroughDirectory(this, null);
			DisposeCompletedJobs();
			return m_iJobsCompletedInPass > 0;
		}

		/// <summary>Splits one scan file into batches in sOutputDirectory; the job, or null when it was not taken.</summary>
		public ScanJob SplitScan(string sScanFile, string sOutputDirectory, BarcodeConfig oBarcodeConfig)
		{
			try
			{
				ScanJob sj = null;
				if (String.Compare(Path.GetExtension(sScanFile), ".pdf", true) == 0)
					sj = new ScannedPdf(sScanFile).CreateJob(sOutputDirectory, String.Empty, this, oBarcodeConfig, false);
				else
				{
					string sTempFile = GetTempFileName(".tmp");
					DornenoFso.CopyFile(sScanFile, sTempFile, true);
					sj = CreateScanJob(sScanFile);
					sj.OutputDirectory = sOutputDirectory;
					sj.BarcodeWatcherConfig = oBarcodeConfig;
					MultiPageTiff.ProcessAllPages(sj, sTempFile);
					DornenoFso.DeleteFile(sTempFile);
				}
				DisposeCompletedJobs();
				return sj;
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return null;
		}

		public ScanJob CreateScanJob(string sScanFile)
		{
			ScanJob sj = new ScanJob(sScanFile);
			sj.ScanJobMonitor = this;
			lock (m_lstJobs)
				m_lstJobs.Add(sj);
			return sj;
		}

		public string GetTempFileName(string sExtension)
		{
			if (!Directory.Exists(TempDirectory))
				Directory.CreateDirectory(TempDirectory);
			return EvtaDorFile.GetTempFileName(TempDirectory, sExtension);
		}

		/// <summary>Keeps a copy of the scan file in "ScanBackupPath" (nothing when unset), under the output folder's name.</summary>
		public void StoreScanBackup(string sScanFile, string sOutputDirectory)
		{
			string sBackup = m_Configuration["ScanBackupPath"];
			if (String.IsNullOrEmpty(sBackup))
				return;
			string sTarget = Path.Combine(sBackup, Path.GetFileName(DornenoFso.TrimPath(sOutputDirectory ?? String.Empty)));
			if (!Directory.Exists(sTarget))
				Directory.CreateDirectory(sTarget);
			DornenoFso.CopyFile(sScanFile, Path.Combine(sTarget, Path.GetFileName(sScanFile)), true);
		}

		/// <summary>Removes the temporary page files (.dstmp) that an earlier run left in the temp folder.</summary>
		public void RemoveTempFiles()
		{
			try
			{
				if (Directory.Exists(TempDirectory))
					foreach (string sFile in Directory.GetFiles(TempDirectory, "*.dstmp"))
						DornenoFso.DeleteFile(sFile);
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
		}

		public void SetImagingConfiguration(ref Imaging img)
		{
			img.MaxEmptyPageComplexity = ScanBlankPageComplexity;
			img.MaxEmptyPageComplexityColor = ScanBlankPageComplexityColor;
		}

		/// <summary>Asks the handlers (the barcode file's item check); a barcode is valid when no handler is set.</summary>
		public bool IsValidBarcode(string sBarcode, BarcodeConfig oBarcodeConfig)
		{
			ValidateBarcode handler = OnValidateBarcode;
			return handler == null || handler(sBarcode, oBarcodeConfig);
		}

		/// <summary>Processes the completed jobs on a worker thread (monitor not single-threaded).</summary>
		public void ActiveBackGroundProcessing()
		{
			ThreadPool.QueueUserWorkItem(delegate
			{
				ScanJob[] jobs;
				lock (m_lstJobs)
					jobs = m_lstJobs.ToArray();
				foreach (ScanJob sj in jobs)
					if (sj.ScanningCompleted)
						sj.ProcessPages();
				DisposeCompletedJobs();
			});
		}

		public void ScanPageCompleted(ScanPage page, int iPage, int iPageCount)
		{
			ScanPagesProcessed++;
		}

		public void ScanJobCompleted(ScanJob sj, bool bSuccess)
		{
			ScanJobsProcessed++;
			m_iJobsCompletedInPass++;
			Trace.WriteLine("Scan job " + sj.StatusFile + (bSuccess ? " written" : " not written"));
		}

		public void ScanBatchCompleted(string sDsiFilePath, BarcodeConfig oBarcodeConfig)
		{
			ScanBatchComplete handler = OnScanBatchComplete;
			if (handler != null)
				handler(sDsiFilePath, oBarcodeConfig);
		}

		public void AddPerfStat(PerfStat perfStat)
		{
			PerfStatAdded handler = OnPerfStatAdded;
			if (handler != null && CollectPerfStats)
				handler(this, perfStat);
		}

		void DisposeCompletedJobs()
		{
			List<ScanJob> done = new List<ScanJob>();
			lock (m_lstJobs)
			{
				done.AddRange(m_lstJobs.FindAll(sj => sj.ScanningCompleted));
				m_lstJobs.RemoveAll(sj => sj.ScanningCompleted);
			}
			foreach (ScanJob sj in done)
			{
				sj.Dispose();
				GC.SuppressFinalize(sj);
			}
		}

		/// <summary>Stops the watchers' timer; jobs already completed are still written.</summary>
		public void TearDown()
		{
			if (m_DirectoryWatchTimer != null)
			{
				m_DirectoryWatchTimer.Enabled = false;
				m_DirectoryWatchTimer.Dispose();
				m_DirectoryWatchTimer = null;
			}
			lock (m_lstWatchers)
				m_lstWatchers.Clear();
		}

		public void Dispose()
		{
			TearDown();
			DisposeCompletedJobs();
			if (OnPerfStatAdded != null)
				OnPerfStatAdded(this, null);
		}
	}
}
