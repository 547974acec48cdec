// The user's choices for the online office editor, which the personal settings set and the WOPI library (247) reads,
// declared nowhere in the first commit: kept as user variables of their names in capitals. The user's personal book.
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial class DornenoUser
	{
		/// <summary>Office files open in the online editor.</summary>
		public bool OOSOpenFiles
		{
			get { return GetUserVar("OOSOPENFILES").ConvertNullToBool(); }
			set { SetUserVar("OOSOPENFILES", value ? "1" : "0"); }
		}

		/// <summary>PDF files and scans open in the online viewer.</summary>
		public bool OOSOpenPDF
		{
			get { return GetUserVar("OOSOPENPDF").ConvertNullToBool(); }
			set { SetUserVar("OOSOPENPDF", value ? "1" : "0"); }
		}

		/// <summary>The editor opens in a window of its own (else in a frame of the page).</summary>
		public bool OOSEditorInWindow
		{
			get { return GetUserVar("OOSEDITORINWINDOW").ConvertNullToBool(); }
			set { SetUserVar("OOSEDITORINWINDOW", value ? "1" : "0"); }
		}

		/// <summary>The editor starts in its reading view.</summary>
		public bool OOSEditorStartInReadingView
		{
			get { return GetUserVar("OOSEDITORSTARTINREADINGVIEW").ConvertNullToBool(); }
			set { SetUserVar("OOSEDITORSTARTINREADINGVIEW", value ? "1" : "0"); }
		}

		/// <summary>The tablet interface: shown to a user on an iPad or iPhone.</summary>
		public bool CanViewTabletUI
		{
			get { return Config.IsMobileWebKit; }
		}

		/// <summary>The user's personal document book, keyed like the user's other own books.</summary>
		public string PersonalBookKey()
		{
			return "PERSONAL_" + UserKey18;
		}
	}
}
