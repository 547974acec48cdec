// Audit members the REST API (173) calls and the engine declared nowhere, written from those callers: the details memo of
// an audit that a portal reports (AUDIT with a DETAILS element; the reporting application as its APPLICATION attribute),
// and whether an item was ever viewed.
using System;
using System.Xml;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class AuditTransactionData
	{
		/// <summary>The memo of an audit without details.</summary>
		public const string EmptyMemo = "<AUDIT />";

		/// <summary>The memo of an audit with the details given.</summary>
		public static string AuditMemoXml(string sDetails)
		{
			var xd = new XmlDocument();
			XmlElement xeRoot = xd.CreateElement("AUDIT");
			xd.AppendChild(xeRoot);
			xeRoot.AppendChild(xd.CreateElement("DETAILS")).InnerText = sDetails ?? string.Empty;
			return xd.OuterXml;
		}
	}

	public partial class App
	{
		/// <summary>As the other AuditRecord, the details tagged with the application that reports the audit (the memo's
		/// APPLICATION attribute; appended in brackets to details that are no memo).</summary>
		public string AuditRecord(string sTableName, string sKeyRef, AuditType eType, string sSql, Db.Index idxHint, string sDetails, bool bFlag, string sApplicationId)
		{
			if (!string.IsNullOrEmpty(sApplicationId))
			{
				try
				{
					var xd = new XmlDocument();
					xd.LoadXml(sDetails);
					xd.DocumentElement.SetAttribute("APPLICATION", sApplicationId);
					sDetails = xd.OuterXml;
				}
				catch (XmlException)
				{
					sDetails = (sDetails ?? string.Empty) + " [" + sApplicationId + "]";
				}
			}
			return AuditRecord(sTableName, sKeyRef, eType, sSql, idxHint, sDetails, bFlag);
		}

		/// <summary>Whether the item was ever viewed (an AUDIT_DOCVIEW row on it).</summary>
		public bool AuditItemViewed(string sItemKey)
		{
			return ParamQuery("DORNENO_AUDIT", "SELECT AUDIT_KEY FROM DORNENO_AUDIT WHERE KEY_REF = {0} AND AUDIT_TYPE = {1}",
				sItemKey ?? string.Empty, AuditTypeName(AuditType.AUDIT_DOCVIEW)).Rows.Count > 0;
		}
	}
}
