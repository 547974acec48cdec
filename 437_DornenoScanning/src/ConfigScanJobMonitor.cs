using System;
using Dorneno.Scanning;

namespace Dorneno.DornenoApp
{
	/// <summary>
	/// Hands the engine's scan settings to a scan job monitor (Config.CopySettingsToScanJobMonitor, as the background
	/// services call it; the engine cannot name ScanJobMonitor, which builds on it): the temp folder (TempPath), and,
	/// those that are set, SCANFILEMONITORDELAYSECONDS (how long a scan file must stay unchanged before it is taken),
	/// SCANBLANKPAGECOMPLEXITY, SCANBLANKPAGECOMPLEXITYCOLOR, SCANBLANKPAGEMAXPDFPAGESIZEKB and SCANBACKUPPATH.
	/// </summary>
	public static class ConfigScanJobMonitor
	{
		public static void CopySettingsToScanJobMonitor(this Config config, ScanJobMonitor sjm)
		{
			sjm.Configuration["TempDirectory"] = config.TempPath;
			Copy(config, sjm, "SCANFILEMONITORDELAYSECONDS", "ScanFileMonitorDelaySeconds");
			Copy(config, sjm, "SCANBLANKPAGECOMPLEXITY", "ScanBlankPageComplexity");
			Copy(config, sjm, "SCANBLANKPAGECOMPLEXITYCOLOR", "ScanBlankPageComplexityColor");
			Copy(config, sjm, "SCANBLANKPAGEMAXPDFPAGESIZEKB", "ScanBlankPageMaxPdfPageSizeKB");
			Copy(config, sjm, "SCANBACKUPPATH", "ScanBackupPath");
		}

		static void Copy(Config config, ScanJobMonitor sjm, string sSetting, string sKey)
		{
			string sValue = config.S(sSetting);
			if (sValue.Length > 0)
				sjm.Configuration[sKey] = sValue;
		}
	}
}
