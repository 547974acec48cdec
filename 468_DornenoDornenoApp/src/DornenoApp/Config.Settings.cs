// The application's settings that the object model (304) reads: each is the key of its name in capitals in the
// application's settings or QuanoBex.ini section (see Config.S); a setting a caller sets holds that value for the
// application from then on.
using System;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		/// <summary>True while the engine serves a web request.</summary>
		public static bool IsHttpRequest()
		{
			return System.Web.HttpContext.Current != null;
		}

		/// <summary>True when the path is relative and stays inside the folder it is taken from (no root, drive or "..").</summary>
		public bool IsAllowedSubPath(string sSubPath)
		{
			if (String.IsNullOrEmpty(sSubPath) || sSubPath.IndexOf(':') >= 0 || System.IO.Path.IsPathRooted(sSubPath))
				return false;
			foreach (string sPart in sSubPath.Split('/', '\\'))
				if (sPart == "..")
					return false;
			return true;
		}

		/// <summary>The folder where the scans of a user arrive: the user's folder under the SCANSOURCE setting (without its %USER% token, as the scan monitor reads it).</summary>
		public string ScanSourceUserDir(string sUserName)
		{
			return DornenoGlobal.AssemblePath(ScanSource.Replace("%USER%", string.Empty), sUserName);
		}

		public bool AllowAdminAccessDelegatedUserRoles { get { return B("ALLOWADMINACCESSDELEGATEDUSERROLES"); } }
		public bool AllowInvisibleWorkflow { get { return B("ALLOWINVISIBLEWORKFLOW"); } }
		public bool AllowMultiConBook { get { return B("ALLOWMULTICONBOOK"); } }
		public bool AllowToRenameFiles { get { return B("ALLOWTORENAMEFILES"); } }
		public bool AlwaysCopyLinkedFields { get { return m_bAlwaysCopyLinkedFields ?? B("ALWAYSCOPYLINKEDFIELDS"); } set { m_bAlwaysCopyLinkedFields = value; } }
		private bool? m_bAlwaysCopyLinkedFields;
		public bool AllowEquivalentRelationshipForFolder { get { return B("ALLOWEQUIVALENTRELATIONSHIPFORFOLDER"); } }
		/// <summary>Where the signing requests (one ini file a report) are written.</summary>
		public string PdfSignPath { get { return S("PDFSIGNPATH"); } }
		public bool AnonymizerEnabled { get { return B("ANONYMIZERENABLED"); } }
		public bool AnswerBookUseRights { get { return B("ANSWERBOOKUSERIGHTS"); } }
		public bool CreateThumbnailsWhileIndexing { get { return B("CREATETHUMBNAILSWHILEINDEXING"); } }
		/// <summary>The data indexer's pause between its runs, in minutes.</summary>
		/// <summary>Minutes between the data indexer's rounds; an hour when unset (unset, it crawled again at once).</summary>
		public int DataIndexerInterval { get { return S("DATAINDEXERINTERVAL").Length == 0 ? 60 : S("DATAINDEXERINTERVAL").ConvertNullToInt32(); } }
		public bool DataIndexerUseSchedule { get { return B("DATAINDEXERUSESCHEDULE"); } }
		/// <summary>When the data indexer may run ("HH:mm"), with DataIndexerUseSchedule.</summary>
		public string DataIndexerScheduledStartTime { get { return S("DATAINDEXERSCHEDULEDSTARTTIME"); } }
		public string DataIndexerScheduledEndTime { get { return S("DATAINDEXERSCHEDULEDENDTIME"); } }
		public bool DoNotGenerateThumbnailsInWeb { get { return B("DONOTGENERATETHUMBNAILSINWEB"); } }
		/// <summary>The file extensions the data indexer passes over (|-list, ".ext").</summary>
		public string SkipIndexingExtensions { get { return S("SKIPINDEXINGEXTENSIONS"); } }
		public string AspxSite { get { return S("ASPXSITE"); } }
		public bool AutoLinkFolderContacts { get { return B("AUTOLINKFOLDERCONTACTS"); } }
		public int AutoOcrScanMaxPages { get { return S("AUTOOCRSCANMAXPAGES").ConvertNullToInt32(); } }
		public bool CanSetRightOnNewTemplate { get { return B("CANSETRIGHTONNEWTEMPLATE"); } }
		public int CharRange { get { return S("CHARRANGE").ConvertNullToInt32(); } }
		public string ConnectMergeStatusField { get { return S("CONNECTMERGESTATUSFIELD"); } }
		public bool CopyAddressOnFolderLink { get { return B("COPYADDRESSONFOLDERLINK"); } }
		public int DataIndexerFileAgeInDays { get { return S("DATAINDEXERFILEAGEINDAYS").ConvertNullToInt32(); } }
		public bool DbPaginationSupported { get { return B("DBPAGINATIONSUPPORTED"); } }
		public bool DecisionMakingEnabled { get { return B("DECISIONMAKINGENABLED"); } }
		public string DefaultExternalIdentifierPrefix { get { return S("DEFAULTEXTERNALIDENTIFIERPREFIX"); } }
		public string DefaultLanguage { get { return S("DEFAULTLANGUAGE"); } }
		public int DefaultRight { get { return S("DEFAULTRIGHT").ConvertNullToInt32(); } }
		public int DefaultTableRight { get { return S("DEFAULTTABLERIGHT").ConvertNullToInt32(); } }
		public int DefaultWorkflowRight { get { return S("DEFAULTWORKFLOWRIGHT").ConvertNullToInt32(); } }
		public bool DeleteExclusiveLinkedDocuments { get { return B("DELETEEXCLUSIVELINKEDDOCUMENTS"); } }
		public bool DeleteFiles { get { return B("DELETEFILES"); } }
		public string DestructionListRoot { get { return S("DESTRUCTIONLISTROOT"); } }
		public bool DisableAutomaticWorkflow { get { return m_bDisableAutomaticWorkflow ?? B("DISABLEAUTOMATICWORKFLOW"); } set { m_bDisableAutomaticWorkflow = value; } }
		private bool? m_bDisableAutomaticWorkflow;
		public bool DisableWriteFTIndex { get { return m_bDisableWriteFTIndex ?? B("DISABLEWRITEFTINDEX"); } set { m_bDisableWriteFTIndex = value; } }
		private bool? m_bDisableWriteFTIndex;
		public string DocRoot { get { return S("DOCROOT"); } }
		public int DocumentCheckOutDays { get { return S("DOCUMENTCHECKOUTDAYS").ConvertNullToInt32(); } }
		public bool DoNotAllowUnlinkFiles { get { return m_bDoNotAllowUnlinkFiles ?? B("DONOTALLOWUNLINKFILES"); } set { m_bDoNotAllowUnlinkFiles = value; } }
		private bool? m_bDoNotAllowUnlinkFiles;
		public bool DoNotLinkAddressToMailingCodeIfSingle { get { return B("DONOTLINKADDRESSTOMAILINGCODEIFSINGLE"); } }
		public bool DontUseIFilterWhenXFilterIsPresent { get { return B("DONTUSEIFILTERWHENXFILTERISPRESENT"); } }
		public string DotRoot { get { return S("DOTROOT"); } }
		public bool DSPEnabled { get { return B("DSPENABLED"); } }
		public bool EmailEnabled { get { return B("EMAILENABLED"); } }
		public bool EnableLinkingDocumentAutomaticWorkflow { get { return B("ENABLELINKINGDOCUMENTAUTOMATICWORKFLOW"); } }
		public bool EnableNotifications { get { return B("ENABLENOTIFICATIONS"); } }
		public bool EnablePredictingFileSizeAndFileLengthUsingDB { get { return B("ENABLEPREDICTINGFILESIZEANDFILELENGTHUSINGDB"); } }
		public bool EnableUnicodeFilenames { get { return B("ENABLEUNICODEFILENAMES"); } }
		public bool ExternalIdColumnExists { get { return B("EXTERNALIDCOLUMNEXISTS"); } }
		public string FileHashAlgorithm { get { return S("FILEHASHALGORITHM"); } }
		public string FileHashAlgorithmField { get { return S("FILEHASHALGORITHMFIELD"); } }
		public string FileHashField { get { return S("FILEHASHFIELD"); } }
		public string FileSizeField { get { return S("FILESIZEFIELD"); } }
		public int FileViewerMaxFileSizeForLocalCopyKB { get { return S("FILEVIEWERMAXFILESIZEFORLOCALCOPYKB").ConvertNullToInt32(); } }
		public bool FileViewerUseLocalCopyOfNetworkFile { get { return B("FILEVIEWERUSELOCALCOPYOFNETWORKFILE"); } }
		public bool FolderLinkDoc { get { return B("FOLDERLINKDOC"); } }
		public bool FullTextDirectUpdate { get { return B("FULLTEXTDIRECTUPDATE"); } }
		public bool GenerateExcelDisposalList { get { return B("GENERATEEXCELDISPOSALLIST"); } }
		public bool HandleLinkedDocuments { get { return B("HANDLELINKEDDOCUMENTS"); } }
		public bool IgnoreCachedPdfFilesOfScans { get { return B("IGNORECACHEDPDFFILESOFSCANS"); } }
		public bool IgnoreFolderCompanyMacro { get { return B("IGNOREFOLDERCOMPANYMACRO"); } }
		public bool ImmediatelyDeleteItemKeysFromSearchIndex { get { return B("IMMEDIATELYDELETEITEMKEYSFROMSEARCHINDEX"); } }
		public string IndexFieldList { get { return S("INDEXFIELDLIST"); } }
		public bool IndexVerboseLogging { get { return B("INDEXVERBOSELOGGING"); } }
		public string InheritFolderItemTypes { get { return S("INHERITFOLDERITEMTYPES"); } }
		/// <summary>True in the JoinNow web application: its appSettings key IsJoinNow.</summary>
		public static bool IsJoinNow { get { return System.Configuration.ConfigurationManager.AppSettings["IsJoinNow"].ConvertNullToBool(); } }
		public string ItemPageFullUrl { get { return S("ITEMPAGEFULLURL"); } }
		public bool ItemRelExtensionExist { get { return B("ITEMRELEXTENSIONEXIST"); } }
		public string KCSContactHistoryUrl { get { return S("KCSCONTACTHISTORYURL"); } }
		public string KCSSystemCode { get { return S("KCSSYSTEMCODE"); } }
		public bool KeepExtractedScanPages { get { return B("KEEPEXTRACTEDSCANPAGES"); } }
		public string Languages { get { return S("LANGUAGES"); } }
		/// <summary>The item field that keeps an indexed file's last write time: DATE8 when unset, as the data indexer expects.</summary>
		public string LastWriteTimeField { get { return S("LASTWRITETIMEFIELD").Length == 0 ? "DATE8" : S("LASTWRITETIMEFIELD"); } }
		public bool LibraryEnabled { get { return B("LIBRARYENABLED"); } }
		public bool LinkFolderToHandledFolder { get { return B("LINKFOLDERTOHANDLEDFOLDER"); } }
		public bool LogActivitiesIndexRequests { get { return B("LOGACTIVITIESINDEXREQUESTS"); } }
		public string LogExtraInformationWhenItemUpdatesWith { get { return S("LOGEXTRAINFORMATIONWHENITEMUPDATESWITH"); } }
		public bool MakeHandledReadOnly { get { return B("MAKEHANDLEDREADONLY"); } }
		public int MaxRececntItems { get { return S("MAXRECECNTITEMS").ConvertNullToInt32(); } }
		public int MaxRelatedDocumentItems { get { return S("MAXRELATEDDOCUMENTITEMS").Length == 0 ? 500 : S("MAXRELATEDDOCUMENTITEMS").ConvertNullToInt32(); } }
		public bool MeasureDiskUsage { get { return B("MEASUREDISKUSAGE"); } }
		public int DailyUsageLimitBandwidthUL { get { return S("DAILYUSAGELIMITBANDWIDTHUL").ConvertNullToInt32(); } }
		public int DailyUsageLimitDiskSpace { get { return S("DAILYUSAGELIMITDISKSPACE").ConvertNullToInt32(); } }
		public bool MessageQueuingEnabled { get { return m_bMessageQueuingEnabled ?? B("MESSAGEQUEUINGENABLED"); } set { m_bMessageQueuingEnabled = value; } }
		private bool? m_bMessageQueuingEnabled;
		public bool NoAccessHasPriority { get { return B("NOACCESSHASPRIORITY"); } }
		public bool OidcValidConfiguration { get { return B("OIDCVALIDCONFIGURATION"); } }
		public string OriginalExtensionSeparator { get { return S("ORIGINALEXTENSIONSEPARATOR"); } }
		public bool RemoveExecutableCodeFromOfficeDoc { get { return B("REMOVEEXECUTABLECODEFROMOFFICEDOC"); } }
		public bool RestrictAdminLevels { get { return B("RESTRICTADMINLEVELS"); } }
		public string ScanFooter { get { return S("SCANFOOTER"); } }
		public bool ScanFooterIsEmpty { get { return B("SCANFOOTERISEMPTY"); } }
		public string ScanHeader { get { return S("SCANHEADER"); } }
		public bool ScanHeaderIsEmpty { get { return B("SCANHEADERISEMPTY"); } }
		public string ScanRoot { get { return S("SCANROOT"); } }
		public int SearchMaxAutoCompleteResults { get { return S("SEARCHMAXAUTOCOMPLETERESULTS").ConvertNullToInt32(); } }
		public bool SearchPostponeIndexDeletion { get { return B("SEARCHPOSTPONEINDEXDELETION"); } }
		public int SearchPostponeIndexDeletionMinutes { get { return m_iSearchPostponeIndexDeletionMinutes ?? S("SEARCHPOSTPONEINDEXDELETIONMINUTES").ConvertNullToInt32(); } set { m_iSearchPostponeIndexDeletionMinutes = value; } }
		private int? m_iSearchPostponeIndexDeletionMinutes;
		public bool SetBookHandlersFromUserRights { get { return B("SETBOOKHANDLERSFROMUSERRIGHTS"); } }
		public bool SetPdfInfo { get { return B("SETPDFINFO"); } }
		/// <summary>Whether a contact book's form lets the user choose the address type (the setting, for every book).</summary>
		public bool ShowContactBookAddressTypeSelection(string sContactBookKey) { return B("SHOWCONTACTBOOKADDRESSTYPESELECTION"); }
		public bool ShowFolderMap { get { return B("SHOWFOLDERMAP"); } }
		public bool SigningServiceEnabled { get { return m_bSigningServiceEnabled ?? B("SIGNINGSERVICEENABLED"); } set { m_bSigningServiceEnabled = value; } }
		private bool? m_bSigningServiceEnabled;
		public string SigningServiceMobilePhoneFieldContact { get { return S("SIGNINGSERVICEMOBILEPHONEFIELDCONTACT"); } }
		public string SigningServiceMobilePhoneFieldUser { get { return S("SIGNINGSERVICEMOBILEPHONEFIELDUSER"); } }
		public bool SigningServiceMobilePhoneRequired { get { return B("SIGNINGSERVICEMOBILEPHONEREQUIRED"); } }
		public string SkipSequenceForReltypes { get { return S("SKIPSEQUENCEFORRELTYPES"); } }
		public int SMTPPort { get { return m_iSMTPPort ?? S("SMTPPORT").ConvertNullToInt32(); } set { m_iSMTPPort = value; } }
		private int? m_iSMTPPort;
		public bool SortOnDesc { get { return B("SORTONDESC"); } }
		public bool SplitTiffInTempFolder { get { return B("SPLITTIFFINTEMPFOLDER"); } }
		public bool StoreForwardedActions { get { return B("STOREFORWARDEDACTIONS"); } }
		public string TempPath { get { return S("TEMPPATH"); } }
		public bool UnlinkOldWorkflowOnMoveItem { get { return B("UNLINKOLDWORKFLOWONMOVEITEM"); } }
		public bool UpdateCompletedWFMacros { get { return B("UPDATECOMPLETEDWFMACROS"); } }
		public bool UseAdfs { get { return B("USEADFS"); } }
		public bool UseDummyContainers { get { return B("USEDUMMYCONTAINERS"); } }
		public bool UseExternalSearchEngine { get { return B("USEEXTERNALSEARCHENGINE"); } }
		public bool UseLDAPAuthorization { get { return B("USELDAPAUTHORIZATION"); } }
		public bool UseMark { get { return B("USEMARK"); } }
		public bool UseOidc { get { return B("USEOIDC"); } }
		public bool UseRightsOnWorkflows { get { return B("USERIGHTSONWORKFLOWS"); } }
		public string UserSortOrder { get { string s = S("USERSORTORDER"); return s.Length > 0 ? s : "SURNAME"; } }
		public bool UseSearchToCollectDisposalData { get { return B("USESEARCHTOCOLLECTDISPOSALDATA"); } }
		public bool UseVersionManagement { get { return B("USEVERSIONMANAGEMENT"); } }
		public bool UseWorkflow { get { return B("USEWORKFLOW"); } }
		public bool UseZtcFieldIndex { get { return B("USEZTCFIELDINDEX"); } }
		public string UsingFilePartsField { get { return S("USINGFILEPARTSFIELD"); } }
		public bool USLocale { get { return B("USLOCALE"); } }
		public bool WFAllowStartByConnectSystem { get { return B("WFALLOWSTARTBYCONNECTSYSTEM"); } }
		public string WorkflowDelayField { get { return S("WORKFLOWDELAYFIELD"); } }
		public string ZtcCustomerId { get { return S("ZTCCUSTOMERID"); } }
		/// <summary>The ZTC catalogue's web service (ZtcService.svc); empty: the catalogue's own address.</summary>
		/// <summary>The case type synchronisation's settings: the catalogue's publication environment, the process-modelling
		/// service (iNavigator), whether it may add item fields, the table values it filters on.</summary>
		public string ZtcPublicationEnvId { get { return S("ZTCPUBLICATIONENVID") ?? string.Empty; } }
		public string ZtcVhicUrl { get { return S("ZTCVHICURL") ?? string.Empty; } }
		/// <summary>Hours between two case type synchronisations from the process-modelling service (0: off).</summary>
		public int ZtcVhicSyncInterval { get { return S("ZTCVHICSYNCINTERVAL").ConvertNullToInt32(); } }
		public bool ZtcAddExtraItemFields { get { return B("ZTCADDEXTRAITEMFIELDS"); } }
		public string ZTCTableFilterValues { get { return S("ZTCTABLEFILTERVALUES") ?? string.Empty; } }
		/// <summary>The folder shared by the installation's programs (the ZTC mapping's backups are kept there).</summary>
		public string CommonPath { get { return S("COMMONPATH") ?? string.Empty; } }
		/// <summary>Whether the Office add-in writes mail addresses as "Name &lt;address&gt;" rather than the bare address.</summary>
		public bool OfficeAddInIncludeNameInEmailAddresses { get { return B("OFFICEADDININCLUDENAMEINEMAILADDRESSES"); } }
		/// <summary>The global memo of an organizational unit's chapter set (an entry of it when a name is given): ZTCCH and the
		/// MD5 of the three, which fits a global memo's name.</summary>
		public string GetZTCChaptersMemoKey(string sOrganizationalUnitId, string sChapterSetId, string sName)
		{
			using (var md5 = System.Security.Cryptography.MD5.Create())
				return "ZTCCH" + BitConverter.ToString(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(sOrganizationalUnitId + "|" + sChapterSetId + "|" + sName))).Replace("-", string.Empty);
		}
		/// <summary>While set, the application writes no item events (App.InsertItemEvent).</summary>
		public bool DisableItemEvents { get; set; }
		public string ZtcCustomServiceUrl { get { return S("ZTCCUSTOMSERVICEURL") ?? string.Empty; } }
		public string DcrFileGenerationURL { get { return S("DCRFILEGENERATIONURL"); } }
		public string DcrInstanceId { get { return S("DCRINSTANCEID"); } }
		public string ZTCDecisionListRootBook { get { return S("ZTCDECISIONLISTROOTBOOK"); } }
		public string ZtcRootBookKey { get { return S("ZTCROOTBOOKKEY"); } }
		/// <summary>Documents are signed by the engine's own digital signature (when the signing service is not used).</summary>
		public bool DigitalSignatureEnabled { get { return B("DIGITALSIGNATUREENABLED"); } }
		/// <summary>The client addresses (a |-list) besides the fixed ones that may call the management Web API.</summary>
		public string WhiteListedBeheerIPs { get { return S("WHITELISTEDBEHEERIPS"); } }
		public string ZtcRootExclusiveDocumentBookKey { get { return S("ZTCROOTEXCLUSIVEDOCUMENTBOOKKEY"); } }
		/// <summary>The case type catalogue (ZTC) the ZGW APIs read: ZGWZTCAPIROOTURL, ZGWZTCCLIENTID, ZGWZTCCLIENTSECRET.</summary>
		public ZgwExternalApi ZgwZtcExternalApi { get { return new ZgwExternalApi(S("ZGWZTCAPIROOTURL"), S("ZGWZTCCLIENTID"), S("ZGWZTCCLIENTSECRET")); } }
		/// <summary>The notification component (NRC) the ZGW events go to: ZGWNRCAPIROOTURL, ZGWNRCCLIENTID, ZGWNRCCLIENTSECRET.</summary>
		public ZgwExternalApi ZgwNrcExternalApi { get { return new ZgwExternalApi(S("ZGWNRCAPIROOTURL"), S("ZGWNRCCLIENTID"), S("ZGWNRCCLIENTSECRET")); } }
		/// <summary>The authorization component (AC) that keeps the applications' ZGW authorizations: ZGWACAPIROOTURL, ZGWACCLIENTID, ZGWACCLIENTSECRET.</summary>
		public ZgwExternalApi ZgwAcExternalApi { get { return new ZgwExternalApi(S("ZGWACAPIROOTURL"), S("ZGWACCLIENTID"), S("ZGWACCLIENTSECRET")); } }
		public int ZgwDefaultPageSize { get { return S("ZGWDEFAULTPAGESIZE").ConvertNullToInt32(); } }
		public string ZgwKenmerkWithMark { get { return S("ZGWKENMERKWITHMARK"); } }
		public string ZgwZaakObjectBookKey { get { return S("ZGWZAAKOBJECTBOOKKEY"); } }
		public string ZgwUnknownCitizenBookED { get { return S("ZGWUNKNOWNCITIZENBOOKED"); } }
		public string ZgwUnknownCompanyBookED { get { return S("ZGWUNKNOWNCOMPANYBOOKED"); } }
		public long ZgwAllowedFilePartUploadMaxSizeInBytes { get { return S("ZGWALLOWEDFILEPARTUPLOADMAXSIZEINBYTES").ConvertNullToInt64(); } }
		public bool SignedPdfReplacesOriginalFile { get { return B("SIGNEDPDFREPLACESORIGINALFILE"); } }
		public bool ZGWProfilingEnabled { get { return B("ZGWPROFILINGENABLED"); } }
		/// <summary>The ZGW APIs (ZRC, DRC, BRC) are a licensed module: on only with a valid licence and its setting.</summary>
		public bool ZGWAPIIsLicensed { get { return License.CheckLicense() && B("ZGWAPILICENSED"); } }
		/// <summary>The REST APIs' Swagger documents and pages.</summary>
		public bool SwaggerEnabled { get { return B("SWAGGERENABLED"); } }
		/// <summary>The ZGW services' profiling, where no application is at hand: the program's own setting.</summary>
		public static bool IsZgwProfilingEnabled() { return System.Configuration.ConfigurationManager.AppSettings["ZGWProfilingEnabled"].ConvertNullToBool(); }
		/// <summary>The WFS service (179) traces every request.</summary>
		public bool GeoWfsServiceLogging { get { return B("GEOWFSSERVICELOGGING"); } }
		/// <summary>The folder fields (comma list) the WFS service adds to each feature, under GeoWfsExtraFieldNames.</summary>
		public string GeoWfsExtraFields { get { return S("GEOWFSEXTRAFIELDS"); } }
		public string GeoWfsExtraFieldNames { get { return S("GEOWFSEXTRAFIELDNAMES"); } }
		/// <summary>The WFS service answers a bounding box of any size.</summary>
		public bool GeoWfsDisableBBoxCheck { get { return B("GEOWFSDISABLEBBOXCHECK"); } }
	}

	/// <summary>An outside ZGW API: its root address and the client id and secret its tokens are signed with.</summary>
	public class ZgwExternalApi
	{
		public ZgwExternalApi(string sApiRootUrl, string sClientId, string sClientSecret)
		{
			ApiRootUrl = sApiRootUrl;
			ClientId = sClientId;
			ClientSecret = sClientSecret;
		}

		public string ApiRootUrl { get; }
		public string ClientId { get; }
		public string ClientSecret { get; }
	}
}
