// A formula as the management site's formula form (395) reads, edits and deletes it, written from that caller: the
// formula item (see DornenoFormula.cs) as one row named as the form's fields, and its values: the counters the formula
// keeps per value (e.g. per year), FORMULAVALUE items under the formula item (SUBJECT1 the value it counts for, NUM1 its
// current number). Values added or changed are written with the formula (Commit); a value deleted goes at once.
using System;
using System.Collections.Generic;
using System.Data;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoAppAssist
{
	public partial class DornenoFormula
	{
		/// <summary>One counter of the formula.</summary>
		public class DornenoFormulaValue
		{
			public string FormulaValueKey { get; set; }
			public string FormulaValue { get; set; }
			public int CurrentSeqNo { get; set; }
		}

		private readonly List<DornenoFormulaValue> m_lstValues = new List<DornenoFormulaValue>();

		/// <summary>The formula of that key with its values; FormulaDataRow is null when there is none.</summary>
		public DornenoFormula(string sFormulaKey, App app) : this(app)
		{
			DataTable dt = app.ParamQuery("ITEM", "SELECT ITEM_KEY, SUBJECT1, TEXT1, TEXT2, TEXT3, NUM1, NUM2, BOL1 FROM ITEM WHERE ITEM_KEY = {0} AND ITEMTYPE_KEY = 'FORMULA'",
				sFormulaKey ?? String.Empty);
			if (dt == null || dt.Rows.Count == 0)
				return;
			DataRow dr = dt.Rows[0];
			FormulaKey = dr["ITEM_KEY"].ConvertNullAndTrim();
			FormulaName = dr["SUBJECT1"].ConvertNullAndTrim();
			FormulaItemType = dr["TEXT1"].ConvertNullAndTrim();
			BookKey = dr["TEXT2"].ConvertNullAndTrim();
			FormulaField = dr["TEXT3"].ConvertNullAndTrim();
			FormulaValueType = (FormulaType)dr["NUM1"].ConvertNullToInt32();
			int iStep = dr["NUM2"].ConvertNullToInt32();
			IncrementBy = iStep == 0 ? 1 : iStep;
			CoupledToDate = dr["BOL1"].ConvertNullToBool();

			DataTable dtInfo = new DataTable("FORMULA");
			foreach (string sColumn in new[] { "FORMULA_KEY", "FORMULA_NAME", "FORMULA_TYPE", "BOOK_KEY", "COUPLEDTODATE", "FORMULA_FIELD", "FORMULA_VALUE_TYPE", "FORMULA_INCREMENT" })
				dtInfo.Columns.Add(sColumn, typeof(string));
			FormulaDataRow = dtInfo.Rows.Add(FormulaKey, FormulaName, FormulaItemType, BookKey, CoupledToDate ? "true" : "false", FormulaField,
				((int)FormulaValueType).ToString(), IncrementBy.ToString());

			foreach (DataRow drValue in app.ParamQuery("ITEM", "SELECT ITEM_KEY, SUBJECT1, NUM1 FROM ITEM WHERE IT_PARENT_KEY = {0} AND ITEMTYPE_KEY = 'FORMULAVALUE' ORDER BY SUBJECT1",
				FormulaKey).Rows)
				m_lstValues.Add(new DornenoFormulaValue { FormulaValueKey = drValue["ITEM_KEY"].ConvertNullAndTrim(), FormulaValue = drValue["SUBJECT1"].ConvertNullAndTrim(), CurrentSeqNo = drValue["NUM1"].ConvertNullToInt32() });
		}

		/// <summary>The formula's fields as the form names them (one row of the table FORMULA); null when the formula does not exist.</summary>
		public DataRow FormulaDataRow { get; private set; }

		/// <summary>The formula's value at that place (see FindByKey).</summary>
		public DornenoFormulaValue this[int iIndex]
		{
			get { return m_lstValues[iIndex]; }
		}

		/// <summary>Makes a new formula with no name yet.</summary>
		public void NewFromula()
		{
			NewFromula(String.Empty);
		}

		/// <summary>Adds a counter for the value, starting at the number given (written on Commit).</summary>
		public void AddFormulaValue(string sFormulaValue, int iCurrentSeqNo)
		{
			m_lstValues.Add(new DornenoFormulaValue { FormulaValueKey = String.Empty, FormulaValue = sFormulaValue ?? String.Empty, CurrentSeqNo = iCurrentSeqNo });
		}

		/// <summary>The place of the counter with that key; -1 when the formula has none.</summary>
		public int FindByKey(string sFormulaValueKey)
		{
			return m_lstValues.FindIndex(v => String.Equals(v.FormulaValueKey, sFormulaValueKey, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>Deletes the counter with that key.</summary>
		public bool DeleteFormulaValue(string sFormulaValueKey)
		{
			int i = FindByKey(sFormulaValueKey);
			if (i >= 0)
				m_lstValues.RemoveAt(i);
			return m_App.DataConn.SqlExec(m_App.ParamCommand("DELETE FROM ITEM WHERE ITEM_KEY = {0} AND ITEMTYPE_KEY = 'FORMULAVALUE'", sFormulaValueKey ?? String.Empty)) > 0;
		}

		/// <summary>Deletes the formula and its counters.</summary>
		public bool DeleteFormula(string sFormulaKey)
		{
			m_App.DataConn.SqlExec(m_App.ParamCommand("DELETE FROM ITEM WHERE IT_PARENT_KEY = {0} AND ITEMTYPE_KEY = 'FORMULAVALUE'", sFormulaKey ?? String.Empty));
			return m_App.DataConn.SqlExec(m_App.ParamCommand("DELETE FROM ITEM WHERE ITEM_KEY = {0} AND ITEMTYPE_KEY = 'FORMULA'", sFormulaKey ?? String.Empty)) > 0;
		}

		/// <summary>Writes the counters: new ones as FORMULAVALUE items under the formula, the others in place.</summary>
		private void CommitValues()
		{
			foreach (DornenoFormulaValue v in m_lstValues)
			{
				if (String.IsNullOrEmpty(v.FormulaValueKey))
				{
					v.FormulaValueKey = DornenoGlobal.DornenoGetUID();
					m_App.DataConn.SqlExec(m_App.ParamCommand("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, SUBJECT1, NUM1) VALUES ({0}, 'FORMULAVALUE', {1}, {2}, {3})",
						v.FormulaValueKey, FormulaKey, v.FormulaValue ?? String.Empty, v.CurrentSeqNo));
				}
				else
					m_App.DataConn.SqlExec(m_App.ParamCommand("UPDATE ITEM SET SUBJECT1 = {0}, NUM1 = {1} WHERE ITEM_KEY = {2} AND ITEMTYPE_KEY = 'FORMULAVALUE'",
						v.FormulaValue ?? String.Empty, v.CurrentSeqNo, v.FormulaValueKey));
			}
		}
	}
}
