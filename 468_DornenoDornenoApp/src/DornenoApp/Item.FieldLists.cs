// The lists the Connect administration controls (284) choose from, written from their calls: the item types with
// their names, the ITEM columns of a kind with the captions a profile gives them, and the external identifier
// types the entity definitions use (what 209's GetExternalIdentifierTypes answers).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>The item types the engine knows (its own, those books hold, the main and workflow main types of the
		/// settings): ITEMTYPE with ITEMTYPE_KEY and DESCRIPTION (the type's name, its STR_ string, else the key).</summary>
		public DataTable GetItemTypes()
		{
			var dt = new DataTable("ITEMTYPE");
			dt.Columns.Add("ITEMTYPE_KEY");
			dt.Columns.Add("DESCRIPTION");
			string sTypes = WordList.ITEMTYPEKEYS + "|" + RootItemTypes + "|" + m_App.MainItemTypes + "|" + m_App.WorkflowMainItemTypes;
			foreach (string sType in sTypes.Split('|').Select(s => s.Trim().ToUpperInvariant()).Where(s => s.Length > 0).Distinct().OrderBy(s => s, StringComparer.Ordinal))
			{
				string sKey = sType == "DOCUMENT" ? "STR_DOC" : "STR_" + sType;
				string sName = m_App.GetDornenoString(sKey);
				dt.Rows.Add(sType, string.IsNullOrEmpty(sName) || sName == sKey ? sType : sName);
			}
			return dt;
		}

		/// <summary>The ITEM columns of the kind (FieldType.ftAll: of every kind) that are not in the |-list sExcludedFields:
		/// ITEMFIELD with FIELD and DESCRIPTION ("TEXT1 [caption]" where the profile shows the column, else the column).</summary>
		public DataTable GetItemFields(App.FieldType ftType, string sExcludedFields, string sProfileKey)
		{
			var dt = new DataTable("ITEMFIELD");
			dt.Columns.Add("FIELD");
			dt.Columns.Add("DESCRIPTION");
			var captions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			if (!string.IsNullOrEmpty(sProfileKey))
			{
				DataTable dtProfile = m_App.ParamQuery("ITEMFIELD", "SELECT F.FIELD, S.DESCRIPTION FROM ITEMFIELD F LEFT JOIN DORNENO_STRING S ON S.STRING_KEY = F.STRING_KEY AND S.LANGUAGE_CODE = {1} WHERE F.ITEMPROFILE_KEY = {0}",
					sProfileKey, m_App.User.Language ?? string.Empty);
				foreach (DataRow dr in dtProfile.Rows)
				{
					string sCaption = DornenoGlobal.ConvertNullAndTrim(dr["DESCRIPTION"]);
					if (sCaption.Length > 0)
						captions[DornenoGlobal.ConvertNullAndTrim(dr["FIELD"])] = sCaption;
				}
			}
			string sExcluded = "|" + (sExcludedFields ?? string.Empty).Trim('|').ToUpperInvariant() + "|";
			foreach (string sField in ItemFields.Split(',').Select(s => s.Trim().ToUpperInvariant()).Where(s => s.Length > 0).OrderBy(s => s, StringComparer.Ordinal))
			{
				if (sExcluded.Contains("|" + sField + "|") || (ftType != App.FieldType.ftAll && App.ItemFieldType(sField) != ftType))
					continue;
				string sCaption;
				dt.Rows.Add(sField, captions.TryGetValue(sField, out sCaption) ? sField + " [" + sCaption + "]" : sField);
			}
			return dt;
		}

		/// <summary>The external identifier types the entity definitions use, |-separated ("" where the column is missing).</summary>
		public string ExternalIdentifierTypes
		{
			get
			{
				if (!m_App.Config.ExternalIdTypeColumnExists)
					return string.Empty;
				DataTable dt = m_App.ParamQuery("ENTITYDEFINITION", "SELECT DISTINCT EXTERNALIDTYPE FROM ENTITYDEFINITION WHERE EXTERNALIDTYPE IS NOT NULL ORDER BY EXTERNALIDTYPE");
				return string.Join("|", dt.Rows.Cast<DataRow>().Select(dr => DornenoGlobal.ConvertNullAndTrim(dr[0])).Where(s => s.Length > 0));
			}
		}
	}
}
