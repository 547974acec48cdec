// The site's settings (TorraDex: 319, 349, 211, 012) that the engine declared nowhere, written from their callers: each is the key of its
// name in upper case, read as the other settings are (S).
using System;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		public bool AcceptMatchingXsrfCookie { get { return B("ACCEPTMATCHINGXSRFCOOKIE"); } }
		public bool AllowPendingTasksInFrameMode { get { return B("ALLOWPENDINGTASKSINFRAMEMODE"); } }
		public bool AlwaysHasDDC { get { return B("ALWAYSHASDDC"); } }
		public bool CORSHeadersEnabledInWebConfig { get { return B("CORSHEADERSENABLEDINWEBCONFIG"); } }
		public bool CanShowHandleActivityInAnswer { get { return B("CANSHOWHANDLEACTIVITYINANSWER"); } }
		public bool DDCDisableNonceSecurity { get { return B("DDCDISABLENONCESECURITY"); } }
		public bool DisableFreshworks { get { return B("DISABLEFRESHWORKS"); } }
		public bool DoNotElevatePendingItemRights { get { return B("DONOTELEVATEPENDINGITEMRIGHTS"); } }
		public bool DontShowHandleActivityAsCheckedInAnswer { get { return B("DONTSHOWHANDLEACTIVITYASCHECKEDINANSWER"); } }
		public bool EnableFileLocking { get { return B("ENABLEFILELOCKING"); } }
		public bool EnableJavascriptConsoleLogging { get { return B("ENABLEJAVASCRIPTCONSOLELOGGING"); } }
		public bool ForceCaseDocumentBookSelection { get { return B("FORCECASEDOCUMENTBOOKSELECTION"); } }
		public bool GeneratePdfFromScanInBackground { get { return B("GENERATEPDFFROMSCANINBACKGROUND"); } }
		public bool HideSysInfoPage { get { return B("HIDESYSINFOPAGE"); } }
		public bool InitializeAdfsAtApplicationStart { get { return B("INITIALIZEADFSATAPPLICATIONSTART"); } }
		public bool JOINNowAlwaysPromptForAddressLinking { get { return B("JOINNOWALWAYSPROMPTFORADDRESSLINKING"); } }
		public bool MayUseAadSync { get { return B("MAYUSEAADSYNC"); } }
		public bool MinifyJS { get { return B("MINIFYJS"); } }
		public bool OOSEnableDDCButton { get { return B("OOSENABLEDDCBUTTON"); } }
		public bool OOSEnableWebDAV { get { return B("OOSENABLEWEBDAV"); } }
		public bool OfficeAddInEnabled { get { return B("OFFICEADDINENABLED"); } }
		public bool OpenFolderInDocumentAction { get { return B("OPENFOLDERINDOCUMENTACTION"); } }
		public bool SharedScanSource { get { return B("SHAREDSCANSOURCE"); } }
		public bool ShowMoveTarget { get { return B("SHOWMOVETARGET"); } }
		public bool StreamFilesFromSource { get { return B("STREAMFILESFROMSOURCE"); } }
		public bool StreamJavascriptBlocks { get { return B("STREAMJAVASCRIPTBLOCKS"); } }
		public bool SupportSubSplitterPages { get { return B("SUPPORTSUBSPLITTERPAGES"); } }
		public bool TMAAppEnabled { get { return B("TMAAPPENABLED"); } }
		public bool UseCustomNames { get { return B("USECUSTOMNAMES"); } }
		public bool UseDornenoEmlViewer { get { return B("USEDORNENOEMLVIEWER"); } }
		public bool UseDornenoMsgViewer { get { return B("USEDORNENOMSGVIEWER"); } }
		public string AadJoinUserGroups { get { return S("AADJOINUSERGROUPS"); } }
		public string AadSyncUpnDomains { get { return S("AADSYNCUPNDOMAINS"); } }
		public string AdminWebsite { get { return S("ADMINWEBSITE"); } }
		public string FontsPath { get { return S("FONTSPATH"); } }
		public string ItemPagePopupWindowShortUrl { get { return S("ITEMPAGEPOPUPWINDOWSHORTURL"); } }
		public string Proxy { get { return S("PROXY"); } }
		public string ProxyUser { get { return S("PROXYUSER"); } }
		public string ProxyPassword { get { return S("PROXYPASSWORD"); } }
		public string SupportClientScript { get { return S("SUPPORTCLIENTSCRIPT"); } }
		public int MaxAutoCompleteListSize { get { return S("MAXAUTOCOMPLETELISTSIZE").ConvertNullToInt32(); } }
		public int UserSessionIdleTimeoutMinutes { get { return S("USERSESSIONIDLETIMEOUTMINUTES").ConvertNullToInt32(); } }

		public bool AppendFileDescriptionToAttachmentNames { get { return B("APPENDFILEDESCRIPTIONTOATTACHMENTNAMES"); } }
		public bool CheckScanPageCorruption { get { return B("CHECKSCANPAGECORRUPTION"); } }
		public bool DoNotAutoLinkPrimaryContact { get { return B("DONOTAUTOLINKPRIMARYCONTACT"); } }
		public bool HideFolderTabsInLinkScreen { get { return B("HIDEFOLDERTABSINLINKSCREEN"); } }
		public bool JOINNowAllowOldScanApp { get { return B("JOINNOWALLOWOLDSCANAPP"); } }
		public bool TruncateUserNamesForSingleLogon { get { return B("TRUNCATEUSERNAMESFORSINGLELOGON"); } }
		public bool UseClientTimeOffset { get { return B("USECLIENTTIMEOFFSET"); } }
		public bool UseSingleLogon { get { return B("USESINGLELOGON"); } }
		public bool ViewClientsEditOwnFiles { get { return B("VIEWCLIENTSEDITOWNFILES"); } }
		public string ExternalBookList { get { return S("EXTERNALBOOKLIST"); } }
		public string ValidDomain { get { return S("VALIDDOMAIN"); } }
		public int MaxListColumnWidth { get { return S("MAXLISTCOLUMNWIDTH").ConvertNullToInt32(); } }
		public int MinStrictFilterLength { get { return S("MINSTRICTFILTERLENGTH").ConvertNullToInt32(); } }

		/// <summary>The key under which the current user's scan tree (349's FileDataSource) is kept in the expiring cache; empty without a user.</summary>
		public string ScanXmlCacheKey
		{
			get { return m_App == null || m_App.User == null || string.IsNullOrEmpty(m_App.User.UserName) ? string.Empty : "SCANXML_" + m_App.User.UserName.ToUpperInvariant(); }
		}

		/// <summary>Drops the current user's kept scan tree, so that it is read again.</summary>
		public void ResetScanXmlCache()
		{
			string sKey = ScanXmlCacheKey;
			if (sKey.Length > 0)
				m_App.Cache.ExpiringCache.Remove(sKey);
		}

		/// <summary>The folder of the files queued for filing (FILEQUEUINGPATH, else "FileQueue" under TEMPPATH); a user's own folder under it when a user is given.</summary>
		public string GetFileQueuingPath(string sUserName)
		{
			string sRoot = S("FILEQUEUINGPATH");
			if (sRoot.Length == 0)
				sRoot = DornenoGlobal.AssemblePath(TempPath, "FileQueue");
			return string.IsNullOrEmpty(sUserName) ? sRoot : DornenoGlobal.AssemblePath(sRoot, sUserName);
		}

		/// <summary>A file the site may write or hand on: inside the temporary folder (sTempDirectory, else TEMPPATH) and, when
		/// extensions are given, of one of them.</summary>
		public bool IsAllowedTempFilePath(string sFilePath, string[] asExpectedExtensions, string sTempDirectory)
		{
			string sDir = string.IsNullOrEmpty(sTempDirectory) ? TempPath : sTempDirectory;
			if (string.IsNullOrEmpty(sFilePath) || string.IsNullOrEmpty(sDir))
				return false;
			string sFull = System.IO.Path.GetFullPath(sFilePath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
			string sRoot = System.IO.Path.GetFullPath(sDir.Replace('\\', System.IO.Path.DirectorySeparatorChar)).TrimEnd(System.IO.Path.DirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
			if (!sFull.StartsWith(sRoot, StringComparison.OrdinalIgnoreCase))
				return false;
			if (asExpectedExtensions == null || asExpectedExtensions.Length == 0)
				return true;
			string sExtension = System.IO.Path.GetExtension(sFull);
			foreach (string s in asExpectedExtensions)
				if (string.Compare("." + (s ?? string.Empty).TrimStart('.'), sExtension, true) == 0)
					return true;
			return false;
		}

		/// <summary>A file may be uploaded to that place: it lies inside one of the engine's folders (see ToFullDornenoPath).</summary>
		public bool IsAllowedUploadLocation(string sPath)
		{
			string sFull = sPath;
			return !string.IsNullOrEmpty(sPath) && ToFullDornenoPath(ref sFull);
		}

		/// <summary>The size in MB from which files the DDC service hands out are no longer compressed (NortaLia.DisableCompression; 50 when unset).</summary>
		public int DisableCompressionDDC
		{
			get { string s = S("DISABLECOMPRESSIONDDC"); return s.Length == 0 ? 50 : s.ConvertNullToInt32(); }
		}

		/// <summary>The DDC client may open files: always (ALWAYSHASDDC) or where HASDDC is set.</summary>
		public bool HasDDC { get { return AlwaysHasDDC || B("HASDDC"); } }

		/// <summary>The web proxy has been set up for this process (AuthenticatedProxy sets it once).</summary>
		public bool WebProxyConfigured { get; set; }
	}
}
