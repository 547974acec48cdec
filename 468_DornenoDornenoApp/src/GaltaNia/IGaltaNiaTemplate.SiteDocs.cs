namespace Dorneno.GaltaNia
{
	public partial interface IGaltaNiaTemplate
	{
		/// <summary>The key of the book the template makes its items in; empty when it is linked to none.</summary>
		string LinkedBook { get; }
	}
}
