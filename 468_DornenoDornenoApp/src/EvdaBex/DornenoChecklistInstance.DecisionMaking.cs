// The members of a step's checklist that the TorraDex site's checklist grid (012) reads and no file declared, written
// from its callers. A check's flags are read from its CHECK item as 395's checklist page reads them (BOL2 optional, BOL3 empty
// until answered); its macro (the field an automatic check tests) is taken from the item's TEXT2 (a guess: no file names
// the field).
using System.Data;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial interface IDornenoCheckInstance
	{
		/// <summary>The key its texts are kept under (the check's item key); empty for a check without an item.</summary>
		string StringKey { get; }
		/// <summary>The check need not be answered.</summary>
		bool IsOptional { get; }
		/// <summary>The check starts empty (neither yes nor no) until it is answered.</summary>
		bool IsDefaultEmpty { get; }
		/// <summary>The check is still empty: it starts empty and has not been ticked.</summary>
		bool CheckEmpty { get; }
		/// <summary>The macro of an automatic check (its first word the item field it tests).</summary>
		string Macro { get; }
	}

	public partial class DornenoCheckInstance
	{
		private DataRow m_drCheck;
		private bool m_bRead;

		private DataRow CheckRow
		{
			get
			{
				if (!m_bRead)
				{
					m_bRead = true;
					if (ItemKey.Length > 0)
					{
						DataTable dt = m_cli.Application.ParamQuery("ITEM", "SELECT BOL2, BOL3, TEXT2 FROM ITEM WHERE ITEM_KEY = {0}", ItemKey);
						m_drCheck = dt.Rows.Count > 0 ? dt.Rows[0] : null;
					}
				}
				return m_drCheck;
			}
		}

		public string StringKey { get { return ItemKey; } }
		public bool IsOptional { get { return CheckRow != null && DornenoGlobal.ConvertNullToBool(CheckRow["BOL2"]); } }
		public bool IsDefaultEmpty { get { return CheckRow != null && DornenoGlobal.ConvertNullToBool(CheckRow["BOL3"]); } }
		public bool CheckEmpty { get { return IsDefaultEmpty && !Checked; } }
		public string Macro { get { return CheckRow == null ? string.Empty : DornenoGlobal.ConvertNullAndTrim(CheckRow["TEXT2"]); } }
	}

	public partial class DornenoChecklistInstance
	{
		internal App Application { get { return m_App; } }

		/// <summary>The check of that item key; null when the checklist has none.</summary>
		public IDornenoCheckInstance this[string sItemKey]
		{
			get { return m_lstChecks.Find(c => string.Compare(c.ItemKey, sItemKey, true) == 0); }
		}

		/// <summary>Unticks every check and stores the checklist on the step once.</summary>
		public void UnCheckAll()
		{
			foreach (System.Xml.XmlElement xe in ChecklistNode.SelectNodes("CHECK"))
				xe.SetAttribute("CHECKED", "0");
			Save();
		}
	}
}
