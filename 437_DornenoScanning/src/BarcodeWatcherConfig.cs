using Dorneno.Scanning;

namespace Dorneno.DornenoApp.ConfigBarcode
{
	/// <summary>
	/// A barcode watcher of the engine's settings as the scan job monitor takes it (BarcodeWatcher.ToBarcodeConfig, as
	/// the barcode monitor calls it; the engine cannot name BarcodeConfig, which builds on it).
	/// </summary>
	public static class BarcodeWatcherConfig
	{
		public static BarcodeConfig ToBarcodeConfig(this BarcodeWatcher bw)
		{
			BarcodeConfig bc = new BarcodeConfig();
			bc.InputPath = bw.InputPath;
			bc.OutputPath = bw.OutputPath;
			bc.WorkPath = bw.WorkPath;
			bc.FailedPath = bw.FailedPath;
			bc.MinLength = bw.MinLength;
			bc.EmptyPageSize = bw.EmptyPageSize;
			bc.RegularExpression = bw.RegularExpression;
			bc.PrintAndScanFolder = bw.PrintAndScanFolder;
			return bc;
		}
	}
}
