// The daily usage measure of a hosted installation (the MEASUREDISKUSAGE setting), which the object model (304)
// and the web parts use and the first commit declares nowhere. The disk space the files take and the bytes
// uploaded today are kept in the global variables DAILYUSAGE_DISKSPACE and DAILYUSAGE_UPLOAD_<yyyyMMdd>; the
// limits are the settings DAILYUSAGELIMITDISKSPACE and DAILYUSAGELIMITBANDWIDTHUL in kilobytes (0: no limit).
using System;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	/// <summary>DailyUsageRecordExists, Pass, StatusOk: the sites' names of Ok (the day's usage is recorded and within the limits).</summary>
	public enum DailyUsageStatus { Ok, BandwidthUploadLimit, DiskSpaceLimit, DailyUsageRecordExists = Ok, Success = Ok, Pass = Ok, StatusOk = Ok }

	public class DornenoDailyUsage
	{
		/// <summary>MetaDataDownload: a file handed out, which stores and uploads nothing (so is ConvertDocument, a file
		/// handed to the DDC to convert); DeleteDocument: a delete; AddFile: an upload; Open: a file opened for editing in the DDC, stored again (a guess).</summary>
		public enum UsageAction { Upload, Update, Delete, SCAN, UpdateDatastore, CreateNewTaskCard, MetaDataDownload, DeleteDocument, ConvertDocument, DownloadBlob = 9, AddFile = Upload, Open = Update }

		private const string DISKSPACE = "DAILYUSAGE_DISKSPACE";
		private readonly App m_App;

		public DornenoDailyUsage(App app)
		{
			m_App = app;
		}

		public DailyUsageStatus Status { get; private set; }

		public string StatusMessage { get { return GetStatusMessage(Status); } }

		public string GetStatusMessage(DailyUsageStatus eStatus)
		{
			switch (eStatus)
			{
				case DailyUsageStatus.BandwidthUploadLimit: return "The daily upload limit has been reached.";
				case DailyUsageStatus.DiskSpaceLimit: return "The disk space limit has been reached.";
				default: return String.Empty;
			}
		}

		/// <summary>Kilobytes uploaded today.</summary>
		public int BandwidthUpload { get { return (int)(Read(UploadVar) / 1000); } }

		/// <summary>Kilobytes the stored files take.</summary>
		public int DiskSpace { get { return (int)(Read(DISKSPACE) / 1000); } }

		private static string UploadVar { get { return "DAILYUSAGE_UPLOAD_" + DateTime.Today.ToString("yyyyMMdd"); } }

		/// <summary>True when a file of lNewSize bytes, replacing one of lOldSize bytes, stays within the limits; Status tells which limit refused it.</summary>
		public bool IsUsageAllowed(UsageAction eAction, long lOldSize, long lNewSize)
		{
			Status = DailyUsageStatus.Ok;
			if (eAction == UsageAction.MetaDataDownload || eAction == UsageAction.ConvertDocument)
				return true;
			if (eAction == UsageAction.DeleteDocument)
				eAction = UsageAction.Delete;
			long lUploadLimit = 1000L * m_App.Config.DailyUsageLimitBandwidthUL;
			long lDiskLimit = 1000L * m_App.Config.DailyUsageLimitDiskSpace;
			if (eAction != UsageAction.Delete && lUploadLimit > 0 && Read(UploadVar) + lNewSize > lUploadLimit)
				Status = DailyUsageStatus.BandwidthUploadLimit;
			else if (lDiskLimit > 0 && Read(DISKSPACE) + lNewSize - lOldSize > lDiskLimit)
				Status = DailyUsageStatus.DiskSpaceLimit;
			return Status == DailyUsageStatus.Ok;
		}

		/// <summary>True when a new file of lSize bytes stays within the limits.</summary>
		public bool IsUsageAllowed(UsageAction eAction, long lSize)
		{
			return IsUsageAllowed(eAction, 0, lSize);
		}

		/// <summary>Counts a file of lSize bytes: uploaded and stored, or removed for a delete.</summary>
		public void UpdateDailyUsage(UsageAction eAction, long lSize)
		{
			if (eAction == UsageAction.MetaDataDownload || eAction == UsageAction.ConvertDocument)
				return;
			// a file sent to the browser counts as downloaded today, and leaves the disk space as it is
			if (eAction == UsageAction.DownloadBlob)
				Write("DAILYUSAGE_DOWNLOAD_" + DateTime.Today.ToString("yyyyMMdd"), Read("DAILYUSAGE_DOWNLOAD_" + DateTime.Today.ToString("yyyyMMdd")) + lSize);
			else if (eAction == UsageAction.Delete || eAction == UsageAction.DeleteDocument)
				UpdateDailyUsage(eAction, lSize, 0);
			else
				UpdateDailyUsage(eAction, 0, lSize);
		}

		/// <summary>Counts a stored file going from lOldSize to lNewSize bytes; what is stored anew counts as uploaded today.</summary>
		public void UpdateDailyUsage(UsageAction eAction, long lOldSize, long lNewSize)
		{
			if (eAction == UsageAction.MetaDataDownload)
				return;
			if (lNewSize > 0 && eAction != UsageAction.Delete && eAction != UsageAction.DeleteDocument)
				Write(UploadVar, Read(UploadVar) + lNewSize);
			Write(DISKSPACE, Math.Max(0, Read(DISKSPACE) + lNewSize - lOldSize));
		}

		private long Read(string sVar)
		{
			long l;
			return Int64.TryParse(m_App.Config.GetGlobalVar(sVar), out l) ? l : 0;
		}

		private void Write(string sVar, long lValue)
		{
			m_App.Config.SetGlobalVar(sVar, lValue.ToString());
		}
	}
}
