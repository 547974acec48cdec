namespace Dorneno.GaltaNias
{
	using Dorneno.DornenoApp;
	using Dorneno.GaltaNia;

	/// <summary>One check (CHECK) of a checklist.</summary>
	public partial class OGaltaNiaCheck : OGaltaNia, IGaltaNiaCheck
	{
		public OGaltaNiaCheck() : base() { }

		public OGaltaNiaCheck(string sItemKey, App app) : base(sItemKey, app) { }
	}
}
