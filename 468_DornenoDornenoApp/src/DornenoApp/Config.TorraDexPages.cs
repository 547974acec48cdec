// Settings the TorraDex site's pages and controls (012, 458) read and the engine declared nowhere, written from those
// callers: each is the key of its name in upper case, read as the other settings are (S). Where a number's setting is
// unset, the value in brackets is this build's default (no file gives one): a positive count where 0 would empty a list.
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		public bool AllowEditEmailMemo { get { return B("ALLOWEDITEMAILMEMO"); } }
		public bool AllowPrinting { get { return B("ALLOWPRINTING"); } }
		public bool AllowToDownloadFiles { get { return B("ALLOWTODOWNLOADFILES"); } }
		public bool DigitallySendEnabled { get { return B("DIGITALLYSENDENABLED"); } }
		public bool DisableGoogleMaps { get { return B("DISABLEGOOGLEMAPS"); } }
		public bool DoNotCloseLinkWindow { get { return B("DONOTCLOSELINKWINDOW"); } }
		public bool DoNotClosePopUp { get { return B("DONOTCLOSEPOPUP"); } }
		public bool DoNotShowLinkedItemsDropDownInList { get { return B("DONOTSHOWLINKEDITEMSDROPDOWNINLIST"); } }
		public bool EmailServiceIsDisabled { get { return B("EMAILSERVICEISDISABLED"); } }
		public bool EnableFulltextSearch { get { return B("ENABLEFULLTEXTSEARCH"); } }
		public bool EnableGlobalSearchBox { get { return B("ENABLEGLOBALSEARCHBOX"); } }
		public bool EnableHealthMonitorTracking { get { return B("ENABLEHEALTHMONITORTRACKING"); } }
		public bool EnableLinkExistingFile { get { return B("ENABLELINKEXISTINGFILE"); } }
		public bool EnableOpenAsDefaultOption { get { return B("ENABLEOPENASDEFAULTOPTION"); } }
		public bool EnableShowHeadersIndexCacheViewSessionView { get { return B("ENABLESHOWHEADERSINDEXCACHEVIEWSESSIONVIEW"); } }
		public bool EnableTeamSyncButtonInForm { get { return B("ENABLETEAMSYNCBUTTONINFORM"); } }
		public bool EnableWebDAV { get { return B("ENABLEWEBDAV"); } }
		public bool EnableZtcManagmentReports { get { return B("ENABLEZTCMANAGMENTREPORTS"); } }
		public bool FocusOnSharedNotes { get { return B("FOCUSONSHAREDNOTES"); } }
		public bool GMapIsEnabled { get { return B("GMAPISENABLED"); } }
		public bool GeoShowWorldMapButton { get { return B("GEOSHOWWORLDMAPBUTTON"); } }
		public bool HasDDCDefault { get { return B("HASDDCDEFAULT"); } }
		public bool JOINNowClassifierEnabled { get { return B("JOINNOWCLASSIFIERENABLED"); } }
		public bool JOINNowShowAdfsLoggedOutOnStartup { get { return B("JOINNOWSHOWADFSLOGGEDOUTONSTARTUP"); } }
		public bool JoinAiCanUsePaidFeatures { get { return B("JOINAICANUSEPAIDFEATURES"); } }
		public bool JoniAiEnabled { get { return B("JONIAIENABLED"); } }
		public bool MayUseWOPI { get { return B("MAYUSEWOPI"); } }
		public bool OnlineOcr { get { return B("ONLINEOCR"); } }
		public bool OpenFileInNewTabForDecisionMaking { get { return B("OPENFILEINNEWTABFORDECISIONMAKING"); } }
		public bool PostcodeBAG { get { return B("POSTCODEBAG"); } }
		public bool PreventDynamicLink { get { return B("PREVENTDYNAMICLINK"); } }
		public bool RssServerEnabled { get { return B("RSSSERVERENABLED"); } }
		public bool SharedCaseTypesPresent { get { return B("SHAREDCASETYPESPRESENT"); } }
		public bool ShowFeedbackOption { get { return B("SHOWFEEDBACKOPTION"); } }
		public bool ShowIgnoreMessage { get { return B("SHOWIGNOREMESSAGE"); } }
		public bool ShowUnexpectedErrorStackTrace { get { return B("SHOWUNEXPECTEDERRORSTACKTRACE"); } }
		public bool SkipAdfsLoggedOutPage { get { return B("SKIPADFSLOGGEDOUTPAGE"); } }
		public bool TeamsSyncEnabled { get { return B("TEAMSSYNCENABLED"); } }
		public bool UnrestrictedCaseDocumentSearch { get { return B("UNRESTRICTEDCASEDOCUMENTSEARCH"); } }
		public bool UseFirstUpperInFieldPrompt { get { return B("USEFIRSTUPPERINFIELDPROMPT"); } }
		public bool UseSvg { get { return B("USESVG"); } }
		public bool UserMayInstallClientSoftware { get { return B("USERMAYINSTALLCLIENTSOFTWARE"); } }
		public bool UserlaneElearningEnabled { get { return B("USERLANEELEARNINGENABLED"); } }
		public bool WOOModuleIsEnabled { get { return B("WOOMODULEISENABLED"); } }
		public int AnonymizerMaxRequestFiles { get { return Number("ANONYMIZERMAXREQUESTFILES", 0); } }
		public int ApplyUpdatedAddressData { get { return Number("APPLYUPDATEDADDRESSDATA", 0); } }
		public int DailyUsageLimitBandwidthDL { get { return Number("DAILYUSAGELIMITBANDWIDTHDL", 0); } }
		/// <summary>(30)</summary>
		public int HierarchyListComboWidth { get { return Number("HIERARCHYLISTCOMBOWIDTH", 30); } }
		public int MaxFileUploadSize { get { return Number("MAXFILEUPLOADSIZE", 0); } }
		public int MaxFilesTobeUploadedAtOnce { get { return Number("MAXFILESTOBEUPLOADEDATONCE", 0); } }
		/// <summary>(50)</summary>
		public int MaxLengthOfSearchTitle { get { return Number("MAXLENGTHOFSEARCHTITLE", 50); } }
		/// <summary>(10)</summary>
		public int MaxLinkedHistoryItems { get { return Number("MAXLINKEDHISTORYITEMS", 10); } }
		/// <summary>(10)</summary>
		public int MaxSearchQueriesInHistory { get { return Number("MAXSEARCHQUERIESINHISTORY", 10); } }
		/// <summary>(100)</summary>
		public int MaxTagCloudWords { get { return Number("MAXTAGCLOUDWORDS", 100); } }
		/// <summary>(20)</summary>
		public int MaxThumbnailsInFileList { get { return Number("MAXTHUMBNAILSINFILELIST", 20); } }
		public int MobileAppSessionHours { get { return Number("MOBILEAPPSESSIONHOURS", 0); } }
		public int ScanviewerRefreshInterval { get { return Number("SCANVIEWERREFRESHINTERVAL", 0); } }
		public int WFLinkChildNodeCountToCalcEstEndDate { get { return Number("WFLINKCHILDNODECOUNTTOCALCESTENDDATE", 0); } }
		public string AllowedFileExtensions { get { return S("ALLOWEDFILEEXTENSIONS"); } }
		public string ApplyDateFieldForRemainingDays { get { return S("APPLYDATEFIELDFORREMAININGDAYS"); } }
		public string BAGEdiBookKey { get { return S("BAGEDIBOOKKEY"); } }
		public string CustomSearchControls { get { return S("CUSTOMSEARCHCONTROLS"); } }
		public string HealthMonitorTrackerUrl { get { return S("HEALTHMONITORTRACKERURL"); } }
		public string ItemPageShortUrl { get { return S("ITEMPAGESHORTURL"); } }
		public string JoniAiWebsite { get { return S("JONIAIWEBSITE"); } }
		public string UserlanePropertyID { get { return S("USERLANEPROPERTYID"); } }
		public string WebPart_DornenoRssUrl { get { return S("WEBPART_DORNENORSSURL"); } }
		public string WebPart_ManagementReportUser { get { return S("WEBPART_MANAGEMENTREPORTUSER"); } }
		public string WebPart_MideTecUrl { get { return S("WEBPART_MIDETECURL"); } }
		public string WebPart_RssWhitelistedUrls { get { return S("WEBPART_RSSWHITELISTEDURLS"); } }
	}
}
