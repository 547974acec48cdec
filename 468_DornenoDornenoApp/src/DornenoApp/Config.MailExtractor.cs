// The mail classification settings the mail extractor (460) reads and the engine declared nowhere, written from that
// caller: each is the key of its name in upper case (see S); the dates are engine timestamps (yyyyMMddHHmmss), and the
// two the extractor keeps are written as the start-up's settings are (SetS: the ini section, and with
// AlwaysWriteGlobalConfigVar the global configuration variable). The times of day default to the examples its comments
// give (02:00 extraction, 06:00 upload), as no file gives a default.
using System;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		/// <summary>The moment up to which mails were extracted; MinValue when never.</summary>
		public DateTime LastMailExtractionDate
		{
			get { return DornenoGlobal.TimestampToDate(S("LASTMAILEXTRACTIONDATE")); }
			set { SetS("LASTMAILEXTRACTIONDATE", value.TimestampString()); }
		}

		/// <summary>The moment the prediction statistics were last logged; MinValue when never.</summary>
		public DateTime LastPredictionApiPerformanceUploadDate
		{
			get { return DornenoGlobal.TimestampToDate(S("LASTPREDICTIONAPIPERFORMANCEUPLOADDATE")); }
			set { SetS("LASTPREDICTIONAPIPERFORMANCEUPLOADDATE", value.TimestampString()); }
		}

		/// <summary>The mails stored from this moment on are extracted the first time.</summary>
		public DateTime MailClassificationTrainingStartDate { get { return DornenoGlobal.TimestampToDate(S("MAILCLASSIFICATIONTRAININGSTARTDATE")); } }
		/// <summary>The books (their keys, '|'-separated) whose mails are not extracted.</summary>
		public string MailClassificationExcludedBookKeys { get { return S("MAILCLASSIFICATIONEXCLUDEDBOOKKEYS"); } }
		/// <summary>Where the training files (and the tabledata folder) are written.</summary>
		public string MailClassificationMailDataDirectory { get { return S("MAILCLASSIFICATIONMAILDATADIRECTORY"); } }
		public string MailExtractorScheduledStartTime { get { string s = S("MAILEXTRACTORSCHEDULEDSTARTTIME"); return s.Length > 0 ? s : "02:00"; } }
		public string PredictionApiPerformanceUploadTime { get { string s = S("PREDICTIONAPIPERFORMANCEUPLOADTIME"); return s.Length > 0 ? s : "06:00"; } }
	}
}
