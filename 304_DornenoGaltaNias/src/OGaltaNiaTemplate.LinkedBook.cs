// The book a template makes its items in, as the site's content templates (319, 458) and the template administration (395)
// read it: declared in no file; the template item keeps the book's key in TEXT6 (the administration shows its name there).
namespace Dorneno.GaltaNias
{
	using Dorneno.EvdaBex;

	public partial class OGaltaNiaTemplate
	{
		/// <summary>The key of the template's book; empty when the template is linked to none.</summary>
		public string LinkedBook
		{
			get { return ItemDataRow == null ? string.Empty : DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT6"]); }
		}
	}
}
