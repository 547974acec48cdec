// Engine types that the first commit uses and declares nowhere; the members are those its callers use.
using System;

namespace Dorneno.GaltaNia
{
	public partial class GaltaNia
	{
		/// <summary>A document related to an item, as its related-documents list gives it: key, book name, sequence in the book and the document.</summary>
		public class RelatedDocument
		{
			public string ItemKey { get; set; }
			public string BookName { get; set; }
			public string Sequence { get; set; }
			public IGaltaNiaDocument DocumentItem { get; set; }
		}

		public enum ItemIncludeDeletedRecords
		{
			All,
			Both,
			DoNotInclude,
			ExcludeDeletedRecords,
			IncludeDeletedRecords,
			IncludeOnlyDeleted,
			IncludeOnlyExisting,
			NOT_DEL_ONLY,
			NotDeleted
		}
		public enum IncludeItemFieldType
		{
			All,
			ExcludeItem,
			Full,
			HTML,
			IncludeAll,
			IncludeFew,
			IncludeLink,
			None,
			SUBJECTFIELD,
			Summary,
			TEXT,
			TEXTS
		}
		public enum ItemVisibleState
		{
			All,
			Invisible,
			None,
			Partial,
			Unspecified,
			Visible
		}
		public enum ItemRelIncludeRecords
		{
			ACTIVE,
			Both,
			Default,
			DeletedParentsAndItemRels,
			Dependent,
			DocumentsIncludeActiveAndInactiveRecords,
			IncludeDelRecords,
			IncludeNonDelRecords,
			IncludeOnlyExistingReleations,
			KeysAndExtension,
			LatestBlob,
			LinkedRecords,
			MainOnly,
			OnlyDeletedItemRels,
			ParentOrChild,
			Primary,
			UnDeletedAndDeleted,
			Undeleted,
			Visible
		}
		public enum AuditHistoryFormat
		{
			Html,
			OnlyFolder,
			Standard
		}
		public class RelTypeInfo
		{
			public string RelTypeKey;
			public string ParentType;
			public string ParentKey;
			public string ChildType;
			public string ChildKey;
			public int PrimaryRel;
		}
	}

	public partial class GaltaNiaAdminLevel
	{
		public enum AdminRightResult
		{
			Allow,
			Deny,
			NotDefined,
			NotSet,
			noResult
		}
		public enum AdminNodeType
		{
			Catchword,
			ExcelReports,
			Folders,
			Formulas,
			ItemProfiles,
			None,
			Reports,
			Tablemenu,
			TemplateBlock,
			Templates,
			UserProfiles,
			UserRoles,
			Users,
			UsersRoot,
			Workflows
		}
	}

	public partial class GaltaNiaTable
	{
		public enum TableValueStyle
		{
			ApiStyle,
			Normal,
			TableValueKey,
			TabletroonValueKey,
			WorkFlowStyle
		}
	}

	public partial class GaltaNiaRelExtension
	{
	}

	/// <summary>A note on an item: who wrote it, when, and its text.</summary>
	public partial class Note
	{
		public Guid Key { get; set; }
		public enNoteType NoteType { get; set; }
		public string UserName { get; set; }
		public DateTime Date { get; set; }
		public string Text { get; set; }

		public enum enNoteType
		{
			EntryOnBlob,
			InPerson,
			NormalNote,
			Note,
			UserNote,
			WfInternalNoteManualDecisionRemark,
			WfInternalNoteResultRemark,
			endCaseResultRemarks,
			endManualDecisionRemark,
			nType_General,
			ntActivityMemoPreparation,
			ntKcsNote,
			ntManualDecisionRemark,
			ntMarker,
			ntNormal,
			ntResult,
			ntResultRemark
		}
	}

	/// <summary>A contact history entry of the KCS (question and answer), shown among an item's notes.</summary>
	public partial class KcsNote : Note
	{
		public KcsNote()
		{
			NoteType = enNoteType.ntKcsNote;
		}

		public string Question { get; set; }
		public string Answer { get; set; }
		public string QuestionRemark { get; set; }
		public string AnswerRemark { get; set; }
		public string Link { get; set; }
	}

	/// <summary>The options of an item's GetRelItemKeys: which links and items count (deleted or not, a role, the
	/// caller's condition on the items, a key filter), what is read with them and in which order, at most how many.</summary>
	public partial class GetRelItemKeysParameters
	{
		public string OrderBy { get; set; }
		public string ItemFilterCondition { get; set; }
		public string FilterKeys { get; set; }
		public string BookNameOrSubjectFilter { get; set; }
		public string RoleKey { get; set; } = String.Empty;
		public bool ApplyStandardFilterConditions { get; set; }
		public bool IncludeBookNameAndSequence { get; set; }
		public bool IncludeItemParent { get; set; }
		public bool IncludeItemRelExtensionKey { get; set; }
		public GaltaNia.ItemRelIncludeRecords IncludeRecords { get; set; } = GaltaNia.ItemRelIncludeRecords.IncludeOnlyExistingReleations;
		public Dorneno.DornenoApp.Db.Index IndexHint { get; set; } = Dorneno.DornenoApp.Db.Index.NONE;
		public string IndexTableAlias { get; set; }
		public int MaxKeys { get; set; }

		public GetRelItemKeysParameters Clone()
		{
			return (GetRelItemKeysParameters)MemberwiseClone();
		}
	}

	public enum BlobError
	{
		DisallowedExtension,
		EmptyFile,
		EnQueued,
		ErrBadUrl,
		ErrNoCreateHtml,
		ErrNoDst,
		FileDoesNotExist,
		ImageSizeUnexpected,
		InvalidFileType,
		MimeTypeNotAllowed,
		NoFileExtension,
		NoPublicUrlCreated,
		None,
		ScanError,
		UploadFailed
	}

	public enum CanArchiveStatusCode
	{
		AlreadyArchived,
		Archivable,
		CAN_ARCHIVE,
		CAN_NOT_ARCHIVE,
		NO_RIGHTS,
		OK,
		Unarchivable
	}

	public enum ListStatus
	{
		Active,
		Approved,
		Confirmed,
		Destroyed,
		Generated,
		New
	}

	public enum ApprovalMethod
	{
		All,
		DualPortalSignature,
		DualSignature,
		ScannedForm,
		onlineApproval
	}

	public enum ActionExecutionType
	{
		Parallel
	}

	public enum SeparateSignedBlob
	{
		None,
		CouldNotDetermine,
		SeparateSignature,
		ThisBlobIsOriginal,
		ThisBlobIsSigned
	}

	public enum DefaultWorklowASyncSettings
	{
		None,
		Background
	}

	public delegate void DestructionListProgressChange(int iProgress, string sStatus);
}

namespace Dorneno.GaltaNia
{
	using System;
	using System.Data;
	using Dorneno.DornenoApp;
	using Dorneno.EvdaBex;

	public partial class GaltaNia
	{
		/// <summary>A new, empty item of the type given (DOCUMENT, BLOB, FOLDER, CONTAINER...), from the GaltaNia plug-in.</summary>
		public static IGaltaNia GetIGaltaNiaFromType(string sItemType)
		{
			return DornenoObjectManager.FromFactories(typeof(IGaltaNia), new object[] { sItemType }) as IGaltaNia;
		}

		/// <summary>The item of that key and type, initialised on the application.</summary>
		public static IGaltaNia GetIGaltaNiaFromKey(string sItemKey, App app, string sItemType)
		{
			return DornenoObjectManager.FromFactories(typeof(IGaltaNia), new object[] { sItemType, sItemKey, app }) as IGaltaNia;
		}

		public static GaltaNia GetItemFromType(string sItemType)
		{
			return GetIGaltaNiaFromType(sItemType) as GaltaNia;
		}

		public static IGaltaNia GetItemFromKey(string sItemKey, App app, string sItemType)
		{
			return GetIGaltaNiaFromKey(sItemKey, app, sItemType);
		}

		private static string ExpiringCacheKey(string sItemKey)
		{
			return "IGALTANIA_" + sItemKey;
		}

		/// <summary>The item of that key from the application's expiring cache; read (and kept for a minute after its last use) when not there.</summary>
		public static IGaltaNia GetIGaltaNiaFromExpiringCache(string sItemKey, App app)
		{
			return GetIGaltaNiaFromExpiringCache(sItemKey, app, null);
		}

		public static IGaltaNia GetIGaltaNiaFromExpiringCache(string sItemKey, App app, string sItemType)
		{
			if (String.IsNullOrEmpty(sItemKey))
				return null;
			IGaltaNia item = app.Config.UseExpiringItemCache ? app.Cache.ExpiringCache[ExpiringCacheKey(sItemKey)] as IGaltaNia : null;
			if (item == null)
			{
				item = String.IsNullOrEmpty(sItemType) ? GetIGaltaNiaFromKey(sItemKey, app) : GetIGaltaNiaFromKey(sItemKey, app, sItemType);
				if (item != null)
					app.Cache.ExpiringCache.Insert(ExpiringCacheKey(sItemKey), item, null, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(1));
			}
			return item;
		}

		/// <summary>Drops the item from the expiring cache, so that the next look-up reads it again.</summary>
		public static void RemoveIGaltaNiaFromExpiringCache(string sItemKey, App app)
		{
			if (!String.IsNullOrEmpty(sItemKey))
				app.Cache.ExpiringCache.Remove(ExpiringCacheKey(sItemKey));
		}

		/// <summary>The item of that key, its type read from its ITEM row; null when there is no such item.</summary>
		public static IGaltaNia GetIGaltaNiaFromKey(string sItemKey, App app)
		{
			IDbCommand cmd = app.DataConn.Connection.CreateCommand();
			cmd.CommandText = "SELECT ITEMTYPE_KEY FROM ITEM WHERE ITEM_KEY = @p0";
			IDbDataParameter par = cmd.CreateParameter();
			par.ParameterName = "@p0";
			par.Value = sItemKey;
			cmd.Parameters.Add(par);
			string sItemType = app.DataConn.SqlFirstString(cmd);
			return String.IsNullOrEmpty(sItemType) ? null : GetIGaltaNiaFromKey(sItemKey, app, sItemType.Trim());
		}
	}

	/// <summary>A container item by its key: the item object comes from the GaltaNia plug-in (304).</summary>
	public partial class GaltaNiaContainer
	{
		private readonly IGaltaNiaContainer m_diContainer;

		public GaltaNiaContainer(string sItemKey, App app)
		{
			m_diContainer = (IGaltaNiaContainer)DornenoObjectManager.InstantiatePluggableObject(typeof(IGaltaNiaContainer), "Init", new object[] { sItemKey, app });
		}

		public DataRow ItemDataRow
		{
			get { return m_diContainer == null ? null : m_diContainer.ItemDataRow; }
		}
	}
}
