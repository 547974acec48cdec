namespace Dorneno.GaltaNias
{
	// The rule's name as the management site's validation sets (395) set it, in the form's language.
	public partial class OGaltaNiaRule
	{
		/// <summary>The rule's text in that language: the SINGULAR DORNENO_STRING of its STRING_KEY (a new key when it has none).</summary>
		public void SetDescription(string sDescription, string sLanguage)
		{
			SetDornenoString(sLanguage, "SINGULAR", sDescription);
		}
	}
}
