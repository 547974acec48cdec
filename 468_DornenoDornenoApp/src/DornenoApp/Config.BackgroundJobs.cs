// The settings that 460's jobs read and no file declared, written from their calls; each is the setting of its name
// in capitals (unset: off, or empty).
using System;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		/// <summary>The machine that runs the background service (LantaLia), when it is not the web server's: its jobs
		/// then write their output to the common path.</summary>
		public string RunOnLantaLia { get { return S("RUNONLANTALIA"); } }
		public bool UseDDCForZipDownload { get { return B("USEDDCFORZIPDOWNLOAD"); } }
		/// <summary>A file changed in a collaboration session becomes a new file of its document rather than a new version.</summary>
		public bool StoreChangedFileAsNewFile { get { return B("STORECHANGEDFILEASNEWFILE"); } }
		/// <summary>The daily window ("HH:mm") in which the Connect API analytics are pushed (none: any time).</summary>
		public string ConnectAPIAnalyticStartTime { get { return S("CONNECTAPIANALYTICSTARTTIME"); } }
		public string ConnectAPIAnalyticEndTime { get { return S("CONNECTAPIANALYTICENDTIME"); } }
		/// <summary>Replies to actionable messages (mails whose buttons handle a workflow step) are fetched from the
		/// actionable messages service (its test environment with ACTIONABLEMESSAGESTESTENVIRONMENTENABLED).</summary>
		public bool ActionableMessagesEnabled { get { return B("ACTIONABLEMESSAGESENABLED"); } }
		public bool ActionableMessagesTestEnvironmentEnabled { get { return B("ACTIONABLEMESSAGESTESTENVIRONMENTENABLED"); } }
		/// <summary>This installation's id at the actionable messages service: a GUID, followed by "-" and the licensed
		/// company's name when there is one.</summary>
		public string UniqueInstanceId { get { return S("UNIQUEINSTANCEID"); } }
		/// <summary>A remark made while handling a step is also written into the step's field that its action code names
		/// (the action item's field ACTIONCODEFIELDFORWORKFLOWACTIVITYREMARK).</summary>
		public bool SaveRemarksInWorkflowActivityField { get { return B("SAVEREMARKSINWORKFLOWACTIVITYFIELD"); } }
		public string ActionCodeFieldForWorkflowActivityRemark { get { return S("ACTIONCODEFIELDFORWORKFLOWACTIVITYREMARK"); } }
		/// <summary>The case type sync also listens for the catalogue's publications between its rounds.</summary>
		public bool ZtcEnableSubscription { get { return B("ZTCENABLESUBSCRIPTION"); } }

		/// <summary>True when the user agent is an iPad's or iPhone's (mobile WebKit).</summary>
		public static bool DetectMobileWebKit(string sUserAgent)
		{
			return sUserAgent != null && sUserAgent.IndexOf("AppleWebKit", StringComparison.OrdinalIgnoreCase) >= 0 &&
				(sUserAgent.IndexOf("iPad", StringComparison.OrdinalIgnoreCase) >= 0 || sUserAgent.IndexOf("iPhone", StringComparison.OrdinalIgnoreCase) >= 0);
		}
	}
}
