// Case type members the TorraDex site's subtitle, pending-item buttons and edit-form buttons (012, 458) read and no file
// declared, written from their callers as further attributes of the published case-type XML (see Ztc.cs): a status's
// action (the text of the button that moves a case into it), a document kind's deletion date and whether it starts a
// decision-making process; and the kind of a case type's relations.
using System;
using System.Xml.Serialization;

namespace Dorneno.EvdaBex.Ztc
{
	public partial class CaseTypeStatus
	{
		/// <summary>The action that moves a case into the status (the handle button's text); empty when none.</summary>
		[XmlAttribute] public string HandleAction { get; set; }
	}

	public partial class CaseTypeDocumentData
	{
		/// <summary>When the document kind was taken off the case type; DateTime.MinValue while it stands.</summary>
		[XmlAttribute] public DateTime DeletedOn { get; set; }
		/// <summary>A document of this kind starts a decision-making process (a proposal).</summary>
		[XmlAttribute] public bool InitiatesDecisionMakingProcess { get; set; }
	}

	public partial class CaseType
	{
		/// <summary>The case type has a live relation (not deleted) of that kind.</summary>
		public bool HasCaseTypeRelationType(CaseTypeRelation.CaseTypeRelationType eType)
		{
			if (CaseTypeRelations != null)
				foreach (CaseTypeRelations rels in CaseTypeRelations)
					if (rels != null && rels.CaseTypeRelation != null)
						foreach (CaseTypeRelation rel in rels.CaseTypeRelation)
							if (string.IsNullOrEmpty(rel.DeletedBy) && rel.RelationType == eType)
								return true;
			return false;
		}
	}

	public partial class CaseTypeRelation
	{
		/// <summary>A relation's kind as it is stored (the published XML's RelationType), numbered as CaseTypeRelationType.</summary>
		public enum CaseTypeDatabaseRelation
		{
			Depends = CaseTypeRelationType.Depends,
			Hierarchy_Child_Exclusive = CaseTypeRelationType.Hierarchy_Child_Exclusive,
			Is_Cause = CaseTypeRelationType.Is_Cause,
			Is_Substantiated = CaseTypeRelationType.Is_Substantiated,
			MainCaseWithSharedDocuments = CaseTypeRelationType.MainCaseWithSharedDocuments,
			None = CaseTypeRelationType.None,
			OptionalMutuallyExclusive = CaseTypeRelationType.OptionalMutuallyExclusive,
			Relates_To = CaseTypeRelationType.Relates_To,
			SubcaseWithSharedDocuments = CaseTypeRelationType.SubcaseWithSharedDocuments,
			Substantiates = CaseTypeRelationType.Substantiates,
			ctrtMainCaseType = CaseTypeRelationType.ctrtMainCaseType,
			ctrtSubCaseType = CaseTypeRelationType.ctrtSubCaseType
		}

		/// <summary>The kind of a stored relation as the case type sees it. The published XML already states each relation
		/// from the case type's side (CaseType.GetCaseTypeRelationType reads it so), with bIsParent beside it; the kind is
		/// taken as it stands.</summary>
		public CaseTypeRelationType TranslateDatabaseRelationType(CaseTypeDatabaseRelation eStored, bool bIsParent)
		{
			return (CaseTypeRelationType)(int)eStored;
		}
	}
}
