// More settings the sites (011, 395) read and no file declared, written from their callers: each instance setting is
// the key of its name in capitals (unset: off, empty, or the default named); the static ones, read before an
// application is open, are the site's appSettings (Web.config) of that name, as UseSignalR is.
using System;
using System.Configuration;
using System.Text.RegularExpressions;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		/// <summary>How the deed of signature of a signing request is sent (DEEDOFSIGNATUREINSEPARATEFILE, by name or number).</summary>
		public enum ZynyoDeedOfSignatureInSeparateFile
		{
			/// <summary>The user chooses; the box starts unchecked.</summary>
			Not = 0,
			/// <summary>Always in a separate file.</summary>
			Yes = 1
		}

		private int I(string sKey, int iDefault)
		{
			string s = S(sKey);
			return s.Trim().Length == 0 ? iDefault : s.ConvertNullToInt32();
		}

		/// <summary>The largest file the anonymizer takes, in MB (default 10).</summary>
		public int AnonymizerMaxAllowedFileSizeInMB { get { return I("ANONYMIZERMAXALLOWEDFILESIZEINMB", 10); } }
		/// <summary>Connect systems the licence allows: no licence exists here, so none.</summary>
		public int ConnectSystemLicenses { get { return 0; } }
		/// <summary>DDC requests per second of one user and of all users (0: no limit).</summary>
		public int DDCUserMaxRequestsPerSecond { get { return I("DDCUSERMAXREQUESTSPERSECOND", 0); } }
		public int DDCMaxRequestsPerSecond { get { return I("DDCMAXREQUESTSPERSECOND", 0); } }
		public ZynyoDeedOfSignatureInSeparateFile DeedOfSignatureInSeparateFile
		{
			get
			{
				ZynyoDeedOfSignatureInSeparateFile e;
				return Enum.TryParse(S("DEEDOFSIGNATUREINSEPARATEFILE").Trim(), true, out e) && Enum.IsDefined(typeof(ZynyoDeedOfSignatureInSeparateFile), e) ? e : ZynyoDeedOfSignatureInSeparateFile.Not;
			}
		}
		public string KCSToken { get { return S("KCSTOKEN"); } }
		/// <summary>The largest e-mail the site sends, in KB (default 10240).</summary>
		public int MaxEmailSize { get { return I("MAXEMAILSIZE", 10240); } }
		/// <summary>The largest download of files at once, in MB (0: no limit).</summary>
		public int MaxFileDownloadSize { get { return I("MAXFILEDOWNLOADSIZE", 0); } }
		/// <summary>The largest page the viewer previews, in mm (default A0: 841 x 1189).</summary>
		public int MaxPreviewPageWidth { get { return I("MAXPREVIEWPAGEWIDTH", 841); } }
		public int MaxPreviewPageHeight { get { return I("MAXPREVIEWPAGEHEIGHT", 1189); } }
		/// <summary>Items an RSS feed lists (default 50).</summary>
		public int RSSNumResults { get { return I("RSSNUMRESULTS", 50); } }
		/// <summary>The scanner's blank-page thresholds (default 50, as the scan service's own default).</summary>
		public int ScanBlankPageComplexity { get { return I("SCANBLANKPAGECOMPLEXITY", 50); } }
		public int ScanBlankPageComplexityColor { get { return I("SCANBLANKPAGECOMPLEXITYCOLOR", 50); } }
		public bool SigningServiceEnabledWithZynyoServiceProvider { get { return SigningServiceEnabled && String.Equals(S("SIGNINGSERVICEPROVIDER").Trim(), "Zynyo", StringComparison.OrdinalIgnoreCase); } }
		public bool SigningServiceProviderSupportsDraftRequests { get { return B("SIGNINGSERVICEPROVIDERSUPPORTSDRAFTREQUESTS"); } }
		/// <summary>The signing service's provider (SIGNINGSERVICEPROVIDER, by name; ESB when unset or unknown).</summary>
		public Dorneno.SigningService.Client.ProviderType SigningServiceProvider { get { Dorneno.SigningService.Client.ProviderType e; return Enum.TryParse(S("SIGNINGSERVICEPROVIDER").Trim(), true, out e) ? e : Dorneno.SigningService.Client.ProviderType.ESB; } }
		/// <summary>What the site is hosted on (HOSTINGPLATFORM, by name; Windows when unset or unknown).</summary>
		public Platform HostingPlatform { get { Platform e; return Enum.TryParse(S("HOSTINGPLATFORM").Trim(), true, out e) ? e : Platform.Windows; } }
		public bool SigningServiceSupportsSignInOrder { get { return B("SIGNINGSERVICESUPPORTSSIGNINORDER"); } }
		/// <summary>The largest file converted to SVG for the viewer, in MB (default 10).</summary>
		public int SvgConversionMaxSize { get { return I("SVGCONVERSIONMAXSIZE", 10); } }
		/// <summary>Seconds a sign-in QR code stays valid before its page refreshes (default 60).</summary>
		public int TMAQRCodeValidityThreshold { get { return I("TMAQRCODEVALIDITYTHRESHOLD", 60); } }

		/// <summary>The path is a full path inside one of the application's folders (documents, templates, scans, temp);
		/// a relative path is taken only when asked (under the document root).</summary>
		public bool IsAllowedFullDornenoPath(string sPath, bool bAllowRelative)
		{
			if (String.IsNullOrEmpty(sPath) || !bAllowRelative && !System.IO.Path.IsPathRooted(sPath.Replace('\\', '/')))
				return false;
			string s = sPath;
			return ToFullDornenoPath(ref s);
		}

		// The config editor's writes reach the settings at once (each setting is read from the ini when asked), so the
		// application holds nothing to set again after them.
		public void SetPropertyConverterDornenoApp() { }
		public void SetDateFieldForRemainingDaysDornenoApp() { }
		public void SetPropertyAttributeDornenoApp() { }

		private static string AppSetting(string sKey)
		{
			return ConfigurationManager.AppSettings[sKey];
		}

		/// <summary>The engine's version.</summary>
		public static string DllVer { get { return typeof(Config).Assembly.GetName().Version.ToString(); } }
		/// <summary>The JoinNow client's version the site names (appSettings JoinNowClientVersion); null when none.</summary>
		public static string JoinNowClientVersion { get { return AppSetting("JoinNowClientVersion"); } }
		/// <summary>The web parts' grid (appSettings WebPart_MaxNumberOfRows/Columns; default 3 x 3).</summary>
		public static int WebPart_MaxNumberOfRows { get { string s = AppSetting("WebPart_MaxNumberOfRows"); return String.IsNullOrEmpty(s) ? 3 : s.ConvertNullToInt32(); } }
		public static int WebPart_MaxNumberOfColumns { get { string s = AppSetting("WebPart_MaxNumberOfColumns"); return String.IsNullOrEmpty(s) ? 3 : s.ConvertNullToInt32(); } }

		/// <summary>The site is a performance test environment (appSettings PerformanceTestEnvironment = its application name).</summary>
		public static bool IsPerformanceTestEnvironment(out string sAppName)
		{
			sAppName = AppSetting("PerformanceTestEnvironment") ?? String.Empty;
			return sAppName.Length > 0;
		}

		public static bool IsMicrosoftEdge { get { return UserAgentHas("Edg/") || UserAgentHas("Edge/"); } }

		/// <summary>The iPad app's web view: an iPad user agent without Safari's name.</summary>
		public static bool IsIPadNativeApp { get { return UserAgentHas("iPad") && !UserAgentHas("Safari"); } }

		/// <summary>The iOS version as dotted text ("OS 7_0_2 like Mac OS X" gives "7.0.2"); empty for another system.</summary>
		public static string IOSVersion
		{
			get
			{
				if (!IsIOS)
					return String.Empty;
				Match m = Regex.Match(UserAgentString ?? String.Empty, @"OS (\d+(?:_\d+)*)");
				return m.Success ? m.Groups[1].Value.Replace('_', '.') : String.Empty;
			}
		}
	}
}

namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		/// <summary>Takes a watcher (its id) out of the list setting (FAXWATCHERS, BARCODEWATCHERS) and empties its settings
		/// (&lt;KIND&gt;WATCHER_&lt;id&gt;_&lt;NAME&gt;).</summary>
		/// <summary>Sets a setting and writes it into the ini section (as the config editor's import does).</summary>
		internal void WriteSetting(string sKey, string sValue)
		{
			SetS(sKey, sValue);
		}

		internal bool DeleteWatcher(string sListSetting, string sPrefix, string sId, string[] asNames)
		{
			string[] asIds = S(sListSetting).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
			string[] asLeft = Array.FindAll(asIds, s => !String.Equals(s.Trim(), sId, StringComparison.OrdinalIgnoreCase));
			if (asLeft.Length == asIds.Length)
				return false;
			SetS(sListSetting, String.Join("|", asLeft));
			foreach (string sName in asNames)
				SetS(sPrefix + sId + "_" + sName, String.Empty);
			return true;
		}
	}
}

namespace Dorneno.DornenoApp.ConfigFax
{
	public partial class FaxWatcher
	{
		/// <summary>The watcher of that id of the application.</summary>
		public FaxWatcher(App app, string sId) : this(app.Config, sId)
		{
		}

		/// <summary>A new watcher of the application.</summary>
		public FaxWatcher(App app) : this(app.Config, System.Guid.NewGuid().ToString("N").ToUpperInvariant())
		{
		}

		/// <summary>The watcher's id, as the config editor names it.</summary>
		public string Guid { get { return Id; } }

		/// <summary>Takes the watcher out of the settings.</summary>
		public bool Delete()
		{
			return m_Config.DeleteWatcher("FAXWATCHERS", "FAXWATCHER_", Id, new[] { "INPUT", "FAXNAME", "USER" });
		}
	}
}

namespace Dorneno.DornenoApp.ConfigBarcode
{
	public partial class BarcodeWatcher
	{
		/// <summary>The watcher of that id of the application.</summary>
		public BarcodeWatcher(App app, string sId) : this(app.Config, sId)
		{
		}

		/// <summary>The watcher's id, as the config editor names it.</summary>
		public string Guid { get { return Id; } }

		/// <summary>Takes the watcher out of the settings.</summary>
		public bool Delete()
		{
			return m_Config.DeleteWatcher("BARCODEWATCHERS", "BARCODEWATCHER_", Id,
				new[] { "INPUT", "OUTPUT", "WORKPATH", "FAILPATH", "MINLEN", "EMPTYSIZE", "REGEXP", "PRINTSCAN", "MANUALCRAWL" });
		}
	}
}
