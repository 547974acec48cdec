using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Dorneno.Scanning;
using System.Timers;

using Dorneno;
using Dorneno.MiraTix;
using Dorneno.FileComparers;

namespace Dorneno.Scanning
{

	/// <summary>
	/// Watches one scan drop folder and, if enabled, its first-level subfolders; each pass hands
	/// settled TIFF and PDF files to the ScanJobMonitor and reports batch files.
	/// </summary>
	public class ScanWatcher
	{
		string m_sInputDirectory;
		string m_sOutputDirectory;
		ScanJobMonitor m_sjmParent;

		bool m_bIncludeSubDirectories;
		protected bool m_bProcessing = false;
		int m_iLastCrawFileCount = -1;
		ProcessCrawlFiles m_CrawlFiles = null;
		BarcodeConfig m_oBarcodeWatcherConfig;

		// Efficieny measures to avoid accessing / enumerating root scan source dir and included sub-directories.
		List<string> m_lsCachedSubDirNames;
		bool m_bRunningInContainer;
		DateTime m_dtLastWriteTimeOfInputScanSourceDir;

		public bool OnDemandScanProcessing { get; set; }

		public string InputDirectory
		{ 
			get { return DornenoFso.TrimPath(m_sInputDirectory); }
			set { m_sInputDirectory = DornenoFso.TrimPath(value); }
		}

		public bool RunningInContainer
        { 
			get { return m_bRunningInContainer; }
			set { m_bRunningInContainer = value; }
		
		}

		public string OutputDirectory
		{
			get { return DornenoFso.TrimPath(m_sOutputDirectory); }
			set { m_sOutputDirectory = DornenoFso.TrimPath(value); }
		}


		public ScanJobMonitor ScanJobMonitor
		{
			get { return m_sjmParent; }
			set 
			{ 
				m_sjmParent = value;
				// In single-threaded mode no timer handler is attached, so LoopThroughDirectory
				// must be called by the caller.
				if (!m_sjmParent.SingleThreaded)
				{
					m_sjmParent.DirectoryWatchTimer.Elapsed += new ElapsedEventHandler(LoopThroughDirectory);
				}
			}
		}

		public BarcodeConfig BarcodeWatcherConfig
		{
			get { return m_oBarcodeWatcherConfig; }
			set 
			{ 
				m_oBarcodeWatcherConfig = value;
				if (value != null)
				{
					if (value.InputPath.Length > 0)
					{
						this.InputDirectory = value.InputPath;
					}
					if (value.OutputPath.Length > 0)
					{
						// The check is on OutputPath, but the value taken is WorkPath.
						this.OutputDirectory = value.WorkPath;
					}
					this.IncludeSubDirectories = value.IncludeSubDirectories;
				}
			}
		}

		internal ProcessCrawlFiles CrawlFiles
		{
			get { return m_CrawlFiles; }
		}

		public bool IncludeSubDirectories
		{
			get { return m_bIncludeSubDirectories; }
			set { m_bIncludeSubDirectories = value; }
		}

		bool LookForScanFilesInRootDirectory
		{
			get 
			{ 
				return this.ScanJobMonitor == null || this.ScanJobMonitor.LookForScanFilesInRootDirectory; 
			}
		}

		string m_sFaxName = string.Empty;                                                    
		public string FaxName
		{
			get { return m_sFaxName; }
			set { m_sFaxName = value; }
		}

		public virtual void LoopThroughDirectory(object sender, ElapsedEventArgs e)
		{
			try
			{
				// This flag keeps timer ticks from overlapping. It is not reset when CrawlDir
				// throws, but CrawlDir catches its own exceptions.
				if (!m_bProcessing)
				{
					m_bProcessing = true;
					CrawlDir(this.InputDirectory, string.Empty);
					m_bProcessing = false;
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}

		bool CrawlDir(string sInputDirectory, string sRelativePath)
		{
			try
			{
				sInputDirectory = DornenoFso.TrimPath(sInputDirectory);
				if (sInputDirectory.Length == 0)
				{
					return false;
				}
				sInputDirectory = sInputDirectory.Replace("%USER%", string.Empty);

				// Subfolder calls and calls after the cache is filled skip the existence check,
				// which saves a directory lookup on each pass.
				if (sRelativePath.Length > 0 || m_lsCachedSubDirNames != null || DornenoFso.DirectoryExists(sInputDirectory))
				{
					string sOutputDirectory = this.OutputDirectory.Replace("%USER%", string.Empty);
					// no barcode watcher
					if (BarcodeWatcherConfig == null)
					{
						// relative
						sOutputDirectory = DornenoFso.TrimPath(Path.Combine(sOutputDirectory, sRelativePath));
					}

					if (LookForScanFilesInRootDirectory || sRelativePath.Length > 0 || BarcodeWatcherConfig != null)
					{
						string[] files = DornenoFso.GetFiles(sInputDirectory, "*.??f");
						if (files != null && files.Length > 0)
						{
							Array.Sort(files, new SortFilesByAscendingDate());

							for (int t = 0; t < files.Length; t++)
							{
								string sScanFile = files[t];
								// only .tif / .pdf files
								string sExt = Path.GetExtension(sScanFile);
								// Only an index of 0 (".tif") or 4 (".pdf") can match. The "*.??f"
								// pattern above limits names to three-letter extensions, so
								// partial matches such as ".pd" never reach here.
								int idx = ".tif.pdf".IndexOf(sExt, StringComparison.OrdinalIgnoreCase);
								if (idx >= 0)
								{
									// OnDemandScanProcessing skips the settle delay, but
									// MayProcessFile is still called first, so the file is still
									// recorded in the crawl list.
									if (this.MayProcessFile(sScanFile) || OnDemandScanProcessing)
									{
										if (idx == 0)
										{

											MultiPageTiff mpt = new MultiPageTiff(files[t]);
											if (mpt.AddToJobMonitor(sOutputDirectory, this.FaxName, this.ScanJobMonitor, this.BarcodeWatcherConfig))
											{
												// The file is forgotten only after the job monitor
												// accepts it. A rejected file stays tracked and is
												// tried again on a later pass.
												this.RemoveCrawlFile(files[t]);
											}
										}
										else
										{
											ScannedPdf spdf = new ScannedPdf(files[t]);
											if (spdf.AddToJobMonitor(sOutputDirectory, this.FaxName, this.ScanJobMonitor, this.BarcodeWatcherConfig))
											{
												this.RemoveCrawlFile(files[t]);
											}
										}
									}
								}
							}
						}
						// The background service never reports .DSI batch files. Every other
						// process does, with the same oldest-first ordering as the scans.
						if (string.Compare(this.ScanJobMonitor.ProcessName, "LantaLia", true) != 0)
						{
							files = DornenoFso.GetFiles(sInputDirectory, "*.DSI");
							if (files != null && files.Length > 0)
							{
								Array.Sort(files, new SortFilesByAscendingDate());
								foreach (string sScanFile in files)
								{
									if (this.MayProcessFile(sScanFile))
									{
										this.ScanJobMonitor.ScanBatchCompleted(sScanFile, this.BarcodeWatcherConfig);
									}
								}
							}
						}
					}

					// Only the root call recurses, so at most one level of subfolders is ever
					// crawled.
					if (IncludeSubDirectories && sRelativePath.Length == 0)
					{
						// init
						if (m_lsCachedSubDirNames == null || CheckForReInitializeCachedSubDirNames(sInputDirectory))
						{
							InitializeCachedSubDirNames(sInputDirectory);
						}

						// assert: cache is initialized
						// recurse
						foreach (string sSubDirName in m_lsCachedSubDirNames)
						{
							//recurse
							CrawlDir(Path.Combine(sInputDirectory, sSubDirName), sSubDirName);
						}
						return true;
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return false;
		}
	
		/// <summary>
		/// Update situation.
		/// Scansource directory is in all cases on the same server as scansource service is running.
		/// container: monitor directory from local disk, no need for continuously checks by measures to make sure the info is up-to-date
		/// 
		/// on prem windows server: pull directory info from network, make sure info is up-to-date as we need to reach network, so check
		/// on continuous basis.
		/// </summary>
		/// <param name="sScansourceRootDirectory"></param>
		/// <returns></returns>
		bool CheckForReInitializeCachedSubDirNames(string sScansourceRootDirectory)
		{
			bool bReInitialize = false;

			if (m_bRunningInContainer)
			{
				// Inside a container the subfolder list is rebuilt on every pass.
				bReInitialize = true;
			}
			else
			{
				// Until 11.1 always caching directory info, we did not check to make sure the info is current.
				// Since 11.2, we check to see if the info we have cached is up-to-date.
				// We still cannot be 100% we have an actual actual representation of the directory; but at least, we can check.
				DirectoryInfo dirInfo = new DirectoryInfo(sScansourceRootDirectory);

				// extra check if any of the directories within the dir that is monitored, were modified
                if (dirInfo.LastWriteTime != m_dtLastWriteTimeOfInputScanSourceDir)
                {
					// directory that is monitored or one of the directories therein is modified, re-initialize, cached directory info
					bReInitialize = true;
				}
			}
			return bReInitialize;
		}
		
		void InitializeCachedSubDirNames(string sScansourceRootDirectory)
		{
			m_lsCachedSubDirNames = new List<string>();

			// length/not empty check not needed, since at every call we have non-empty root scansource dir into this method.
			String sExcludedDirectories = GetExcludedDirectories();

			// we don't like '/', but accept - seems to be accepted on level of directory class.
			// also accept and as such support '/' in case of DCE settings, the multiple root watchers confige.
			string[] sSubDirs = DornenoFso.GetDirectories(sScansourceRootDirectory, false);

			if (sSubDirs != null && sSubDirs.Length > 0)
			{
				for (int t = 0; t < sSubDirs.Length; t++)
				{
					// get directory name
					string sDirName = Path.GetFileName(sSubDirs[t]).ToUpper();

					// add to cache, if not excluded.
					if (sExcludedDirectories.IndexOf("|" + sDirName + "|") < 0)
					{
						m_lsCachedSubDirNames.Add(sDirName);
					}
				}

				// The timestamp is set only when subfolders were found. With an empty root it
				// stays unchanged, so the next pass rebuilds the list again.
				if (m_bRunningInContainer == false)
				{
					// pull date timestamp made now, as it is known now that the info is fresh.
					m_dtLastWriteTimeOfInputScanSourceDir = DornenoFso.GetLastWriteTime(sScansourceRootDirectory);
				}
			}
		}

		/// <summary>
		/// Returns the configured exclusion list upper-cased and wrapped in "|" on both ends, for
		/// example "a|b" becomes "|A|B|". An empty value stays empty, which excludes nothing.
		/// </summary>
		string GetExcludedDirectories()
		{
			string sExcludedDirectories = m_sjmParent.Configuration["ExcludedScansourceSubDirs"];
			if (sExcludedDirectories == null)
			{
				sExcludedDirectories = String.Empty;
			}
			sExcludedDirectories = sExcludedDirectories.ToUpper();
			if (sExcludedDirectories.Length > 0)
			{ 
				if (!sExcludedDirectories.StartsWith("|")) 
				{ 
					sExcludedDirectories = "|" + sExcludedDirectories; 
				}
				if (!sExcludedDirectories.EndsWith("|")) 
				{ 
					sExcludedDirectories += "|"; 
				}
			}
			return sExcludedDirectories;
		}

		bool MayProcessFile(string sFile)
		{
			InitCrawlFiles();
			return m_CrawlFiles.MayProcessFile(sFile);
		}

		void InitCrawlFiles()
		{
			if (m_CrawlFiles == null)
			{
				// Defaults to a 30-second settle delay before a file counts as ready when there is
				// no monitor.
				int iDelaySeconds = m_sjmParent == null ? 30 : m_sjmParent.ScanFileMonitorDelaySeconds;
				m_CrawlFiles = new ProcessCrawlFiles(new TimeSpan(0, 0, iDelaySeconds));
			}
		}

		void RemoveCrawlFile(string sFile)
		{
			if (m_CrawlFiles != null)
			{
				m_CrawlFiles.RemoveCrawlFile(sFile);
			}
		}
		
	}
}
