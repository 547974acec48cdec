// Engine types that the first commit uses and declares nowhere; the members are those its callers use.
using System;

namespace Dorneno.EvdaBex
{
	/// <summary>Creates a plug-in's objects by the interface name given first, with the arguments that follow.</summary>
	public interface IDornenoObjectFactory
	{
		object CreateObject(params object[] oInitArgs);
	}

	public partial class DornenoUser
	{
		public enum DornenoUserType
		{
			Administrator,
			Client,
			ClientSystemUser,
			DSP,
			Direct,
			DornenoDirectUser,
			DspUser,
			IsLdapAdmin,
			Null,
			Operator,
			ReportingSystemUser,
			Standalone,
			System,
			Unknown,
			User,
			UserRole,
			View,
			ViewClient,
			ViewSystemUser,
			Workstation
		}
	}

	public partial class DornenoProfile
	{
		public enum ProfileType
		{
			ADMIN,
			Admin,
			BOOKDATA,
			BOOKPROFILE,
			Book,
			Browser,
			CUSTOM,
			Checklist,
			Container,
			DOCUMENTANDFOLDER,
			Document,
			EDITFORMTEMPLATE,
			Edit_Item_Profile,
			Fields,
			File,
			Folder,
			Form,
			FormFields,
			FormProfile,
			ITEMPROFILE,
			ImportCSV,
			Item,
			ItemFields,
			ItemOnly,
			ItemProfile,
			List,
			ListForm,
			MAIN,
			NoProfile,
			None,
			NormalProfile,
			Parameters,
			PrimaryOnly,
			ProfileOnlyWithoutItem,
			Standard,
			TABLE,
			Unknown,
			User,
			ptUndefined
		}
		public enum ValidateItemFormat
		{
			NotifyBookValidationErrors
		}
	}

	public partial class DornenoField
	{
	}

	public partial class DornenoRights
	{
		/// <summary>The rights on an item, combined as flags; NoView is none.</summary>
		[Flags]
		public enum Rights
		{
			NoView = 0,
			View = 1,
			Edit = 2,
			Add = 4,
			Delete = 8,
			AddEditDelete = Add | Edit | Delete
		}
	}

	public partial class DornenoFilter
	{
	}

	public partial class DornenoStringList
	{
	}
}

namespace Dorneno.EvdaBex.Ztc
{
	public partial class CaseType
	{
	}

}

namespace Dorneno.EvdaBex.Ztc.CaseTypeRelation
{
		public enum CaseTypeRelationType
		{
			Depends,
			Hierarchy_Child_Exclusive,
			Is_Cause,
			Is_Substantiated,
			MainCaseWithSharedDocuments,
			None,
			OptionalMutuallyExclusive,
			Relates_To,
			SubcaseWithSharedDocuments,
			Substantiates,
			ctrtMainCaseType,
			ctrtSubCaseType
		}
}
