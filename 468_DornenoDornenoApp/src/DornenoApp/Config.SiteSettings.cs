// More of what the TorraDex site's pages and edit-form controls (012, 458) read from the settings and no file declared,
// written from those callers: each setting is the key of its name in upper case, read as the others are (S); the tabs an
// item type shows are the global variable TAB_<type>_VIEW that the management site (395) writes.
using System;
using System.Web;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.Search.Enums;

namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		/// <summary>The map the site shows (the setting GEOSTANDARDMAP; the numbers are this build's).</summary>
		public enum GeoMapType
		{
			OpenStreetMap,
			Google_Maps
		}

		/// <summary>The screen the client reported for the session (null while none did).</summary>
		public class ScreenDimensions
		{
			public int ScreenWidth { get; set; }
			public int ScreenHeight { get; set; }
			public int TopHeight { get; set; }
			public double WindowScale { get; set; }
			public bool IsTablet { get; set; }
		}

		/// <summary>The Teams integration's settings.</summary>
		public class MsTeamConfiguration
		{
			/// <summary>The book that holds the items shared with Teams (MSTEAMSTEAMBOOKKEY).</summary>
			public string TeamBookKey { get; internal set; }
			/// <summary>The field of a case in that book that names its team (MSTEAMSTEAMNAMEFIELD).</summary>
			public string TeamNameField { get; internal set; }
		}

		/// <summary>The weak-password check of the sign-in.</summary>
		public class PasswordCheckerConfiguration
		{
			private readonly App m_App;

			internal PasswordCheckerConfiguration(App app)
			{
				m_App = app;
			}

			/// <summary>The user (the current one for null) must change a password that the sign-in found weak: the setting
			/// FORCECHANGEWEAKPASSWORD is on and the user's variable WEAKPASSWORD is "1".</summary>
			public bool UserShouldChangeWeakPassword(string sUserName)
			{
				if (!m_App.Config.B("FORCECHANGEWEAKPASSWORD") || m_App.User == null)
					return false;
				string sName = string.IsNullOrEmpty(sUserName) ? m_App.User.UserName : sUserName;
				return sName.Length > 0 && m_App.User.GetUserVar(sName, "WEAKPASSWORD", "0") == "1";
			}
		}

		private const string SCREENDETECTED = "SCREENDETECTED";

		/// <summary>The screen of the session's client, kept in the session.</summary>
		public static ScreenDimensions ScreenDetected
		{
			get
			{
				HttpContext ctx = HttpContext.Current;
				return ctx == null || ctx.Session == null ? null : ctx.Session[SCREENDETECTED] as ScreenDimensions;
			}
			set
			{
				HttpContext ctx = HttpContext.Current;
				if (ctx != null && ctx.Session != null)
					ctx.Session[SCREENDETECTED] = value;
			}
		}

		/// <summary>The browser can send files (HTML5 file upload): not Internet Explorer before 10.</summary>
		public static bool CanUploadFiles
		{
			get { int i = IEMajorVersion; return i == 0 || i >= 10; }
		}

		/// <summary>The request comes from the JoinNow desktop client (its user agent names JoinNow).</summary>
		public static bool IsJoinNowDesktopClient
		{
			get { return UserAgentHas("JoinNow"); }
		}

		public FilterBarBehaviourForExternalSearchEngineType FilterBarBehaviourForExternalSearchEngine
		{
			get { return (FilterBarBehaviourForExternalSearchEngineType)S("FILTERBARBEHAVIOURFOREXTERNALSEARCHENGINE").ConvertNullToInt32(); }
		}

		public GeoMapType GeoStandardMap { get { return (GeoMapType)S("GEOSTANDARDMAP").ConvertNullToInt32(); } }
		public bool ShowCaseDocumentsTreeMenuItem { get { return B("SHOWCASEDOCUMENTSTREEMENUITEM"); } }
		public bool WebPart_OpenInNewWindow { get { return B("WEBPART_OPENINNEWWINDOW"); } }

		public MsTeamConfiguration MsTeamConfig
		{
			get { return new MsTeamConfiguration { TeamBookKey = S("MSTEAMSTEAMBOOKKEY"), TeamNameField = S("MSTEAMSTEAMNAMEFIELD") }; }
		}

		public PasswordCheckerConfiguration PasswordChecker
		{
			get { return new PasswordCheckerConfiguration(m_App); }
		}

		/// <summary>When the user last accepted the site's policy (the user variable FIRSTTIMEPOLICYACCEPTED); DateTime.MinValue when never.</summary>
		public DateTime FirstTimePolicyAccepted
		{
			get { string s = m_App.User.GetUserVar("FIRSTTIMEPOLICYACCEPTED"); return s.Length == 0 ? DateTime.MinValue : DornenoGlobal.TimestampToDate(s); }
			set { m_App.User.SetUserVar("FIRSTTIMEPOLICYACCEPTED", value.TimestampString()); }
		}

		/// <summary>The single page app may be used (SPAENABLED), by every user unless SPAUSERS names some ('|'-separated).</summary>
		public bool IsSpaAllowed()
		{
			return IsSpaAllowed(m_App.User == null ? string.Empty : m_App.User.UserName);
		}

		public bool IsSpaAllowed(string sUserName)
		{
			if (!B("SPAENABLED"))
				return false;
			string sUsers = S("SPAUSERS");
			return sUsers.Length == 0 || ("|" + sUsers.ToUpperInvariant() + "|").Contains("|" + (sUserName ?? string.Empty).Trim().ToUpperInvariant() + "|");
		}

		/// <summary>The item type shows the tab of the related item type: every tab while none is configured.</summary>
		public bool MayPrintTab(string sItemType, string sRelItemType, string sRelTypeKey = null)
		{
			string sTabs = GetConfiguredTabs(sItemType);
			if (sTabs.Length == 0)
				return true;
			return ("|" + sTabs.ToUpperInvariant() + "|").Contains("|" + (sRelItemType ?? string.Empty).ToUpperInvariant() + "|");
		}

		/// <summary>The document browse button shows for the item type (DOCUMENTBROWSEBUTTONITEMTYPES, '|'-separated; every type when unset).</summary>
		public bool ShowDocumentBrowseButton(string sItemType)
		{
			string sTypes = S("DOCUMENTBROWSEBUTTONITEMTYPES");
			return sTypes.Length == 0 || ("|" + sTypes.ToUpperInvariant() + "|").Contains("|" + (sItemType ?? string.Empty).ToUpperInvariant() + "|");
		}

		/// <summary>The user role of the secretary of decisions on cases (ZTCSECRETARYROLE), for every case type.</summary>
		public string ZTCSecretaryRole(IGaltaNiaDocument document)
		{
			return S("ZTCSECRETARYROLE");
		}

		/// <summary>The tracking call of a client event, when the health monitor tracks (else empty).</summary>
		public string GetTrackEventScript(string sEvent, string sValue = null)
		{
			if (!EnableHealthMonitorTracking)
				return string.Empty;
			return "trackEvent(" + DornenoGlobal.JSEncodeQuoted(sEvent) + ", " + (sValue == null ? "null" : DornenoGlobal.JSEncodeQuoted(sValue)) + "); ";
		}

		/// <summary>The DDC asks a label merge's settings file: a file under dotroot whose name starts with "label".</summary>
		public bool IsLabelMerge(string sPath)
		{
			string s = (sPath ?? string.Empty).Replace('/', '\\');
			return s.StartsWith("dotroot\\", StringComparison.OrdinalIgnoreCase) &&
				System.IO.Path.GetFileName(s).StartsWith("label", StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>The DDC asks a merge template of the user's own under dotroot, no document's file.</summary>
		public bool IsDotMergeUserFile(string sPath, string sBlobItemKey)
		{
			return (sPath ?? string.Empty).Replace('/', '\\').StartsWith("dotroot\\", StringComparison.OrdinalIgnoreCase) && string.IsNullOrEmpty(sBlobItemKey);
		}
	}
}
