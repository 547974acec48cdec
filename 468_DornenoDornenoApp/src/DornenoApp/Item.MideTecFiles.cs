// An item type's icon as the MideTec site (011) shows it: the site's images/b_<type>.png, the file its Server.asmx
// serves for the type.
namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>The site-relative address of the item type's icon.</summary>
		public string GetIconImageUrl(string sItemType)
		{
			return "images/b_" + (sItemType ?? string.Empty).Trim().ToLowerInvariant() + ".png";
		}
	}
}
