// The organisational units that decisions and case documents are made for: the ORGANIZATIONALUNIT table that the ZTC
// synchronisation (414) fills (ID, OU_NAME, OU_CODE, OU_RSIN, the secretary and outcome roles, DELETED, OU_SEQUENCE).
// A document or folder keeps its unit's code in SALUTATION.
using System;
using System.Data;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>The units in their order (OU_SEQUENCE), the deleted ones too when asked; the second flag (asked for
		/// decision-making books) does not change the list.</summary>
		public DataTable GetOrganizationalUnitTable(bool bIncludeDeleted, bool bDecisionMaking)
		{
			string sSql = "SELECT ID, OU_NAME, OU_CODE, OU_RSIN, SECRETARYROLE_KEY, PROCESSDECISIONOUTCOMEROLE_KEY, SECRETARYPROFILE_KEY, COALESCE(DELETED, 0) AS DELETED, OU_SEQUENCE FROM ORGANIZATIONALUNIT";
			if (!bIncludeDeleted)
				sSql += " WHERE DELETED IS NULL OR DELETED = 0";
			return m_App.ParamQuery("ORGANIZATIONALUNIT", sSql + " ORDER BY OU_SEQUENCE, OU_NAME");
		}

		/// <summary>The first live unit; null when there is none.</summary>
		public DataRowView GetDefaultOrganizationalUnit()
		{
			DataTable dt = GetOrganizationalUnitTable(false, true);
			return dt.Rows.Count == 0 ? null : dt.DefaultView[0];
		}

		/// <summary>The key of the live item of the type whose MARK holds the value (a case type book's ZTC version id); ""
		/// when there is none.</summary>
		public string GetItemKeyByMark(string sMark, string sItemType)
		{
			if (String.IsNullOrEmpty(sMark))
				return String.Empty;
			return m_App.DataConn.SqlFirstString(m_App.ParamCommand("SELECT ITEM_KEY FROM ITEM WHERE ITEMTYPE_KEY = {0} AND MARK = {1} AND ITEM_DELETED IS NULL",
				sItemType, sMark)).ConvertNullAndTrim();
		}

		/// <summary>As GetItemKeyByMark, among the items under that parent (book).</summary>
		public string GetItemKeyByMark(string sMark, string sItemType, string sParentKey)
		{
			if (String.IsNullOrEmpty(sMark))
				return String.Empty;
			return m_App.DataConn.SqlFirstString(m_App.ParamCommand("SELECT ITEM_KEY FROM ITEM WHERE ITEMTYPE_KEY = {0} AND MARK = {1} AND IT_PARENT_KEY = {2} AND ITEM_DELETED IS NULL",
				sItemType, sMark, sParentKey ?? string.Empty)).ConvertNullAndTrim();
		}

		/// <summary>The first unit (in order) whose field (OU_CODE, OU_RSIN...) holds the value, the deleted ones too when
		/// asked; null when none.</summary>
		public DataRowView GetOrganisationalUnitRowFromCode(string sValue, string sField, bool bIncludeDeleted, bool bDecisionMaking)
		{
			if (String.IsNullOrEmpty(sValue))
				return null;
			foreach (DataRowView drv in GetOrganizationalUnitTable(bIncludeDeleted, bDecisionMaking).DefaultView)
				if (String.Compare(drv[sField].ConvertNullAndTrim(), sValue.Trim(), true) == 0)
					return drv;
			return null;
		}

		/// <summary>The RSIN of the live unit with that code; "" when none. The flags do not change it.</summary>
		public string GetRsinFromOrganisationalUnitCode(string sOuCode, bool bFlag1, bool bFlag2)
		{
			if (String.IsNullOrEmpty(sOuCode))
				return String.Empty;
			return m_App.DataConn.SqlFirstString(m_App.ParamCommand("SELECT OU_RSIN FROM ORGANIZATIONALUNIT WHERE OU_CODE = {0} AND (DELETED IS NULL OR DELETED = 0)", sOuCode)).ConvertNullAndTrim();
		}
	}
}
