namespace Dorneno.GaltaNias
{
	using Dorneno.DornenoApp;

	/// <summary>An activity opened by key, as the site's lists (012) make one for their field list.</summary>
	public partial class OGaltaNiaActivity
	{
		public OGaltaNiaActivity() : base() { }

		public OGaltaNiaActivity(string sItemKey, App app) : base(sItemKey, app) { }
	}
}
