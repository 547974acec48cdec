// Book questions of the TorraDex site (012's book table, 458's buttons) asked with other arguments than the engine's.
using Dorneno.GaltaNia;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>Whether the user chose a letter filter on the book of that key.</summary>
		public bool IsCharFiltered(string sBookKey)
		{
			return !string.IsNullOrEmpty(sBookKey) && GetCurrentCharFilter(sBookKey, GetItemType(sBookKey)).Length > 0;
		}

		/// <summary>Whether the default contact book of the address's book is kept in the database itself.</summary>
		public bool DefaultContactBookIsLocal(IGaltaNiaAddress diAddress)
		{
			IGaltaNiaContainer diContainer = diAddress == null ? null : diAddress.Container;
			return diContainer != null && DefaultContactBookIsLocal(diContainer.DefaultContactBook);
		}
	}
}
