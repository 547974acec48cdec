// A numbering formula of a book (the case type synchronisation (414) makes one per case type: its name, the item type and
// book it numbers, the field it fills, its value type and step) and the kinds of a mapped field: declared in no file,
// written from that caller. A formula is kept as a FORMULA item under _FORMULAS (SUBJECT1 name, TEXT1 item type, TEXT2
// book, TEXT3 field, NUM1 value type, NUM2 step, BOL1 coupled to the date).
using System;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoAppAssist
{
	public partial class DornenoFormula
	{
		public enum FormulaType
		{
			Number = 0,
			Text = 1,
			Date = 2
		}

		private readonly App m_App;

		public DornenoFormula(App app)
		{
			m_App = app;
		}

		public string FormulaKey { get; set; } = string.Empty;
		public string FormulaName { get; set; }
		public string FormulaItemType { get; set; }
		public string BookKey { get; set; }
		public bool CoupledToDate { get; set; }
		public string FormulaField { get; set; }
		public FormulaType FormulaValueType { get; set; }
		public int IncrementBy { get; set; } = 1;

		/// <summary>Makes the formula's item with that name; FormulaKey is its key.</summary>
		public void NewFromula(string sFormulaName)
		{
			FormulaKey = DornenoGlobal.DornenoGetUID();
			FormulaName = sFormulaName;
			m_App.DataConn.SqlExec(m_App.ParamCommand("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, SUBJECT1) VALUES ({0}, 'FORMULA', '_FORMULAS', {1})",
				FormulaKey, sFormulaName ?? string.Empty));
		}

		public void Commit()
		{
			m_App.DataConn.SqlExec(m_App.ParamCommand("UPDATE ITEM SET SUBJECT1 = {0}, TEXT1 = {1}, TEXT2 = {2}, TEXT3 = {3}, NUM1 = {4}, NUM2 = {5}, BOL1 = {6} WHERE ITEM_KEY = {7}",
				FormulaName ?? string.Empty, FormulaItemType ?? string.Empty, BookKey ?? string.Empty, FormulaField ?? string.Empty, (int)FormulaValueType, IncrementBy,
				CoupledToDate ? 1 : 0, FormulaKey));
			CommitValues();
		}

		/// <summary>The key of the formula of that name; empty when there is none.</summary>
		public static string GetFormulaKeyFromName(App app, string sFormulaName)
		{
			return app.DataConn.SqlFirstString(app.ParamCommand("SELECT ITEM_KEY FROM ITEM WHERE ITEMTYPE_KEY = 'FORMULA' AND SUBJECT1 = {0} AND ITEM_DELETED IS NULL",
				sFormulaName ?? string.Empty)).ConvertNullAndTrim();
		}
	}
}

namespace DornenoAppAssist
{
	/// <summary>The kind of a mapped field; its number is the first field of that kind that a mapping looks at (TEXT1, NUM1,
	/// BOL1: no file numbers them otherwise).</summary>
	public enum EntityType
	{
		Text = 1,
		Number = 1,
		Boolean = 1
	}
}
