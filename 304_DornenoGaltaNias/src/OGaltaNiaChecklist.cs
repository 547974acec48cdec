namespace Dorneno.GaltaNias
{
	using Dorneno.DornenoApp;
	using Dorneno.GaltaNia;

	/// <summary>A checklist (CHECKLIST) of a case type or workflow link; its checks are its CHECK children.</summary>
	public partial class OGaltaNiaChecklist : OGaltaNia, IGaltaNiaChecklist
	{
		public OGaltaNiaChecklist() : base() { }

		public OGaltaNiaChecklist(string sItemKey, App app) : base(sItemKey, app) { }

		public string Description
		{
			get { return Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT1"]); }
			set { ItemDataRow["SUBJECT1"] = value ?? string.Empty; }
		}

		public void MarkHidden(bool bHidden)
		{
			ItemDataRow["BOL1"] = bHidden ? 1 : 0;
		}
	}
}
