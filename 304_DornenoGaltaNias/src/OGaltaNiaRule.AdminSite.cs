namespace Dorneno.GaltaNias
{
	// The rule's name as the management site's validation sets (395) set it: its TEXT1, the field the form sends it in (one
	// name for every language).
	public partial class OGaltaNiaRule
	{
		public void SetDescription(string sDescription, string sLanguage)
		{
			ItemDataRow["TEXT1"] = sDescription ?? string.Empty;
		}
	}
}
