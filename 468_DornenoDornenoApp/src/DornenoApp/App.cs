// Engine types that the first commit uses and declares nowhere; the members are those its callers use.
using System;

namespace Dorneno.DornenoApp
{
	public partial class App
	{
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
			Hierarchical,
			HierarchicalBook,
			HierarchicalBookData,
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
			participents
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
		public enum BookListTypes
		{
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
			BookListNormal,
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
	}

	public partial class Item
	{
		public delegate void ProgressChanged(object sender, int iProgress, int iTotal);
	}
}

namespace Dorneno.DornenoApp.WorkFlow
{
	public enum WorkflowLinkError
	{
		NoError,
		None
	}
}

namespace Dorneno.DornenoApp.Email
{
	public partial class SendEmailParameter
	{
	}
}
