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
		/// <summary>The relation types that link a container (book) to its special books and default items, as
		/// the items' queries name them ("CONTAINER", "FOLDEXCLDOCBOOK"...).</summary>
		public static class ContainerRelType
		{
			public const string FolderExclusiveDocBook = "FOLDEXCLDOCBOOK";
			public const string FolderDecisionBook = "FOLDERDECISIONBOOK";
			public const string HierarchicalBookData = "HIERARBOOKDATA";
			public const string ContainerBookdata = "CONTBOOKDATA";
			public const string ContainerDefaultAnswer = "CONTAINERDEFAULTANSWER";
			public const string ContainerDefaultAddress = "CONTAINERDEFAULTADDRESS";
			public const string ContainerDefaultContact = "CONTAINERDEFAULTCONTACT";
			public const string ContainerDefaultDelivery = "CONTAINERDEFAULTDELIVERY";
			public const string ContainerDefaultMailbook = "CONTAINERDEFAULTMAILBOOK";
		}

		/// <summary>The rights on an item, combined as flags; NoView is none.</summary>
		[Flags]
		public enum Rights
		{
			NoView = 0,
			View = 1,
			Edit = 2,
			Add = 4,
			Delete = 8,
			AddEditDelete = Add | Edit | Delete,
			/// <summary>The right to read (the site's name for View).</summary>
			dRread = View,
			// the MideTec site's (011) names
			VIEW = View,
			ADD = Add
		}
	}

	public partial class DornenoFilter
	{
	}

	/// <summary>A list of texts written out joined by its separator (a SELECT field list, an IN list of keys,
	/// a pipe list); an entry already in it is added again only when duplicates are allowed.</summary>
	public partial class DornenoStringList
	{
		private readonly System.Collections.Generic.List<string> m_lst = new System.Collections.Generic.List<string>();
		private readonly bool m_bAllowDuplicates;
		private readonly bool m_bIgnoreCase;
		private readonly char m_cSeparator;

		public DornenoStringList(bool bAllowDuplicates, bool bIgnoreCase, char cSeparator)
		{
			m_bAllowDuplicates = bAllowDuplicates;
			m_bIgnoreCase = bIgnoreCase;
			m_cSeparator = cSeparator;
		}

		public int Count
		{
			get { return m_lst.Count; }
		}

		public bool HasValues
		{
			get { return m_lst.Count > 0; }
		}

		public bool Contains(string s)
		{
			return IndexOf(s) >= 0;
		}

		private int IndexOf(string s)
		{
			return m_lst.FindIndex(x => string.Compare(x, s, m_bIgnoreCase) == 0);
		}

		/// <summary>Adds the text; an empty text is not added.</summary>
		public void AddStringToList(string s)
		{
			s = (s ?? string.Empty).Trim();
			if (s.Length > 0 && (m_bAllowDuplicates || !Contains(s)))
				m_lst.Add(s);
		}

		/// <summary>Adds each entry of a list written with this list's separator.</summary>
		public void AddRange(string sList)
		{
			foreach (string s in (sList ?? string.Empty).Split(m_cSeparator))
				AddStringToList(s);
		}

		/// <summary>Puts the new text in place of the old one.</summary>
		public void Replace(string sOld, string sNew)
		{
			int i = IndexOf(sOld);
			if (i >= 0)
				m_lst[i] = sNew;
		}

		public override string ToString()
		{
			return string.Join(m_cSeparator.ToString(), m_lst);
		}
	}
}

namespace Dorneno.EvdaBex.Ztc
{
	public partial class CaseType
	{
	}

	/// <summary>The case type that a case book's metadata names (see <c>ZtcCommon.GetZtcCaseTypeInfo</c>).</summary>
	public class ZtcInfo
	{
		public CaseType CaseType { get; set; }
	}

	/// <summary>One possible result of a case type; <c>RetentionSource</c> is a number of the retention source or a property id.</summary>
	public class CaseTypeResult
	{
		/// <summary>The result type's id (the catalogue's resultaattype UUID).</summary>
		[System.Xml.Serialization.XmlAttribute("Id")]
		public string ResultId { get; set; }
		[System.Xml.Serialization.XmlAttribute]
		public string Description { get; set; }
		[System.Xml.Serialization.XmlAttribute]
		public string RetentionSource { get; set; }
	}

}

namespace Dorneno.EvdaBex.Ztc
{
	/// <summary>A relation between two case types; its callers use it as a class (and its kinds as CaseTypeRelation.CaseTypeRelationType).</summary>
	public partial class CaseTypeRelation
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
}
