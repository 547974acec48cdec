// A formula's next value, as the site's edit form (319's WebSvcCalculateFormula) asks it: declared in no file, written from
// that caller on the formula item DornenoFormula keeps. The next value is the highest number its field holds among the
// items of its item type in its book, plus its step; a formula coupled to the date counts within the year and is
// written "<year><number>".
using System;
using System.Data;
using System.Globalization;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.DornenoAppAssist
{
	public partial class DornenoFormula
	{
		/// <summary>The formula of that name; a formula with no key (and no value) when there is none.</summary>
		public static DornenoFormula GetFormulaFromName(App app, string sFormulaName)
		{
			DornenoFormula formula = new DornenoFormula(app) { FormulaName = sFormulaName };
			string sKey = GetFormulaKeyFromName(app, sFormulaName);
			if (sKey.Length == 0)
				return formula;
			DataSet ds = new DataSet("ITEM");
			app.DataConn.SqlQuery(app.ParamCommand("SELECT TEXT1, TEXT2, TEXT3, NUM1, NUM2, BOL1 FROM ITEM WHERE ITEM_KEY = {0}", sKey), ds, "ITEM");
			if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
				return formula;
			DataRow dr = ds.Tables[0].Rows[0];
			formula.FormulaKey = sKey;
			formula.FormulaItemType = DornenoGlobal.ConvertNullAndTrim(dr["TEXT1"]);
			formula.BookKey = DornenoGlobal.ConvertNullAndTrim(dr["TEXT2"]);
			formula.FormulaField = DornenoGlobal.ConvertNullAndTrim(dr["TEXT3"]);
			formula.FormulaValueType = (FormulaType)DornenoGlobal.ConvertNullToInt32(dr["NUM1"]);
			int iStep = DornenoGlobal.ConvertNullToInt32(dr["NUM2"]);
			formula.IncrementBy = iStep == 0 ? 1 : iStep;
			formula.CoupledToDate = DornenoGlobal.ConvertNullToBool(dr["BOL1"]);
			return formula;
		}

		/// <summary>The value the formula gives the item's field next (the formula's own field, else sTargetField); empty
		/// for a formula that does not exist or a field that is not an item field.</summary>
		public string CalculateNewFormulaValue(IGaltaNia diItem, string sTargetField)
		{
			string sField = String.IsNullOrEmpty(FormulaField) ? sTargetField : FormulaField;
			if (FormulaKey.Length == 0 || String.IsNullOrEmpty(sField) || !m_App.Item.IsItemField(sField))
				return string.Empty;
			string sItemType = String.IsNullOrEmpty(FormulaItemType) && diItem != null ? diItem.ItemType : FormulaItemType ?? string.Empty;
			string sYear = DateTime.Now.Year.ToString(CultureInfo.InvariantCulture);
			DataSet ds = new DataSet("ITEM");
			m_App.DataConn.SqlQuery(m_App.ParamCommand("SELECT " + sField.ToUpperInvariant() + " AS VAL FROM ITEM WHERE ITEMTYPE_KEY = {0} AND ({1} = '' OR IT_PARENT_KEY = {1}) AND ITEM_DELETED IS NULL",
				sItemType, BookKey ?? string.Empty), ds, "ITEM");
			decimal dMax = 0;
			if (ds.Tables.Count > 0)
				foreach (DataRow dr in ds.Tables[0].Rows)
				{
					string sValue = DornenoGlobal.ConvertNullAndTrim(dr["VAL"]);
					if (CoupledToDate)
					{
						if (!sValue.StartsWith(sYear))
							continue;
						sValue = sValue.Substring(sYear.Length);
					}
					decimal d;
					if (Decimal.TryParse(sValue, NumberStyles.Number, CultureInfo.InvariantCulture, out d) && d > dMax)
						dMax = d;
				}
			string sNew = (dMax + IncrementBy).ToString("0", CultureInfo.InvariantCulture);
			return CoupledToDate ? sYear + sNew : sNew;
		}
	}
}
