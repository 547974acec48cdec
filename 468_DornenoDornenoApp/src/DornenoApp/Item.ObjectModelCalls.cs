// Item members the object model (304) calls and no file declares, each written from how its callers use the result
// and from the engine's tables: role selections for reference copies, contacts and their extra addresses, folder
// tabs, the global filter, the "new" threshold, domain macros, KCS entity definitions (ENTITYDEFINITION,
// CONNECTSYSTEMS as the administration (357) lists them), template types, ZTC mappings (ZTCD5MAPPINGXML as 414
// writes it), decision-making books, related case types, notifications and the plain mail body.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Dorneno.EvdaBex;
using Dorneno.EvdaBex.Ztc;
using Dorneno.GaltaNia;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>The role chosen for the linked item in a reference copy's role selection (item key → "role" or
		/// "role|relation extension key"); false when the item has no entry.</summary>
		public bool GetRoleAndItemrelExtKey(Hashtable htSelection, string sLinkKey, string sItemType, out string sRoleKey, out string sItemRelExtKey)
		{
			sRoleKey = string.Empty;
			sItemRelExtKey = string.Empty;
			if (htSelection == null || string.IsNullOrEmpty(sLinkKey))
				return false;
			object oValue = null;
			foreach (DictionaryEntry de in htSelection)
				if (string.Compare(Convert.ToString(de.Key), sLinkKey, true) == 0)
					oValue = de.Value;
			if (oValue == null)
				return false;
			string[] asParts = oValue.ToString().Split('|');
			sRoleKey = asParts[0].Trim();
			if (asParts.Length > 1)
				sItemRelExtKey = asParts[1].Trim();
			return true;
		}

		/// <summary>The items of an item's role set (GetRoleDataSet: a table per linked type with ITEM_KEY, ROLE_KEY and
		/// ITEMREL_EXTENSION_KEY) that hold that role (all when none is given), as GetRoleAndItemrelExtKey reads them:
		/// item key → "role|relation extension key".</summary>
		public Hashtable GetSelectedRoleItems(DataSet dsRoles, string sRoleKey)
		{
			var ht = new Hashtable();
			if (dsRoles == null)
				return ht;
			foreach (DataTable dt in dsRoles.Tables)
				if (dt.Columns.Contains("ITEM_KEY") && dt.Columns.Contains("ROLE_KEY"))
					foreach (DataRow dr in dt.Rows)
					{
						string sRole = dr["ROLE_KEY"].ConvertNullAndTrim();
						if (!string.IsNullOrEmpty(sRoleKey) && string.Compare(sRole, sRoleKey, true) != 0)
							continue;
						string sExt = dt.Columns.Contains("ITEMREL_EXTENSION_KEY") ? dr["ITEMREL_EXTENSION_KEY"].ConvertNullAndTrim() : string.Empty;
						ht[dr["ITEM_KEY"].ConvertNullAndTrim()] = sRole + "|" + sExt;
					}
			return ht;
		}

		/// <summary>A follow-up case takes the main case's values of the fields on its form (not its own key, type,
		/// parent or dates of creation and change).</summary>
		public void CopyMainCaseFieldsToSubcase(IGaltaNiaFolder diSubcase, IGaltaNia diMainCase)
		{
			if (diSubcase == null || diMainCase == null || diSubcase.FormFields == null)
				return;
			DataRow drMain = diMainCase.ItemDataRow;
			foreach (DornenoField df in diSubcase.FormFields)
			{
				string sField = df.Field;
				if (string.IsNullOrEmpty(sField) || drMain == null || !drMain.Table.Columns.Contains(sField)
					|| "|ITEM_KEY|ITEMTYPE_KEY|ITEMTYPE_KEY2|IT_PARENT_KEY|ITEM_CREATED|ITEM_MODIFIED|ITEM_TIMESTAMP|".Contains("|" + sField.ToUpperInvariant() + "|"))
					continue;
				diSubcase.ItemDataRow[sField] = drMain[sField];
			}
		}

		/// <summary>A contact linked without a relation extension fits the address (parent) when it stands under it or
		/// is linked to it; any address fits when none is given.</summary>
		public bool VerifyContactDuplicates(string sItemKey, string sParentKey, string sContactKey)
		{
			if (string.IsNullOrEmpty(sParentKey))
				return true;
			return string.Compare(GetItemParent(sContactKey), sParentKey, true) == 0 || ItemRelExists(sParentKey, sContactKey);
		}

		/// <summary>The contact's extra address of that address type: the ADDRESS under the contact whose MARK is the
		/// type; created (committed) when there is none and that is asked for, else the contact's own key.</summary>
		public string GetExtraAddressKeyFromContact(string sContactKey, string sAddressTypeKey, bool bCreateOnAbsence)
		{
			string sKey = m_App.DataConn.SqlFirstString(m_App.ParamCommand("SELECT ITEM_KEY FROM ITEM WHERE ITEMTYPE_KEY = 'ADDRESS' AND IT_PARENT_KEY = {0}" +
				" AND MARK = {1} AND ITEM_DELETED IS NULL ORDER BY ITEM_KEY", sContactKey, sAddressTypeKey ?? string.Empty)).ConvertNullAndTrim();
			if (sKey.Length > 0)
				return sKey;
			if (bCreateOnAbsence)
			{
				IGaltaNia address = CreateItem(sContactKey, "ADDRESS");
				if (address != null)
				{
					address.ItemDataRow["MARK"] = sAddressTypeKey;
					address.Commit();
					return address.ItemKey;
				}
			}
			return sContactKey;
		}

		/// <summary>The condition on the relation (alias given, e.g. "R.") that keeps a folder's documents on that tab
		/// (a TABS item of the folder); tab "None" keeps those on none of the folder's tabs.</summary>
		public string FolderTabCondition(string sFolderKey, string sFolderTabKey, string sAlias)
		{
			if (string.Compare(sFolderTabKey, "None", true) == 0)
				return " AND " + sAlias + "CHILD_KEY NOT IN (SELECT J.CHILD_KEY FROM ITEMREL T, ITEMREL J WHERE T.PARENT_KEY = " + m_App.DataConn.SqlEncode(sFolderKey) +
					" AND T.CHILD_TYPE = 'TABS' AND T.ITEMREL_DELETED IS NULL AND J.PARENT_KEY = T.CHILD_KEY AND J.CHILD_TYPE = 'DOCUMENT' AND J.ITEMREL_DELETED IS NULL)";
			return " AND " + sAlias + "CHILD_KEY IN (SELECT J.CHILD_KEY FROM ITEMREL J WHERE J.PARENT_KEY = " + m_App.DataConn.SqlEncode(sFolderTabKey) +
				" AND J.PARENT_TYPE = 'TABS' AND J.CHILD_TYPE = 'DOCUMENT' AND J.ITEMREL_DELETED IS NULL)";
		}

		/// <summary>The fields (column FIELD) that the global filter searches for the value: the item's columns of the
		/// value's type (a number, a date, else text); the type is given back.</summary>
		public DataTable GetGlobalFilterFields(string sValue, out App.FieldType ft)
		{
			double d;
			DateTime dt;
			if (double.TryParse(sValue, NumberStyles.Float, CultureInfo.CurrentCulture, out d))
				ft = App.FieldType.NUMERIC;
			else if (DateTime.TryParse(sValue, CultureInfo.CurrentCulture, DateTimeStyles.None, out dt))
				ft = App.FieldType.DATE;
			else
				ft = App.FieldType.TEXT;
			var dtFields = new DataTable("FIELDS");
			dtFields.Columns.Add("FIELD");
			foreach (string sField in ItemFields.Split(','))
			{
				string s = sField.Trim();
				if (s.Length > 0 && !s.EndsWith("_KEY") && !s.StartsWith("IT") && App.ItemFieldType(s) == ft)
					dtFields.Rows.Add(s);
			}
			return dtFields;
		}

		/// <summary>Items created after this moment count as new (setting NEWWHENCREATEDAFTER, a date); DateTime.MinValue
		/// when it is not set.</summary>
		public DateTime NewWhenCreatedAfter(bool bNoCache)
		{
			DateTime dt;
			return DateTime.TryParse(m_App.Config.S("NEWWHENCREATEDAFTER"), CultureInfo.InvariantCulture, DateTimeStyles.None, out dt) ? dt : DateTime.MinValue;
		}

		/// <summary>The texts of the domain macros ("... ANY &lt;type&gt; ...": field defaults that are macros) over
		/// items of that type, joined by "|"; empty when there are none.</summary>
		public string GetMathDomainMacroTextData(string sItemType)
		{
			var sb = new StringBuilder();
			foreach (DataRow dr in DomainMacroRows(sItemType).Rows)
				sb.Append(dr["DEFAULTVALUE"].ConvertNullAndTrim()).Append('|');
			return sb.ToString();
		}

		/// <summary>The item types whose profiles hold a domain macro over items of that type.</summary>
		public string[] GetMathDomainMacroBookData(string sItemType)
		{
			return DomainMacroRows(sItemType).Rows.Cast<DataRow>().Select(dr => dr["ITEMTYPE_KEY"].ConvertNullAndTrim())
				.Where(s => s.Length > 0).Distinct(StringComparer.OrdinalIgnoreCase).ToArray();
		}

		private DataTable DomainMacroRows(string sItemType)
		{
			return m_App.ParamQuery("ITEMFIELD", "SELECT P.ITEMTYPE_KEY, F.DEFAULTVALUE FROM ITEMFIELD F JOIN ITEMPROFILE P ON P.ITEMPROFILE_KEY = F.ITEMPROFILE_KEY" +
				" WHERE F.DEFAULT_IS_MACRO = 1 AND UPPER(F.DEFAULTVALUE) LIKE {0}", "%ANY " + (sItemType ?? string.Empty).Trim().ToUpperInvariant() + "%");
		}

		/// <summary>The system's entity definitions (ENTITYDEFINITION: ENTITYTYPE_KEY, MARK, UNIQUE_FIELD...) for the
		/// item's book, else for its item type; null when there are none.</summary>
		public DataRow[] GetEntityDefinitionRows(IGaltaNia item, string sSystemKey)
		{
			return EntityDefinitions(item, sSystemKey, null);
		}

		/// <summary>As above, the one of that entity type; null when there is none.</summary>
		public DataRow GetEntityDefinitionRow(IGaltaNia item, string sSystemKey, string sEntityType)
		{
			DataRow[] adr = EntityDefinitions(item, sSystemKey, sEntityType);
			return adr == null ? null : adr[0];
		}

		/// <summary>The key of the system's (first) entity definition of that entity type; empty when it has none.</summary>
		public string GetEntityDefinitionByTypeForSystem(string sSystemKey, string sEntityType)
		{
			DataTable dt = m_App.ParamQuery("ENTITYDEFINITION", "SELECT ENTITYDEFINITION_KEY FROM ENTITYDEFINITION WHERE SYSTEM_KEY = {0} AND UPPER(ENTITYTYPE_KEY) = {1} ORDER BY ENTITYDEFINITION_KEY",
				sSystemKey ?? string.Empty, (sEntityType ?? string.Empty).ToUpperInvariant());
			return dt.Rows.Count == 0 ? string.Empty : DornenoGlobal.ConvertNullAndTrim(dt.Rows[0][0]);
		}

		private DataRow[] EntityDefinitions(IGaltaNia item, string sSystemKey, string sEntityType)
		{
			if (item == null || string.IsNullOrEmpty(sSystemKey))
				return null;
			string sType = string.IsNullOrEmpty(sEntityType) ? string.Empty : " AND ENTITYTYPE_KEY = {2}";
			DataTable dt = m_App.ParamQuery("ENTITYDEFINITION", "SELECT * FROM ENTITYDEFINITION WHERE SYSTEM_KEY = {0} AND ITEM_KEY = {1}" + sType + " ORDER BY ENTITYDEFINITION_KEY",
				sSystemKey, item.ParentItem ?? string.Empty, sEntityType ?? string.Empty);
			if (dt.Rows.Count == 0)
				dt = m_App.ParamQuery("ENTITYDEFINITION", "SELECT * FROM ENTITYDEFINITION WHERE SYSTEM_KEY = {0} AND ITEMTYPE_KEY = {1}" + sType + " ORDER BY ENTITYDEFINITION_KEY",
					sSystemKey, item.ItemType ?? string.Empty, sEntityType ?? string.Empty);
			return dt.Rows.Count == 0 ? null : dt.Select();
		}

		/// <summary>The types that templates can be made for (the main item types and those templates already have),
		/// whose names start as given: ITEM with DISPLAYMEMBER (the type's name) and VALUEMEMBER (its key).</summary>
		public DataTable GetTemplateTypesAsTable(string sValueStartsWith = null)
		{
			var dt = new DataTable("ITEM");
			dt.Columns.Add("DISPLAYMEMBER");
			dt.Columns.Add("VALUEMEMBER");
			var lstTypes = new List<string>(m_App.MainItemTypes.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
			foreach (DataRow dr in m_App.ParamQuery("ITEM", "SELECT DISTINCT ITEMTYPE_KEY2 FROM ITEM WHERE IT_PARENT_KEY = 'DOCUMENTTEMPLATE' AND ITEMTYPE_KEY = 'BLOB' AND ITEM_DELETED IS NULL").Rows)
				lstTypes.Add(dr[0].ConvertNullAndTrim());
			foreach (string sType in lstTypes.Select(s => s.Trim().ToUpperInvariant()).Where(s => s.Length > 0).Distinct())
			{
				string sName = m_App.GetDornenoString(sType == "DOCUMENT" ? "STR_DOC" : "STR_" + sType).Replace("&", string.Empty).FirstUpper();
				if (sName.Length == 0)
					sName = sType;
				if (string.IsNullOrEmpty(sValueStartsWith) || sName.StartsWith(sValueStartsWith, StringComparison.CurrentCultureIgnoreCase))
					dt.Rows.Add(sName, sType);
			}
			return dt;
		}

		/// <summary>The ZTC id of the case document book (the mapping's "document" row of that item key, not given
		/// up); null when it is not mapped.</summary>
		public string GetZTCCaseDoucmentIdFromItemKey(string sItemKey)
		{
			DataTable dt = MappingTable("document");
			if (dt == null || !dt.Columns.Contains("itemkey") || !dt.Columns.Contains("ztcid"))
				return null;
			foreach (DataRow dr in dt.Rows)
				if (string.Compare(dr["itemkey"].ConvertNullAndTrim(), sItemKey, true) == 0 && !(dt.Columns.Contains("deleted") && dr["deleted"].ConvertNullToBool()))
					return dr["ztcid"].ConvertNullAndTrim();
			return null;
		}

		/// <summary>The field mapped to the case type's property (the mapping's "field" row of the case type's row and
		/// the property's ZTC id); empty when none is.</summary>
		public string GetD5MappedRetentionSourceField(string sCaseTypeVersionId, string sRetentionSource, string sPropertyVersionId)
		{
			DataTable dtCaseType = MappingTable("casetype"), dtField = MappingTable("field");
			if (dtCaseType == null || dtField == null || !dtCaseType.Columns.Contains("casetype_id") || !dtField.Columns.Contains("fieldname"))
				return string.Empty;
			DataRow drCaseType = dtCaseType.Rows.Cast<DataRow>().FirstOrDefault(dr => string.Compare(dr["ztcid"].ConvertNullAndTrim(), sCaseTypeVersionId, true) == 0);
			if (drCaseType == null)
				return string.Empty;
			string sCaseTypeId = drCaseType["casetype_id"].ConvertNullAndTrim();
			DataRow drField = dtField.Rows.Cast<DataRow>().FirstOrDefault(dr => dr["casetype_id"].ConvertNullAndTrim() == sCaseTypeId
				&& string.Compare(dr["ztcid"].ConvertNullAndTrim(), sPropertyVersionId, true) == 0);
			return drField == null ? string.Empty : drField["fieldname"].ConvertNullAndTrim();
		}

		private DataTable MappingTable(string sName)
		{
			foreach (DataTable t in GetMappingDataSet().Tables)
				if (string.Compare(t.TableName, sName, true) == 0)
					return t;
			return null;
		}

		/// <summary>A case type's books are decision-making books when a document of it has a decision taker.</summary>
		public bool IsDecisionMakingFolderBook(ZtcInfo ztcInfo)
		{
			CaseType ct = ztcInfo == null ? null : ztcInfo.CaseType;
			return ct != null && ct.CaseTypeDocuments != null && ct.CaseTypeDocuments.CaseTypeDocument != null
				&& ct.CaseTypeDocuments.CaseTypeDocument.Any(d => d != null && d.CaseTypeDocumentData != null && !string.IsNullOrEmpty(d.CaseTypeDocumentData.DecisionTakerId));
		}

		/// <summary>The books of the case types related to the case (item) opened from (live relations of its case type,
		/// their books found through the ZTC mapping's "casetype" rows) as a list of quoted keys, with the opener's own
		/// book as the hierarchical one; false when there are none. The kinds asked for ("SubCase,FollowUp") do not
		/// narrow the list: the relation kinds' codes are in no file.</summary>
		public bool ShowRelatedCaseTypes(string sOpenerItemKey, string sCaseTypesToShow, ref string sBookKeys, ref string sHierarchicalBookKey)
		{
			IGaltaNia opener = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sOpenerItemKey, m_App, GetItemType(sOpenerItemKey));
			ZtcInfo info = opener == null ? null : ZtcCommon.GetZtcCaseTypeInfo(opener);
			DataTable dtCaseType = MappingTable("casetype");
			if (info == null || info.CaseType.CaseTypeRelations == null || dtCaseType == null || !dtCaseType.Columns.Contains("itemkey"))
				return false;
			var lstKeys = new List<string>();
			foreach (CaseTypeRelations rels in info.CaseType.CaseTypeRelations)
				foreach (CaseTypeRelation rel in rels.CaseTypeRelation ?? new CaseTypeRelation[0])
					if (string.IsNullOrEmpty(rel.DeletedBy))
						foreach (DataRow dr in dtCaseType.Rows)
							if (string.Compare(dr["ztcid"].ConvertNullAndTrim(), rel.RelatedCaseTypeVersionId, true) == 0)
								lstKeys.Add(m_App.DataConn.SqlEncode(dr["itemkey"].ConvertNullAndTrim()));
			if (lstKeys.Count == 0)
				return false;
			sBookKeys = string.Join(",", lstKeys.Distinct());
			sHierarchicalBookKey = opener.ParentItem;
			return true;
		}

		/// <summary>Tells the web client of an item linked to the folder: a NOTIFICATIONS row (ID, CREATEDON as the
		/// clean-up (460) reads them) for the folder and the item, by the user who linked it.</summary>
		public void SendNotificationForLinkedItem(string sFolderKey, string sLinkedItemKey)
		{
			m_App.DataConn.SqlExec(m_App.ParamCommand("INSERT INTO NOTIFICATIONS (ID, CREATEDON, USERNAME, ITEM_KEY, LINKED_ITEM_KEY) VALUES ({0}, {1}, {2}, {3}, {4})",
				Guid.NewGuid().ToString("N").ToUpperInvariant(), DateTime.Now, m_App.User == null ? string.Empty : m_App.User.UserName, sFolderKey, sLinkedItemKey));
		}

		/// <summary>The database's own full-text index (297's FullText) indexes the ITEM row and its memo as they are
		/// written; no index file is kept beside it, so nothing more is written for the item.</summary>
		public void WriteIndexFile(IGaltaNia item)
		{
		}

		private static readonly Regex s_rxTag = new Regex("<[^>]+>");

		/// <summary>The item's data as a plain mail body: HTML (a memo kept as HTML) turned into text, line breaks
		/// kept; a link in angle brackets (the HTML kind) stays as it is.</summary>
		public string ProcessItemDataForPlainBody(string sBodyText, Dorneno.GaltaNia.GaltaNia.IncludeItemFieldType fieldsToEmail)
		{
			if (string.IsNullOrEmpty(sBodyText) || fieldsToEmail == Dorneno.GaltaNia.GaltaNia.IncludeItemFieldType.HTML)
				return sBodyText ?? string.Empty;
			string s = Regex.Replace(sBodyText, @"<br\s*/?>|</p>|</tr>", Environment.NewLine, RegexOptions.IgnoreCase);
			return System.Net.WebUtility.HtmlDecode(s_rxTag.Replace(s, string.Empty));
		}
	}
}
