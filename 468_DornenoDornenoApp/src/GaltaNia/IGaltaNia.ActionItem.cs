namespace Dorneno.GaltaNia
{
	public partial interface IGaltaNiaWFLinkInstance
	{
		/// <summary>The ACTION item of the step's action code; null when it has none.</summary>
		IGaltaNiaAction ActionItem { get; }
	}
}
