// The scan viewer's settings that the site (012's ScanTreeView, 011's full image view and scan services) reads and the
// engine declared nowhere, written from those callers. The user's stored mode (user variable SCANVIEWER_VIEWERMODE)
// is the mode's number: 0 normal, 1 basic (2, an old setting, is read as basic); no file gives the other numbers.
namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		public enum FileviewerModes
		{
			Normal = 0,
			/// <summary>The site's name (App.ViewerModes) of the mode set when no other is chosen.</summary>
			Unspecified = Normal,
			Basic = 1,
			Image = 3,
			Deepzoom = 4,
			Seadragon = 5,
			Map = 6
		}

		public bool EnableDeepZoom { get { return B("ENABLEDEEPZOOM"); } }

		/// <summary>The viewer mode of users who stored none: the number of FILEVIEWERDEFAULTMODE (normal when unset or unknown).</summary>
		public FileviewerModes FileviewerDefaultMode
		{
			get
			{
				int iMode = Number("FILEVIEWERDEFAULTMODE", (int)FileviewerModes.Normal);
				return System.Enum.IsDefined(typeof(FileviewerModes), iMode) ? (FileviewerModes)iMode : FileviewerModes.Normal;
			}
		}
	}
}
