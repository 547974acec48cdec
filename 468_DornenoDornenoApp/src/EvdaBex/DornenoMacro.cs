// The field macros that the object model (304) evaluates, declared nowhere in the first commit. A field's default that
// is a macro (DEFAULT_IS_MACRO) of the form %TYPE_COLUMN% takes the column of the related item of that type (a folder's
// MARK for %FOLDER_MARK%, see DornenoProfile.GetRelatedFieldNames); a file name macro puts the item's columns in place of
// %COLUMN%. The arithmetic ("math") macros' syntax is in no file: they are left as they are and change nothing.
using System;
using System.Data;
using System.Text.RegularExpressions;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;

namespace Dorneno.EvdaBex
{
	public partial class DornenoMacro
	{
		private static readonly Regex s_rxRelated = new Regex("^%([A-Z]+)_([A-Z0-9_]+)%$", RegexOptions.IgnoreCase);
		private static readonly Regex s_rxColumn = new Regex("%([A-Z0-9_]+)%", RegexOptions.IgnoreCase);
		private readonly App m_App;

		public DornenoMacro(App app)
		{
			m_App = app;
		}

		/// <summary>The columns of a related item of the type (sources) and the item's fields they fill (targets),
		/// comma-separated, in the same order.</summary>
		public void GetFieldNames(out string sSourceFields, out string sTargetFields, IGaltaNia diItem, string sRelItemType)
		{
			GetFieldNames(out sSourceFields, out sTargetFields, diItem, sRelItemType, false, false);
		}

		public void GetFieldNames(out string sSourceFields, out string sTargetFields, IGaltaNia diItem, string sRelItemType, bool bUnused1, bool bUnused2)
		{
			sSourceFields = sTargetFields = string.Empty;
			if (diItem != null && diItem.FormFields != null)
				diItem.FormFields.GetRelatedFieldNames(out sSourceFields, out sTargetFields, sRelItemType, bUnused1, bUnused2);
		}

		/// <summary>Fills the target's fields whose macros name the source's type with the source's values.</summary>
		public bool CopyMacroValues(IGaltaNia diSource, IGaltaNia diTarget)
		{
			return CopyMacroValues(diSource, diTarget, false);
		}

		/// <summary>As above; bOnlyEmpty keeps the fields that already hold a value.</summary>
		public bool CopyMacroValues(IGaltaNia diSource, IGaltaNia diTarget, bool bOnlyEmpty)
		{
			if (diSource == null || diTarget == null)
				return false;
			string sSources, sTargets;
			GetFieldNames(out sSources, out sTargets, diTarget, diSource.ItemType);
			string[] asSources = sSources.Split(','), asTargets = sTargets.Split(',');
			bool bChanged = false;
			for (int i = 0; i < asTargets.Length && i < asSources.Length; i++)
			{
				DataRow drTarget = diTarget.ItemDataRow, drSource = diSource.ItemDataRow;
				if (asTargets[i].Length == 0 || !drTarget.Table.Columns.Contains(asTargets[i]) || !drSource.Table.Columns.Contains(asSources[i]))
					continue;
				if (bOnlyEmpty && DornenoGlobal.ConvertNullAndTrim(drTarget[asTargets[i]]).Length > 0)
					continue;
				if (!Equals(drTarget[asTargets[i]], drSource[asSources[i]]))
				{
					drTarget[asTargets[i]] = drSource[asSources[i]];
					bChanged = true;
				}
			}
			return bChanged;
		}

		/// <summary>Puts the value the field's default macro gives in the item's field: the column of the related item
		/// the macro names (the item's parent of that type, else its first parent of that type). True when the macro
		/// was evaluated; false for a macro of another kind or with no such related item.</summary>
		public bool EvalDefaultMacro(DornenoField field, IGaltaNia diItem, bool bOverwrite)
		{
			if (field == null || diItem == null || !field.DefaultIsMacro)
				return false;
			Match m = s_rxRelated.Match(field.DefaultValue.Trim());
			if (!m.Success || !diItem.ItemDataRow.Table.Columns.Contains(field.Field))
				return false;
			string sType = m.Groups[1].Value.ToUpperInvariant();
			string sRelKey = diItem.ParentItem;
			if (string.IsNullOrEmpty(sRelKey) || string.Compare(m_App.Item.GetItemType(sRelKey), sType, true) != 0)
				sRelKey = string.IsNullOrEmpty(diItem.ItemKey) ? string.Empty : m_App.Item.FindParentItem(diItem.ItemKey, sType);
			if (sRelKey.Length == 0)
				return false;
			if (!bOverwrite && DornenoGlobal.ConvertNullAndTrim(diItem.ItemDataRow[field.Field]).Length > 0)
				return true;
			diItem.ItemDataRow[field.Field] = m_App.Item.QueryField(m.Groups[2].Value.ToUpperInvariant(), sRelKey);
			return true;
		}

		/// <summary>Evaluates the field's arithmetic macro on the item; true when a value changed. No file gives their
		/// syntax, so none is evaluated.</summary>
		public bool EvalMathMacro(DornenoField field, IGaltaNia diItem)
		{
			return false;
		}

		/// <summary>The text of a file name macro on the item: each %COLUMN% becomes the item's value of that column
		/// (a date as yyyy-MM-dd); the number is left as it is.</summary>
		public void EvalFileNameMacro(string sMacro, IGaltaNia diItem, ref string sResult, ref double dblParameter)
		{
			DataRow dr = diItem == null ? null : diItem.ItemDataRow;
			sResult = s_rxColumn.Replace(sMacro ?? string.Empty, mt =>
			{
				string sColumn = mt.Groups[1].Value.ToUpperInvariant();
				if (dr == null || !dr.Table.Columns.Contains(sColumn))
					return string.Empty;
				object o = dr[sColumn];
				return o is DateTime ? ((DateTime)o).ToString("yyyy-MM-dd") : DornenoGlobal.ConvertNullAndTrim(o);
			});
		}
	}
}

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>Copies the source's columns (a comma list) to the target's fields (a comma list in the same order);
		/// true when a value changed. The target is not saved.</summary>
		public bool CopyItemFields(Dorneno.GaltaNia.IGaltaNia diSource, Dorneno.GaltaNia.IGaltaNia diTarget, string sSourceFields, string sTargetFields)
		{
			if (diSource == null || diTarget == null)
				return false;
			string[] asSources = (sSourceFields ?? string.Empty).Split(','), asTargets = (sTargetFields ?? string.Empty).Split(',');
			bool bChanged = false;
			for (int i = 0; i < asSources.Length && i < asTargets.Length; i++)
			{
				string sSource = asSources[i].Trim().ToUpperInvariant(), sTarget = asTargets[i].Trim().ToUpperInvariant();
				if (sSource.Length == 0 || sTarget.Length == 0 || !diSource.ItemDataRow.Table.Columns.Contains(sSource) || !diTarget.ItemDataRow.Table.Columns.Contains(sTarget))
					continue;
				if (!Equals(diTarget.ItemDataRow[sTarget], diSource.ItemDataRow[sSource]))
				{
					diTarget.ItemDataRow[sTarget] = diSource.ItemDataRow[sSource];
					bChanged = true;
				}
			}
			return bChanged;
		}
	}
}
