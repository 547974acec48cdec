// The item look-ups that the management site (395) calls on App.Item and no file declares, written from those calls.
using System.Data;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>The custom functions (CUSTOMFUNCTION items, their name in TEXT1) that may be used on items of the type: those
		/// whose selected item types (TEXT8, as OGaltaNiaCustomFunction keeps them) name it.</summary>
		public DataTable GetCustomFunctionsUsingType(string sItemType)
		{
			return m_App.ParamQuery("ITEM", "SELECT ITEM_KEY, TEXT1 FROM ITEM WHERE ITEMTYPE_KEY = 'CUSTOMFUNCTION' AND ITEM_DELETED IS NULL AND TEXT8 LIKE {0} ORDER BY TEXT1",
				"%" + sItemType + "%");
		}
	}
}
