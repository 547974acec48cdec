namespace Dorneno.GaltaNias
{
	using Dorneno.DornenoApp;
	using Dorneno.EvdaBex;

	public partial class OGaltaNiaLBcatalog
	{
		/// <summary>How a catalog book hands out its items (458's button bar offers deliveries for these two). No file
		/// gives the numbers or where they are kept: the catalog book's NUM1 holds them here.</summary>
		public enum CatalogType
		{
			OfflineRegistration = 1,
			MultipleReminder = 2
		}

		/// <summary>The catalog type of the book (its NUM1).</summary>
		public static CatalogType GetCatalogType(App app, string sBookKey)
		{
			if (app == null || string.IsNullOrEmpty(sBookKey))
				return 0;
			return (CatalogType)DornenoGlobal.ConvertNullToInt32(app.Item.QueryField("NUM1", sBookKey));
		}
	}
}
