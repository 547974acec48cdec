// The case type's relations to other case types as the published case-type XML lists them (CaseTypeRelations/
// CaseTypeRelation: the related case type's version, the relation's kind, whether this case type is the parent,
// who deleted it), and the kind of relation between two case types that the object model (304) and the pages (012)
// ask for.
using System.Xml.Serialization;

namespace Dorneno.EvdaBex.Ztc
{
	public partial class CaseType
	{
		[XmlElement("CaseTypeRelations")] public CaseTypeRelations[] CaseTypeRelations { get; set; }

		/// <summary>The kind of the live relation to the case type of that version in which this one is (or is not)
		/// the parent; None when there is no such relation.</summary>
		public CaseTypeRelation.CaseTypeRelationType GetCaseTypeRelationType(string sRelatedVersionId, bool bIsParent)
		{
			if (CaseTypeRelations != null && !string.IsNullOrEmpty(sRelatedVersionId))
				foreach (CaseTypeRelations rels in CaseTypeRelations)
					if (rels != null && rels.CaseTypeRelation != null)
						foreach (CaseTypeRelation rel in rels.CaseTypeRelation)
							if (string.IsNullOrEmpty(rel.DeletedBy) && rel.CaseTypeRelationIsParent == bIsParent
								&& string.Compare(rel.RelatedCaseTypeVersionId, sRelatedVersionId, true) == 0)
								return rel.RelationType;
			return CaseTypeRelation.CaseTypeRelationType.None;
		}
	}

	public class CaseTypeRelations
	{
		[XmlElement("CaseTypeRelation")] public CaseTypeRelation[] CaseTypeRelation { get; set; }
	}

	public partial class CaseTypeRelation
	{
		[XmlAttribute] public string RelatedCaseTypeVersionId { get; set; }
		[XmlAttribute] public CaseTypeRelationType RelationType { get; set; } = CaseTypeRelationType.None;
		[XmlAttribute] public bool CaseTypeRelationIsParent { get; set; }
		[XmlAttribute] public string DeletedBy { get; set; }
	}
}
