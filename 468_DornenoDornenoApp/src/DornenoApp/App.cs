// Engine types that the first commit uses and declares nowhere; the members are those its callers use.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using Dorneno.EvdaBex;
using Microsoft.Win32;

namespace Dorneno.DornenoApp
{
	public partial class App
	{
		/// <summary>How an ITEM column stores its value; the second names stand for the same kind.</summary>
		public enum FieldType
		{
			TEXT,
			NUMERIC,
			DATE,
			BOOL,
			MEMO,
			STRING = TEXT,
			DORNENO_FIELD_TYPE_DATE = DATE,
			Text = TEXT,
			ftString = TEXT,
			char_type = TEXT,
			Char = TEXT,
			SQLFieldString = TEXT,
			SQLFieldStringNoSpace = TEXT,
			Number = NUMERIC,
			Numeric = NUMERIC,
			Int = NUMERIC,
			Enum = TEXT,
			Float = NUMERIC,
			Date = DATE,
			DateTime = DATE,
			DateField = DATE,
			SQLFieldDate = DATE,
			Bool = BOOL,
			Largeobject = MEMO,
			CharLargeTextOrRTF = MEMO,
			ftLongInteger = NUMERIC,
			ftDate = DATE,
			ftDateTime = DATE,
			ftDecimal = NUMERIC,
			ftShortAlpha = TEXT,
			ftLongAlpha = MEMO,
			ftBoolean = BOOL,
			Normal = TEXT,
			FieldText = TEXT,
			BOOLEAN = BOOL,
			DATETIME = DATE,
			NUMBER = NUMERIC,
			String = TEXT,
			Boolean = BOOL,
			Integer = NUMERIC,
			NUM = NUMERIC,
			TEXT_FIELD = TEXT,
			NUMERIC_FIELD = NUMERIC,
			DATE_FIELD = DATE,
			Memo = MEMO,
			Bol = BOOL,
			Num = NUMERIC,
			YesNo = BOOL,
			TextSingleLine = TEXT,
			DF_BOOLEAN = BOOL,
			/// <summary>A whole number indexed as text (no column's name gives this kind).</summary>
			INTEGER = 6,
			LONG = NUMERIC,
			Characters = TEXT,
			NumField = NUMERIC,
			// the MideTec site's (011) names
			FIELD_DATE = DATE,
			FIELD_BOOL = BOOL,
			Datetime = DATE,
			Logical = BOOL,
			// A number shown as the text of its value; no column's name gives this kind.
			DORNENO_FIELD_TYPE_ENUM = 5,
			// the names the case type synchronisation (414) gives them
			fldTYPE_CHAR = TEXT,
			fldTYPE_DBL = NUMERIC,
			fldTYPE_DATE = DATE,
			fldTYPE_BOOL = BOOL,
			/// <summary>A field whose values come from a table (no column's name gives this kind).</summary>
			TABLE = 7,
			// the names of the Connect field mapping control (284): ftEntityType marks a property listed by entity
			// definitions, ftAll asks for the columns of every kind (395's AllTypes)
			ftText = TEXT,
			ftNumeric = NUMERIC,
			ftEntityType = 8,
			ftAll = AllTypes,
			// the kinds the management site's formula form (395) lists a profile's fields by; AllTypes: every kind
			AllTypes = -1,
			NumberType = NUMERIC,
			DateType = DATE,
			// the names the DDC service (319) gives them: a text field, and a field of the item's extended fields
			// (no column's name gives this kind)
			Str = TEXT,
			ExtendedField = 10,
			// the names the TorraDex site's lists and edit forms (012, 458) give them: yes/no and bit fields are flags,
			// choice, multi-language and character fields texts, a real decimal field a number
			Integer_YesNo = BOOL,
			EdfcBit = BOOL,
			BitField = BOOL,
			Choice = TEXT,
			MultiLang = TEXT,
			Character = TEXT,
			DECFLD_REAL = NUMERIC
		}

		[Flags]
		public enum InitFlags
		{
			NONE = 0,
			DBONLY = 1,
			ORM_REFRESH = 2,
			OnlyOqlDriverSource = 4,
			NoWatcher = 8
		}

		/// <summary>What the program asked for at start; DBONLY opens the database and nothing else.</summary>
		public static InitFlags InitializationFlags = InitFlags.NONE;

		private Config m_cfgConfig;
		private IDornenoDataConn m_dcDataConn;
		private readonly Item m_itItem;

		/// <summary>
		/// Opens the application from the CONNECT line of the given section of QuanoBex.ini (the
		/// QuanoBex section when none is given): a MySQL ODBC, SQL Server or Oracle connect string,
		/// with CONNECTUID and CONNECTPWD (encrypted) for its %UID% and %PWD% placeholders.
		/// </summary>
		public App(string sIniPath, string sSection)
		{
			if (String.IsNullOrEmpty(sSection))
				sSection = QUANOBEX_SECTION;
			m_cfgConfig = new Config(this, new IniFile(sIniPath, sSection));
			m_itItem = new Item(this);
			OpenDataConn(m_cfgConfig.S("CONNECT"), m_cfgConfig.S("CONNECTUID"), m_cfgConfig.S("CONNECTPWD"));
		}

		public App(string sIniPath) : this(sIniPath, null)
		{
		}

		/// <summary>Opens the application from a program's settings (CONNECT, CONNECTUID, CONNECTPWD and the other keys), without an ini file.</summary>
		public App(NameValueCollection appSettings)
		{
			m_cfgConfig = new Config(this, null) { AppSettings = appSettings };
			m_itItem = new Item(this);
			OpenDataConn(m_cfgConfig.S("CONNECT"), m_cfgConfig.S("CONNECTUID"), m_cfgConfig.S("CONNECTPWD"));
		}

		public const string QUANOBEX_SECTION = "QuanoBex";

		private void OpenDataConn(string sConnect, string sUid, string sPwd)
		{
			if (String.IsNullOrEmpty(sConnect))
				throw new InvalidOperationException(m_cfgConfig.IniFile == null ? "No CONNECT setting" : "No CONNECT setting in " + m_cfgConfig.IniFile.Path + " [" + m_cfgConfig.IniFile.Section + "]");
			m_dcDataConn = (IDornenoDataConn)DornenoObjectManager.InstantiatePluggableObject(typeof(IElsaRio));
			if (m_dcDataConn == null)
				throw new InvalidOperationException("No data connection (IElsaRio) found beside the program");
			m_dcDataConn.InitDb(this, sConnect, sUid, sPwd);
			// Connect's event plug-in (325) beside the program registers the application's item events while Connect is on.
			Type tEventPlugin = m_cfgConfig.ConnectEnabled ? Type.GetType("VelviVia.Events.EventPlugin, VelviVia.Events", false) : null;
			if (tEventPlugin != null)
				tEventPlugin.GetMethod("Init").Invoke(Activator.CreateInstance(tEventPlugin), new object[] { this });
			// The ZGW event plug-in (471) beside the program keeps the item events of the books synchronised with the case type catalogue.
			Type tZgwEventPlugin = Type.GetType("Dorneno.Zgw.Events.EventPlugin, Dorneno.Zgw.Events", false);
			if (tZgwEventPlugin != null)
				tZgwEventPlugin.GetMethod("Init").Invoke(Activator.CreateInstance(tZgwEventPlugin), new object[] { this });
		}

		/// <summary>The QuanoBex.ini named in the registry (AdminIniPath, else QuanoBex.exe's folder); null when none exists.</summary>
		public static string GetQuanoBexIniPath()
		{
			string sIniPath = null;
			using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\Dorneno\Settings", false))
			{
				if (rk != null)
					sIniPath = rk.GetValue("AdminIniPath") as string;
			}
			if (String.IsNullOrEmpty(sIniPath) || !File.Exists(sIniPath))
			{
				sIniPath = null;
				using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\App Paths\QuanoBex.exe", false))
				{
					string sPath = rk == null ? null : rk.GetValue("Path") as string;
					if (!String.IsNullOrEmpty(sPath) && File.Exists(Path.Combine(sPath, "QuanoBex.ini")))
						sIniPath = Path.Combine(sPath, "QuanoBex.ini");
				}
			}
			return sIniPath;
		}

		/// <summary>The name of the program or service using the application.</summary>
		public string AppId { get; set; } = String.Empty;

		public bool IsAdminApp { get; set; }

		public Config Config
		{
			get { return m_cfgConfig; }
		}

		public IDornenoDataConn DataConn
		{
			get { return m_dcDataConn; }
			set { m_dcDataConn = value; }
		}

		public Item Item
		{
			get { return m_itItem; }
		}

		private IDbFullText m_dftDbFullText;

		/// <summary>The full-text set-up of the database (a plug-in beside the program, FullText of the data connection).</summary>
		public IDbFullText DbFullText
		{
			get
			{
				if (m_dftDbFullText == null)
					m_dftDbFullText = (IDbFullText)DornenoObjectManager.InstantiatePluggableObject(typeof(IDbFullText), "InitDbFullText", new object[] { this });
				return m_dftDbFullText;
			}
		}

		/// <summary>A "-name[value]" among the program's arguments; an empty string when none.</summary>
		public static string ExtractParam(string[] asArgs, string sParameterName)
		{
			return ExtractParam(asArgs == null ? null : String.Join(" ", asArgs), sParameterName);
		}

		/// <summary>Traces this program to daily files "&lt;prefix&gt;_yyyyMMdd.log" in the folder.</summary>
		public void AddDornenoTraceListener(string sPrefix, string sPath)
		{
			ConfigureTracing(sPrefix, sPath);
		}

		private AppCache m_acCache;

		public AppCache Cache
		{
			get { return m_acCache ?? (m_acCache = new AppCache(this)); }
		}

		/// <summary>The user the application works for; a user without a name until the caller sets one.</summary>
		public DornenoUser User
		{
			get { return m_User ?? (m_User = new DornenoUser(this)); }
			set { m_User = value; }
		}
		private DornenoUser m_User;

		public DornenoTraceLog dtl { get; } = new DornenoTraceLog();

		/// <summary>A background task runs on a server unless BACKGROUNDSERVER names another one.</summary>
		public bool BackgroundTaskValidForThisServer()
		{
			string sServer = m_cfgConfig.S("BACKGROUNDSERVER");
			return String.IsNullOrEmpty(sServer) || String.Compare(sServer, Environment.MachineName, true) == 0;
		}

		/// <summary>The text of a string resource: the word list's customised text, else the key itself.</summary>
		public string LoadString(string sKey)
		{
			string s = m_cfgConfig.S(sKey);
			return String.IsNullOrEmpty(s) ? sKey : s;
		}

		/// <summary>The text of a string resource in a language: the word list here holds one language.</summary>
		public string LoadString(string sKey, string sLanguage)
		{
			return LoadString(sKey);
		}

		/// <summary>The kind of an ITEM column, from its name: DATE*, the deletion time ITEM_DELETED and the creation time ITEM_CREATED, NUM*, BOL* and the archive flag ARCHIVED, MEMO*,
		/// else text.</summary>
		public static FieldType ItemFieldType(string sColumnName)
		{
			string s = (sColumnName ?? String.Empty).Trim().ToUpperInvariant();
			if (s.StartsWith("DATE") || s == "ITEM_DELETED" || s == "ITEM_CREATED")
				return FieldType.DATE;
			if (s.StartsWith("NUM"))
				return FieldType.NUMERIC;
			if (s.StartsWith("BOL") || s == "ARCHIVED")
				return FieldType.BOOL;
			if (s.StartsWith("MEMO"))
				return FieldType.MEMO;
			return FieldType.TEXT;
		}

		public enum BookProperty
		{
			ALLOW_ALTERNATIVE_LANG,
			Address,
			AdressRoleSelectionMandatory,
			AlwaysSaveDocsInThisBook,
			Anonymize,
			AnonymizeDocumentsFromMetadata,
			AutomaticReadAuthorization,
			CalculateFullItemDataSet,
			CanContainDocuments,
			Collaboration,
			DecisionMakingDocumentBook,
			DisallowRootLevel,
			EnableSendPaper,
			ExclusiveDocumentBook,
			ExclusiveDocumentBookAndSubBooks,
			ExclusiveDocumentBookBook,
			ExclusiveDocumentFolderBook,
			FOLDER_STRUCTURE,
			FolderOnly,
			HIDDEN,
			HIERARCHIC,
			Hidden,
			/// <summary>A hierarchical book: bit 32 of NUM1, as 395's book admin writes NUM1_HIERARCHICAL_BOOK and 414 makes the
			/// root case book (43); the members around it keep their values.</summary>
			Hierarchical = 32,
			HierarchicalBook = Hierarchical,
			HierarchicalBookData = 24,
			HierarchicalBookRoot,
			HierarchicalBookType,
			HierarchicalBookUserRole,
			HierarchicalDecisionBookRoot,
			HierarchicalRoot,
			HierarchicalSub,
			HierarchicalSubBook,
			IGNORE,
			IncludeInSearch,
			Invalid,
			IsPlaceholderBook,
			IsRoleDateRangeDualDisplayBook,
			IsSecured,
			IsSharedBook,
			Mandatory,
			MandatoryAddressRole,
			MultiLevel,
			NoEquBook,
			NoItemReferences,
			NoProceselocaal,
			NoVersioningForDocument,
			Placeholder,
			Portalbook,
			STF_EXCLUSIVE_ALL_MODIFY,
			SendDocumentsDigitally,
			Signing,
			SoftDeleted,
			SysIsClassificationTree,
			SysIsClassificationTreeBook,
			Temporary,
			TransferAddressRole,
			UsersOfRolesOnlyAccess,
			ZTCShared,
			active,
			bpAddressRoleOfBook,
			bpAllowToDoAnonymizationOnBook,
			bpAllowToShareBookInMessaging,
			bpDoNotLinkContact,
			bpDoNotUseBrowser,
			bpDoNotWriteOnly,
			bpHideBook,
			bpHierarchicalBook,
			bpHierarchicalSubBook,
			bpLinkByAddress,
			bpLinkByFolder,
			bpMakeRootNodeBook,
			bpMandatorySubBook,
			bpMemoXmlEnabled,
			bpReadOnly,
			mbrfDornenoSyncControlled,
			mbrfSystem,
			participents,
			BookOptimizeSortFilter,
			BookOptimizeFilterOnly,
			/// <summary>A book that divides its parent book: the search results of 011 show its own name as the location, not the
			/// full path of books.</summary>
			Divider,
			/// <summary>The Connect field mapping control's (284) name for a book whose name the system sets: the
			/// system books the case type synchronisation (414) makes.</summary>
			flgBookNameReadOnly = mbrfSystem
		}
		public enum BTBookType
		{
			Undefined,
			btbtLibraryCatalog
		}
		public enum CheckInOutStatus
		{
			AlreadyCheckedOut,
			AlreadyCheckedOutByCurrentUser,
			AlreadyCheckedOut_Mine,
			CHECKIN_WARNING_NOT_CHECKEDOUT,
			CHECKOUT_WARNING_ALREADY_CHECKEDOUT,
			CheckedIn,
			CheckedOut,
			CheckedOutByAnotherUser,
			CheckedOutByFormUser,
			Checkedin,
			Checkedout,
			FailedForUnknownReason,
			IN,
			INCONSISTENT_CHECKIN,
			NONE,
			None,
			NotCheckedOut,
			OK_CHECKIN,
			OK_CHECKOUT,
			OutByThisUser,
			SERVER_ERROR,
			Success,
			Unknown
		}
		/// <summary>How a book lists its items; a book that sets none lists them normally (the first, default value).</summary>
		public enum BookListTypes
		{
			BookListNormal,
			ADCONTACTROOT,
			ADPB,
			ADRC,
			Account,
			Address,
			AddressLookup,
			AddressesForSelect,
			AdrCon,
			AsDocuments,
			AsDossiers,
			AutomaticMerge,
			BookListCombined,
			CaseLink,
			ContactLookup,
			GALTANIA_FOLDERTAB,
			PersoneelLink,
			RemoveBox,
			SUBBOOKS,
			ZTCLetterBooks,
			ZTCMailBooks,
			useXMLTags
		}

		/// <summary>What an audit record tells of; Config.AuditEnabled says which kinds are recorded.</summary>
		/// <summary>How a web request's application opens the database (the access mode of GetWebAppObject).</summary>
		public enum AccessMode
		{
			ACC_READ = 1,
			ACC_READWRITE = 2
		}

		public enum AuditType
		{
			General,
			CreateItem,
			Update,
			ValueChange,
			Replace,
			Unlink,
			RecordLinked,
			RecordUnlinked,
			CheckInFile,
			CheckOutFile,
			CheckInOutFileConnect,
			FileAction,
			UPDATEZIPFILE,
			SortItem,
			ReorganizeItems,
			Signed,
			Overrule,
			SendAndReceive,
			AUDIT_DOCVIEW,
			ADVANCED_SEARCH,
			UserQuery,
			User,
			AddUserEntry,
			ModifyUserEntry,
			DeleteUserEntry,
			Security_Log,
			Item_Change_History,
			Dossier_Terms,
			CollaborationSession_Update,
			Logical,
			Admin,
			Gewijzigd,
			A,
			// the MideTec site's (011) send e-mail page (a guess: the mail sent)
			Max = SendAndReceive
		}
	}

	/// <summary>The application's caches: values kept until cleared. In a web request the in-memory cache is the user's, kept
	/// between requests as the site keeps a user's application (012's ClearGlobalFilter clears a user's cached variables
	/// through that user's application); elsewhere, or before a user is named, the application's own.</summary>
	public partial class AppCache
	{
		private static readonly System.Collections.Concurrent.ConcurrentDictionary<string, Hashtable> s_dicUserCaches = new System.Collections.Concurrent.ConcurrentDictionary<string, Hashtable>(StringComparer.OrdinalIgnoreCase);
		private readonly Hashtable m_htInMemoryCache = Hashtable.Synchronized(new Hashtable());
		public Hashtable InMemoryCache => System.Web.HttpContext.Current == null || m_App.User.UserName == null ? m_htInMemoryCache : s_dicUserCaches.GetOrAdd(m_App.User.UserName, s => Hashtable.Synchronized(new Hashtable()));
		public System.Collections.Concurrent.ConcurrentDictionary<string, string> StaticCache { get; } = new System.Collections.Concurrent.ConcurrentDictionary<string, string>();

		/// <summary>Values kept until they expire (absolute or sliding, as inserted): the ASP.NET cache of the process.</summary>
		public System.Web.Caching.Cache ExpiringCache
		{
			get { return System.Web.HttpRuntime.Cache; }
		}
	}

	/// <summary>What the application writes to its trace about exceptions.</summary>
	public class DornenoTraceLog
	{
		public bool LogExceptions { get; set; } = true;
		public bool LogExceptionStackTrace { get; set; }
	}
}

namespace Dorneno.DornenoApp.WorkFlow
{
	/// <summary>The kind of a workflow step (a WORKFLOWLINK's NUM1, as the designer and the background services number
	/// them); LinkSkip and LinkFork, the ways a step instance is passed over or split off, have numbers of their own
	/// that no file gives.</summary>
	public enum LinkType
	{
		StartPoint = 0,
		/// <summary>A decision of a kind no other number names (no file numbers it).</summary>
		Decision = 1,
		Action = 2,
		EndPoint = 3,
		WaitPoint = 4,
		Collector = 7,
		SetProcessed = 8,
		ComputerAction = 9,
		ChecklistDecision = 20,
		SubWorkflowDecision = 21,
		ManualDecision = 22,
		AutomaticDecision = 23,
		// the names the site's workflow views (012) give the steps: the older start, end, handler (action) and decision
		// link (Checklist/ActionLink: the decision whose kind ITEMTYPE_KEY2 gives, as WfLinkNode reads it), the decision
		// on a checklist (folded into Checklist) and on a sub workflow
		StartOfProcess = StartPoint,
		EndOfProcess = EndPoint,
		HandlerLink = Action,
		ActionLink = Decision,
		Checklist = Decision,
		edlDecision = Decision,
		DecisionTable = ChecklistDecision,
		SubWfLink = SubWorkflowDecision,
		/// <summary>A step waiting a number of days, a step added by hand, a decision-making (meeting) step and a
		/// deadline (no file numbers them).</summary>
		DayLink = 30,
		Manually = 31,
		ltDecisionMaking = 32,
		Deadline = 33,
		LinkSkip = 100,
		LinkFork = 101,
		/// <summary>A step instance waiting to be handled, the next one waiting behind it, and one passed over (no file
		/// numbers them).</summary>
		Pending = 102,
		NextStepPending = 103,
		Ignored = 104,
		// the names the case type synchronisation (414) gives the steps it lays down
		Start = StartPoint,
		End = EndPoint,
		Wait = WaitPoint,
		/// <summary>A step that sets the case's status, and a decision on the case type's statuses (no file numbers them).</summary>
		Status = 24,
		StatusDecision = 25,
		/// <summary>The names the site gives a decision the handler takes (a decision link, whose instance is an
		/// IGaltaNiaDecisionLinkInstance), and a step handled by filling in a form (no file numbers it).</summary>
		DecisionLink = Decision,
		InteractiveDecision = Decision,
		FormsLink = 26
	}

	/// <summary>Where a step instance stands, as its NUM1 tells it (see LinkType): an action is being done, a wait
	/// point waits; a suspended step has a number of its own that no file gives.</summary>
	public enum LinkStatus
	{
		Active = 2,
		Waiting = 4,
		Suspended = 5
	}

	public enum WorkflowLinkError
	{
		NoError,
		None
	}
}

namespace Dorneno.DornenoApp.Email
{
	/// <summary>What an e-mail sent for an item holds: sender and addresses, subject, plain and HTML body, files, the
	/// item it is about, whether the sender gets a copy and whether images in the HTML body are embedded.</summary>
	public partial class SendEmailParameter
	{
		public string To { get; set; }
		public string Cc { get; set; }
		public string Subject { get; set; }
		public string BodyText { get; set; }
		public string HtmlBodyText { get; set; }
		public string ItemKey { get; set; }
		public bool SendCopy { get; set; }
		public bool ResolveSendEmailImages { get; set; }

		/// <summary>Who the mail is from ("Name &lt;address&gt;" or an address); the Dorneno mailbox when empty.</summary>
		public string From { get; set; }

		/// <summary>The files sent with the mail.</summary>
		public System.Collections.Generic.List<string> Attachments { get; } = new System.Collections.Generic.List<string>();

		public void AddAttachment(string sPath)
		{
			if (!string.IsNullOrEmpty(sPath))
				Attachments.Add(sPath);
		}

		/// <summary>How the files go with the mail: "0" not, "1" attached, "2" as shortcuts (links).</summary>
		public string SendFileAs { get; set; }
		/// <summary>The files chosen: blob keys separated by "|", or ALL for every file of the item.</summary>
		public string SelectedFiles { get; set; }
		/// <summary>The names the chosen files are sent under, in their order, separated by "|".</summary>
		public string ChangedFileName { get; set; }
		/// <summary>Which of the item's data goes into the mail (the user's choice, kept as EMAIL_FIELDS).</summary>
		public string DataOption { get; set; }
		/// <summary>The files are sent as links to them.</summary>
		public bool SendAttachmentAsShortcut { get; set; }
		/// <summary>One mail goes out with the data of every item of a bulk action.</summary>
		public bool BulkEmailOverview { get; set; }

		/// <summary>Clears every value, as for a new e-mail.</summary>
		public void Initialize()
		{
			To = Cc = Subject = BodyText = HtmlBodyText = ItemKey = From = string.Empty;
			SendCopy = ResolveSendEmailImages = false;
			Attachments.Clear();
		}
	}
}
