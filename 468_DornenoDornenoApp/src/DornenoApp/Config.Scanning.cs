// The scan settings that the background services' scan monitor (460's ScanMonitor and OnDemandScanProcess) reads
// from the engine, written from those callers. The watchers' settings are the ones 437's BarcodeConfig/FaxConfig
// name (INPUT, OUTPUT, WORKPATH, FAILPATH, FAXNAME, USER); a watcher is kept as the settings
// <KIND>WATCHER_<id>_<NAME> with the ids listed in <KIND>WATCHERS (a | list), as the ZGW mappings are.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dorneno.EvdaBex;
using Microsoft.Win32;

namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		/// <summary>The scan source folder; %USER% stands for a user's own folder under it.</summary>
		public string ScanSource { get { return S("SCANSOURCE"); } }

		/// <summary>Seconds between the scan monitor's passes (5 when unset).</summary>
		public int ScanDetectionInterval
		{
			get
			{
				int i = S("SCANDETECTIONINTERVAL").ConvertNullToInt32();
				return i > 0 ? i : 5;
			}
		}

		/// <summary>Scan to e-mail (460's DornenoContinuousScanToEmail): the folder of the mails' JSON files and their
		/// attachments, the book a mail's new document goes to, and whether PDF attachments are split as scans.</summary>
		public string ScanToEmailWatchFolder { get { return S("SCANTOEMAILWATCHFOLDER"); } }
		public string EmailScanBookKey { get { return S("EMAILSCANBOOKKEY"); } }
		public bool TreatPDFsAsScansInScanToEmail { get { return B("TREATPDFSASSCANSINSCANTOEMAIL"); } }

		public bool DoNotDeleteScanSourceFolderForBulkScanUser { get { return B("DONOTDELETESCANSOURCEFOLDERFORBULKSCANUSER"); } }
		public bool DisableBarcodeDetectionInScanMonitor { get { return B("DISABLEBARCODEDETECTIONINSCANMONITOR"); } }
		public bool ScanmonitorPerformanceStatsCollection { get { return B("SCANMONITORPERFORMANCESTATSCOLLECTION"); } }

		/// <summary>Minutes between the scan monitor's statistics reports (15 when unset).</summary>
		public int ScanmonitorPerformanceStatsFrequencyMinutes
		{
			get
			{
				int i = S("SCANMONITORPERFORMANCESTATSFREQUENCYMINUTES").ConvertNullToInt32();
				return i > 0 ? i : 15;
			}
		}

		/// <summary>Folders under the scan source that the scan watcher skips (a | list).</summary>
		public string ExcludedScansourceSubDirs { get { return S("EXCLUDEDSCANSOURCESUBDIRS"); } }

		public List<ConfigFax.FaxWatcher> FaxWatchers
		{
			get { return WatcherIds("FAXWATCHERS").Select(id => new ConfigFax.FaxWatcher(this, id)).ToList(); }
		}

		/// <summary>The barcode watchers of the settings; watchers added (the barcode monitor's migration of the old
		/// service's BarcodeConfig.xml) are kept for the application's run.</summary>
		public List<ConfigBarcode.BarcodeWatcher> BarcodeWatchers
		{
			get { return m_lstBarcodeWatchers ?? (m_lstBarcodeWatchers = WatcherIds("BARCODEWATCHERS").Select(id => new ConfigBarcode.BarcodeWatcher(this, id)).ToList()); }
		}
		private List<ConfigBarcode.BarcodeWatcher> m_lstBarcodeWatchers;

		/// <summary>The old barcode service's folders (one watcher).</summary>
		public string BarcodeFailedPath { get { return S("BARCODEFAILEDPATH"); } }
		public string BarcodeInputPath { get { return S("BARCODEINPUTPATH"); } }
		public string BarcodeOutputPath { get { return S("BARCODEOUTPUTPATH"); } }

		private IEnumerable<string> WatcherIds(string sSetting)
		{
			return S(sSetting).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).Where(s => s.Length > 0);
		}

		/// <summary>Writes the JPEG compression settings of scanned pages (CSCANJPG, CSCANJPGCHROM, CSCANJPGSUBSAMPLING,
		/// CSCANJPGLUM), those that are set, where the imaging library reads them: the machine's Dorneno settings key.</summary>
		public void CopyJPEGSettingsToRegistry()
		{
			try
			{
				string sKey = IntPtr.Size == 8 ? "SOFTWARE\\Wow6432Node\\dorneno\\Settings" : "SOFTWARE\\dorneno\\Settings";
				using (RegistryKey key = Registry.LocalMachine.CreateSubKey(sKey))
				{
					foreach (string sName in new[] { "CScanJPG", "CScanJPGChrom", "CScanJPGSubSampling", "CScanJPGLum" })
					{
						string sValue = S(sName.ToUpperInvariant());
						if (sValue.Length > 0)
							key.SetValue(sName, sValue.ConvertNullToInt32(), RegistryValueKind.DWord);
					}
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
		}
	}

	public partial class ConfigLicense
	{
		/// <summary>A licence option by its code (BARC: barcode processing); none is enabled without a licence.</summary>
		public bool LicenseOptionIsEnabled(string sOption)
		{
			return false;
		}
	}
}

namespace Dorneno.DornenoApp.ConfigFax
{
	/// <summary>A fax folder that the scan monitor watches: settings FAXWATCHER_&lt;id&gt;_INPUT, _FAXNAME, _USER.</summary>
	public partial class FaxWatcher
	{
		readonly Config m_Config;

		public FaxWatcher(Config config, string sId)
		{
			m_Config = config;
			Id = sId;
		}

		public string Id { get; private set; }
		public string InputPath { get { return m_Config.S("FAXWATCHER_" + Id + "_INPUT"); } }
		public string FaxName { get { return m_Config.S("FAXWATCHER_" + Id + "_FAXNAME"); } }
		public string UserName { get { return m_Config.S("FAXWATCHER_" + Id + "_USER"); } }

		/// <summary>A watcher with an input folder and a fax name.</summary>
		public bool IsValid { get { return InputPath.Length > 0 && FaxName.Length > 0; } }
	}
}

namespace Dorneno.DornenoApp.ConfigBarcode
{
	/// <summary>A barcode folder that the barcode monitor watches: settings BARCODEWATCHER_&lt;id&gt;_INPUT, _OUTPUT,
	/// _WORKPATH, _FAILPATH, _MINLEN, _EMPTYSIZE, _REGEXP, _PRINTSCAN, _MANUALCRAWL (437's BarcodeConfig's names); a
	/// value set on the watcher holds for its run.</summary>
	public partial class BarcodeWatcher
	{
		readonly Config m_Config;
		readonly System.Collections.Specialized.NameValueCollection m_nvSet = new System.Collections.Specialized.NameValueCollection();

		public BarcodeWatcher(Config config, string sId)
		{
			m_Config = config;
			Id = sId;
		}

		/// <summary>A new watcher of the application.</summary>
		public BarcodeWatcher(App app) : this(app.Config, System.Guid.NewGuid().ToString("N").ToUpperInvariant())
		{
		}

		public string Id { get; private set; }

		string Get(string sName)
		{
			return m_nvSet[sName] ?? m_Config.S("BARCODEWATCHER_" + Id + "_" + sName);
		}

		int GetInt(string sName, int iDefault)
		{
			int i;
			return Int32.TryParse(Get(sName), out i) ? i : iDefault;
		}

		public string InputPath { get { return Get("INPUT"); } set { m_nvSet["INPUT"] = value; } }
		public string OutputPath { get { return Get("OUTPUT"); } set { m_nvSet["OUTPUT"] = value; } }
		public string WorkPath { get { return Get("WORKPATH"); } set { m_nvSet["WORKPATH"] = value; } }
		public string FailedPath { get { return Get("FAILPATH"); } set { m_nvSet["FAILPATH"] = value; } }
		public int MinLength { get { return GetInt("MINLEN", 3); } set { m_nvSet["MINLEN"] = value.ToString(); } }
		public int EmptyPageSize { get { return GetInt("EMPTYSIZE", 5000); } set { m_nvSet["EMPTYSIZE"] = value.ToString(); } }
		public string RegularExpression { get { return Get("REGEXP"); } set { m_nvSet["REGEXP"] = value; } }
		public bool PrintAndScanFolder { get { return Get("PRINTSCAN") == "1"; } set { m_nvSet["PRINTSCAN"] = value ? "1" : "0"; } }
		public int ManualCrawlTimeSpan { get { return GetInt("MANUALCRAWL", 0); } set { m_nvSet["MANUALCRAWL"] = value.ToString(); } }
	}
}

namespace Dorneno.EvdaBex
{
	public partial class DornenoUser
	{
		/// <summary>The users set up as bulk scanners (user type bit 32 of NUM5): their names as VALUEMEMBER.</summary>
		public static DataSet GetBulkScanUsers(Dorneno.DornenoApp.App app)
		{
			var ds = new DataSet("ITEM");
			app.DataConn.SqlQuery("SELECT TEXT7 AS VALUEMEMBER FROM ITEM WHERE IT_PARENT_KEY = 'USERMENU' AND ITEMTYPE_KEY = 'USRINFO' AND ITEM_DELETED IS NULL AND "
				+ app.DataConn.SqlBit("NUM5", (int)DornenoGlobal.UserType.MideTecBulkScanner) + " <> 0", ds, "ITEM");
			return ds;
		}
	}
}
