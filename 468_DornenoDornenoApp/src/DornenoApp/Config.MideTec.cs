// The settings that only the MideTec site (011) reads, written from its calls; each is the setting of its name in
// capitals (unset: off, or empty).
namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		public bool AllowToChangePassword { get { return B("ALLOWTOCHANGEPASSWORD"); } }
		public bool AllowToEditProposalInFeedBackAction { get { return B("ALLOWTOEDITPROPOSALINFEEDBACKACTION"); } }
		public bool CacheFileViewerImages { get { return B("CACHEFILEVIEWERIMAGES"); } }
		public bool CatchwordEnabled { get { return B("CATCHWORDENABLED"); } }
		public bool CKEditorUseDefaultFontStyle { get { return B("CKEDITORUSEDEFAULTFONTSTYLE"); } }
		public bool DoNotAllowForwardActionFromUserroleToUser { get { return B("DONOTALLOWFORWARDACTIONFROMUSERROLETOUSER"); } }
		public bool DoNotFillToCcInEmailForm { get { return B("DONOTFILLTOCCINEMAILFORM"); } }
		public bool EnableRetryForDDCRequest { get { return B("ENABLERETRYFORDDCREQUEST"); } }
		public bool FileViewerHideThumbnailsFrame { get { return B("FILEVIEWERHIDETHUMBNAILSFRAME"); } }
		public bool IgnoreRelatedEmailRights { get { return B("IGNORERELATEDEMAILRIGHTS"); } }
		public bool JOINNowUseFileControl { get { return B("JOINNOWUSEFILECONTROL"); } }
		public bool OpenURLIn4FrameMode { get { return B("OPENURLIN4FRAMEMODE"); } }
		public bool SecureEmailingEnabled { get { return B("SECUREEMAILINGENABLED"); } }
		public bool ShowCreateLetterInFastmenu { get { return B("SHOWCREATELETTERINFASTMENU"); } }
		public bool SingleLogonEnabled { get { return B("SINGLELOGONENABLED"); } }
		/// <summary>The pending item's field that says whether the proposal may be edited.</summary>
		public string AllowEditProposalField { get { return S("ALLOWEDITPROPOSALFIELD"); } }
		public string AppTitleShort { get { return S("APPTITLESHORT"); } }
		public string CadastralLotsBookKey { get { return S("CADASTRALLOTSBOOKKEY"); } }
		public string CKEditorDefaultFont { get { return S("CKEDITORDEFAULTFONT"); } }
		public string CKEditorDefaultFontSize { get { return S("CKEDITORDEFAULTFONTSIZE"); } }
		public string CKEditorTableGridlineStyle { get { return S("CKEDITORTABLEGRIDLINESTYLE"); } }
		public string CustomCKTextStylesCssFilePath { get { return S("CUSTOMCKTEXTSTYLESCSSFILEPATH"); } }
		public string FTCatalog { get { return S("FTCATALOG"); } }
		public string GStreetviewApiKey { get { return S("GSTREETVIEWAPIKEY"); } }
		public string NotifyPath { get { return S("NOTIFYPATH"); } }
		public string OOSUrl { get { return S("OOSURL"); } }
		public string RSSCssStylesheet { get { return S("RSSCSSSTYLESHEET"); } }
		public string RSSLineFeed { get { return S("RSSLINEFEED"); } }
		public string SupportPageUrl { get { return S("SUPPORTPAGEURL"); } }
		public string WindowsDomain { get { return S("WINDOWSDOMAIN"); } }
		public string WindowsUser { get { return S("WINDOWSUSER"); } }
		public string WindowsPassword { get { return S("WINDOWSPASSWORD"); } }
	}
}
