// Book (container) look-ups that the object model (304) uses and the first commit declares nowhere. A book is a
// CONTAINER item; its name is its TEXT1, as OGaltaNiaContainer.NewItem stores it.
using System;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		public string BookName(string sBookKey)
		{
			return String.IsNullOrEmpty(sBookKey) ? String.Empty : QueryField("TEXT1", sBookKey);
		}

		/// <summary>The book (the nearest CONTAINER above it through IT_PARENT_KEY) that the item of that type lives in; "" when none.</summary>
		public string GetParentContFromKey(string sItemKey, string sItemType)
		{
			string sKey = sItemKey;
			for (int i = 0; i < 100 && !String.IsNullOrEmpty(sKey); i++)
			{
				sKey = GetItemParent(sKey);
				if (!String.IsNullOrEmpty(sKey) && String.Compare(GetItemType(sKey), "CONTAINER", true) == 0)
					return sKey;
			}
			return String.Empty;
		}
	}
}
