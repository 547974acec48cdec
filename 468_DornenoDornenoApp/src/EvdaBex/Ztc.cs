// The case type as the case-type catalogue publishes it (the XML that the case-type sync (414) keeps in a case
// book's metadata item, XmlData, with root CaseType: its attributes, and the lists CaseTypeDocuments/
// CaseTypeDocument/Document, CasetypePartnerCustomers/CasetypePartnerCustomer, Properties/Property,
// Results/Result, Statusses/Status and CaseTypeExternalApplications/CaseTypeExternalApplication), read into
// objects with the members the object model (304), the pages (012) and the ZGW mappers (215) use. ZtcCommon finds
// an item's case type and keeps catalogue answers in GLOBALMEMO, keyed by their id.
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;

namespace Dorneno.EvdaBex.Ztc
{
	[XmlRoot("CaseType")]
	public partial class CaseType
	{
		[XmlAttribute] public string Id { get; set; }
		[XmlAttribute] public string VersionId { get; set; }
		[XmlAttribute] public string Description { get; set; }
		[XmlAttribute] public string CustomerId { get; set; }
		[XmlAttribute] public string CustomerName { get; set; }
		[XmlAttribute] public string OrganizationalUnitId { get; set; }
		[XmlAttribute] public bool SkipWorkflow { get; set; }
		/// <summary>The case may be extended (the case item's BOL5 then says it was).</summary>
		[XmlAttribute] public bool Extensible { get; set; }

		[XmlElement("CaseTypeDocuments")] public CaseTypeDocuments CaseTypeDocuments { get; set; }
		[XmlElement("CaseTypeDecisions")] public CaseTypeDecisions CaseTypeDecisions { get; set; }
		[XmlElement("CasetypePartnerCustomers")] public CasetypePartnerCustomers CasetypePartnerCustomers { get; set; }
		[XmlElement("Properties")] public CaseTypeProperties CaseTypeProperties { get; set; }
		[XmlElement("Results")] public CaseTypeResults CaseTypeResults { get; set; }
		[XmlElement("Statusses")] public CaseTypeStatusses CaseTypeStatusses { get; set; }
		[XmlElement("CaseTypeExternalApplications")] public CaseTypeExternalApplications CaseTypeExternalApplications { get; set; }

		private static readonly XmlSerializer s_xs = new XmlSerializer(typeof(CaseType));

		/// <summary>The case type the XML describes; null for no XML or XML of something else.</summary>
		public static CaseType FromXml(string sXml)
		{
			if (string.IsNullOrEmpty(sXml) || sXml.IndexOf("<CaseType", StringComparison.Ordinal) < 0)
				return null;
			using (XmlReader xr = XmlReader.Create(new StringReader(sXml)))
			{
				xr.MoveToContent();
				return xr.LocalName == "CaseType" ? (CaseType)s_xs.Deserialize(xr) : null;
			}
		}

		/// <summary>True when an external application of the case type (not deleted) handles its cases.</summary>
		public bool HasExternalHandlers()
		{
			return CaseTypeExternalApplications != null && CaseTypeExternalApplications.Applications != null
				&& CaseTypeExternalApplications.Applications.Any(a => string.IsNullOrEmpty(a.DeletedOn) && DornenoGlobal.ConvertNullToBool(a.Handler));
		}
	}

	public class CaseTypeDocuments
	{
		[XmlElement("CaseTypeDocument")] public CaseTypeDocument[] CaseTypeDocument { get; set; }
	}

	public class CaseTypeDocument
	{
		[XmlElement("Document")] public CaseTypeDocumentData CaseTypeDocumentData { get; set; }
	}

	/// <summary>A document (kind) of the case type: its id and the decision-making roles and chapters set for it.</summary>
	public partial class CaseTypeDocumentData
	{
		[XmlAttribute("Id")] public string DocumentId { get; set; }
		/// <summary>The key of the book that holds the documents of this kind.</summary>
		[XmlAttribute] public string DocumentKey { get; set; }
		[XmlAttribute] public string Description { get; set; }
		[XmlAttribute] public string ChapterSetId { get; set; }
		[XmlAttribute] public string DecisionTakerId { get; set; }
		[XmlAttribute] public string SecretaryId { get; set; }
		[XmlAttribute] public string SkipApprovalPhase { get; set; }
		[XmlAttribute] public string Category { get; set; }
		[XmlAttribute] public string Catchword { get; set; }
		[XmlAttribute] public string GenericDescription { get; set; }
		[XmlAttribute] public string ModelUrl { get; set; }
		[XmlAttribute] public int Direction { get; set; }
		[XmlAttribute] public string Confidentiality { get; set; }
		[XmlAttribute] public string Remark { get; set; }
		[XmlAttribute] public DateTime ValidFrom { get; set; }
		[XmlAttribute] public DateTime ValidUntil { get; set; }
		[XmlAttribute] public string MessageTypeCode { get; set; }
		[XmlAttribute] public string MessageText { get; set; }
	}

	public class CaseTypeDecisions
	{
		[XmlElement("CaseTypeDecision")] public CaseTypeDecision[] CaseTypeDecision { get; set; }
	}

	public class CaseTypeDecision
	{
		[XmlElement("Decision")] public CaseTypeDecisionData CaseTypeDecisionData { get; set; }
	}

	/// <summary>A decision (kind) of the case type, as the case-type sync (414) reads it: /CaseType/CaseTypeDecisions/CaseTypeDecision/Decision.</summary>
	public class CaseTypeDecisionData
	{
		[XmlAttribute("Id")] public string DecisionId { get; set; }
		/// <summary>The key of the book that holds the decisions of this kind.</summary>
		[XmlAttribute] public string DecisionBookKey { get; set; }
		[XmlAttribute] public string Description { get; set; }
		[XmlAttribute] public int Category { get; set; }
		[XmlAttribute] public string GenericDescription { get; set; }
		[XmlAttribute] public int PublicationTerm { get; set; }
		[XmlAttribute] public string PublicationText { get; set; }
		[XmlAttribute] public int Publish { get; set; }
		[XmlAttribute] public int ReactionTerm { get; set; }
		[XmlAttribute] public string Remark { get; set; }
	}

	public class CasetypePartnerCustomers
	{
		[XmlElement("CasetypePartnerCustomer")] public CaseTypeParnerCustomer[] PartnerCustomers { get; set; }
	}

	/// <summary>A partner organisation that shares the case type.</summary>
	public class CaseTypeParnerCustomer
	{
		[XmlAttribute] public string PartnerCustomerId { get; set; }
		[XmlAttribute("Name")] public string PartnerName { get; set; }
	}

	public class CaseTypeProperties
	{
		[XmlElement("Property")] public CaseTypeProperty[] Properties { get; set; }
	}

	/// <summary>A property (field) of the case type; a sub-case copies it from its main case when asked.</summary>
	public class CaseTypeProperty
	{
		[XmlAttribute] public string PropertyId { get; set; }
		[XmlAttribute] public string VersionId { get; set; }
		[XmlAttribute] public string Name { get; set; }
		[XmlAttribute] public bool CopyFromMainCase { get; set; }
		/// <summary>When the property was taken off the case type; empty while it stands.</summary>
		[XmlAttribute] public string DeletedOn { get; set; }
		/// <summary>The property's place among the case type's properties.</summary>
		[XmlAttribute] public int SeqNo { get; set; }
	}

	public class CaseTypeResults
	{
		[XmlElement("Result")] public CaseTypeResult[] Results { get; set; }
	}

	public class CaseTypeStatusses
	{
		[XmlElement("Status")] public CaseTypeStatus[] Statusses { get; set; }
	}

	public partial class CaseTypeStatus
	{
		[XmlAttribute] public string Id { get; set; }
		[XmlAttribute] public string Description { get; set; }
		/// <summary>The status's place in the case's course (1 first).</summary>
		[XmlAttribute] public int Sequence { get; set; }
		/// <summary>The status type's id (the catalogue's statustype UUID), as the ZGW services name it.</summary>
		[XmlIgnore] public string StatusId { get { return Id; } }
		[XmlAttribute] public string HandlingRoleId { get; set; }
	}

	public class CaseTypeExternalApplications
	{
		[XmlElement("CaseTypeExternalApplication")] public CaseTypeExternalApplication[] Applications { get; set; }
	}

	public class CaseTypeExternalApplication
	{
		[XmlAttribute] public string Handler { get; set; }
		[XmlAttribute] public string DeletedOn { get; set; }
	}

	public static class ZtcCommon
	{
		/// <summary>The case type of an item: that of the case-type XML it holds (a case book's metadata item), else
		/// of its book's metadata item, else (an activity) of its main item's; null when none is found.</summary>
		public static ZtcInfo GetZtcCaseTypeInfo(this IGaltaNia di)
		{
			try
			{
				CaseType ct = FindCaseType(di, 0);
				return ct == null ? null : new ZtcInfo { CaseType = ct };
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
				return null;
			}
		}

		private static CaseType FindCaseType(IGaltaNia di, int iDepth)
		{
			if (di == null || iDepth > 3)
				return null;
			CaseType ct = CaseType.FromXml(di.XmlData);
			if (ct != null)
				return ct;
			IGaltaNiaContainer dic = di as IGaltaNiaContainer ?? di.Container;
			if (dic != null && dic.MetaDataItem != null && (ct = CaseType.FromXml(dic.MetaDataItem.XmlData)) != null)
				return ct;
			IGaltaNiaActivity dia = di as IGaltaNiaActivity;
			return dia == null ? null : FindCaseType(dia.MainItem, iDepth + 1);
		}

		/// <summary>The case-type XML of the case's book (its metadata item, which keeps the CaseType itself) under the xmldata root, as
		/// its callers read it and as a workflow step carries it; empty when it has none.</summary>
		public static string GetCaseTypeXmlFromFolder(IGaltaNiaFolder diFolder)
		{
			if (diFolder == null || diFolder.Container == null || diFolder.Container.MetaDataItem == null)
				return string.Empty;
			string sXml = diFolder.Container.MetaDataItem.XmlData;
			if (CaseType.FromXml(sXml) == null)
				return string.Empty;
			XmlDocument xd = new XmlDocument();
			xd.LoadXml(sXml);
			return "<xmldata>" + xd.DocumentElement.OuterXml + "</xmldata>";
		}

		/// <summary>The case type's XML (xmldata with CaseType) that a ZTC workflow step carries in its memo; empty when
		/// it carries none.</summary>
		public static string GetCaseTypeXmlFromWorkflowLinkInstance(IGaltaNiaWFLinkInstance diLinkInstance)
		{
			string sMemo = diLinkInstance == null ? null : diLinkInstance.Memo;
			int iStart = string.IsNullOrEmpty(sMemo) ? -1 : sMemo.IndexOf("<xmldata", StringComparison.Ordinal);
			int iEnd = iStart < 0 ? -1 : sMemo.IndexOf("</xmldata>", iStart, StringComparison.Ordinal);
			return iEnd < 0 ? string.Empty : sMemo.Substring(iStart, iEnd + "</xmldata>".Length - iStart);
		}

		/// <summary>The catalogue's XML kept for that id; false when none is kept.</summary>
		public static bool GetZtcXmlFromGlobalMemo(App app, Guid guidId, out string sXml)
		{
			sXml = app.DataConn.SqlFirstString(app.ParamCommand("SELECT SESSION_MEMO FROM GLOBALMEMO WHERE SESSION_VARIABLE = {0}", GlobalMemoKey(guidId))).ConvertNullAndTrim();
			return sXml.Length > 0;
		}

		/// <summary>Keeps the catalogue's XML for that id, in place of what was kept.</summary>
		public static void InsertZtcXmlIntoGlobalMemo(App app, Guid guidId, string sXml)
		{
			app.DataConn.SqlExec(app.ParamCommand("DELETE FROM GLOBALMEMO WHERE SESSION_VARIABLE = {0}", GlobalMemoKey(guidId)));
			app.DataConn.SqlExec(app.ParamCommand("INSERT INTO GLOBALMEMO (SESSION_VARIABLE, SESSION_MEMO) VALUES ({0}, {1})", GlobalMemoKey(guidId), sXml ?? string.Empty));
		}

		/// <summary>The case type of that version: the catalogue's answer kept for the version's id, else that of
		/// the item (a case book or an item in it) when it is that version; null when neither is.</summary>
		public static CaseType GetZtcCaseTypeInfoFromVersionId(string sVersionId, App app, string sItemKey = null)
		{
			Guid guidId;
			string sXml;
			CaseType ct;
			if (Guid.TryParse(sVersionId, out guidId) && GetZtcXmlFromGlobalMemo(app, guidId, out sXml) && (ct = CaseType.FromXml(sXml)) != null)
				return ct;
			if (string.IsNullOrEmpty(sItemKey))
				return null;
			ct = FindCaseType(Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, app), 0);
			return ct != null && string.Equals(ct.VersionId, sVersionId, StringComparison.OrdinalIgnoreCase) ? ct : null;
		}

		private static string GlobalMemoKey(Guid guidId)
		{
			return "ZTC_" + guidId.ToString("N").ToUpperInvariant();
		}
	}
}
