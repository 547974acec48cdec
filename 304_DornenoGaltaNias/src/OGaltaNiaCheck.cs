namespace Dorneno.GaltaNias
{
	using Dorneno.DornenoApp;
	using Dorneno.GaltaNia;

	/// <summary>One check (CHECK) of a checklist.</summary>
	public partial class OGaltaNiaCheck : OGaltaNia, IGaltaNiaCheck
	{
		public OGaltaNiaCheck() : base() { }

		public OGaltaNiaCheck(string sItemKey, App app) : base(sItemKey, app) { }

		public bool IsOptional { get { return Flag("BOL2"); } set { ItemDataRow["BOL2"] = value ? 1 : 0; } }
		public bool IsAutomatic { get { return Flag("BOL1"); } set { ItemDataRow["BOL1"] = value ? 1 : 0; } }
		public bool IsDefaultEmpty { get { return Flag("BOL3"); } set { ItemDataRow["BOL3"] = value ? 1 : 0; } }
		public bool AnswerDoesNotAffectOutcome { get { return Flag("BOL4"); } set { ItemDataRow["BOL4"] = value ? 1 : 0; } }

		/// <summary>The check's text in that language: the SINGULAR DORNENO_STRING of its STRING_KEY (a new key when it has none).</summary>
		public void SetDescription(string sDescription, string sLanguage)
		{
			SetDornenoString(sLanguage, "SINGULAR", sDescription);
		}

		private bool Flag(string sColumn)
		{
			return Dorneno.EvdaBex.DornenoGlobal.ConvertNullToBool(ItemDataRow[sColumn]);
		}
	}
}
