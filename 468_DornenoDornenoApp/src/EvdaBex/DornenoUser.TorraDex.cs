// What the TorraDex site (319, 012) keeps for and asks of its user and no file declared, written from those callers: the
// DornenoDirect and bulk scanner module flags (NUM5), what the JoinNow add-in was started for and the frame set the site shows (kept while the
// application runs), and the user's preferences, kept as user variables.
using System;
using JoinNow.Entities;

namespace Dorneno.EvdaBex
{
	public partial class DornenoUser
	{
		private const string OOSENABLEWEBDAV = "OOSENABLEWEBDAV";
		private const string SHOWPENDINGTASKINFRAMEMODE = "SHOWPENDINGTASKINFRAMEMODE";

		/// <summary>The frame sets (page layouts) the site shows.</summary>
		public enum FrameSetMode
		{
			Mode, FullFrameMode, FrameLeftTop, FramesetAppMode, ThreeToTwo, NoNavigation, FullScreen, Popup, MideTec, TabletUI,
			EXPLORERFRAMESET, PADFRAMESET, FileViewer, CaptureFile, NewWF, ScanFrameMode, ScanViewer, ScanViewerFrameSet, ScanReindexSearch,
			// the MideTec site's (011) main page: the mode numbered 4
			Mode_4 = ThreeToTwo
		}

		/// <summary>The frame set the site shows the user now.</summary>
		public FrameSetMode CurrentFramesetMode { get; set; }

		/// <summary>The host application the JoinNow add-in was started from for this user; None until it is set.</summary>
		public JoinNowAppType CurrentJoinNowAppType { get; set; }

		/// <summary>The mail item the JoinNow add-in was started for (empty when none).</summary>
		public string CurrentMailItemId { get; set; } = string.Empty;

		/// <summary>The user has the DornenoDirect module (its flag in the user item's NUM5).</summary>
		public bool IsDornenoDirectUser()
		{
			return (UserTypeFlags() & (int)DornenoGlobal.UserType.DornenoDirect) != 0;
		}

		/// <summary>The user scans in bulk for others (the MideTec bulk scanner flag in the user item's NUM5).</summary>
		public bool BulkScanningEnabled
		{
			get { return (UserTypeFlags() & (int)DornenoGlobal.UserType.MideTecBulkScanner) != 0; }
		}

		/// <summary>Office Online files are opened for editing through WebDAV for this user (user variable OOSENABLEWEBDAV).</summary>
		public bool OOSEnableWebDAV
		{
			get { return GetUserVar(OOSENABLEWEBDAV) == "1"; }
			set { SetUserVar(OOSENABLEWEBDAV, value ? "1" : "0"); }
		}

		/// <summary>The user's pending tasks open in the frame set rather than a window (user variable SHOWPENDINGTASKINFRAMEMODE).</summary>
		public bool ShowPendingTaskInFrameMode
		{
			get { return GetUserVar(SHOWPENDINGTASKINFRAMEMODE) == "1"; }
			set { SetUserVar(SHOWPENDINGTASKINFRAMEMODE, value ? "1" : "0"); }
		}

		// The JoinNow and mail preferences of the user (personal settings, the DornenoDirect and add-in services), each a user variable.
		public bool DeleteEmails { get { return BoolVar("DELETEEMAILS"); } set { SetBoolVar("DELETEEMAILS", value); } }
		public bool SaveEmailPreferences { get { return BoolVar("SAVEEMAILPREFERENCES"); } set { SetBoolVar("SAVEEMAILPREFERENCES", value); } }
		/// <summary>The complete mail is stored (not its text only).</summary>
		public bool MailSavingMode { get { return BoolVar("MAILSAVINGMODE"); } set { SetBoolVar("MAILSAVINGMODE", value); } }
		public bool OnlyAddNewItems { get { return BoolVar("ONLYADDNEWITEMS"); } set { SetBoolVar("ONLYADDNEWITEMS", value); } }
		public bool CheckOutByDefault { get { return BoolVar("CHECKOUTBYDEFAULT"); } set { SetBoolVar("CHECKOUTBYDEFAULT", value); } }
		public DefaultCheckInMode CheckInByDefault
		{
			get { return (DefaultCheckInMode)DornenoGlobal.ConvertNullToInt32(GetUserVar("CHECKINBYDEFAULT")); }
			set { SetUserVar("CHECKINBYDEFAULT", ((int)value).ToString()); }
		}

		private bool BoolVar(string sName)
		{
			return GetUserVar(sName) == "1";
		}

		private void SetBoolVar(string sName, bool bValue)
		{
			SetUserVar(sName, bValue ? "1" : "0");
		}
	}
}
