// The path of an item through its parents (IT_PARENT_KEY), which the WOPI library (247) and the site's menus ask
// App.Item for, declared nowhere in the first commit.
using System.Collections.Generic;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>The keys from the top parent down to the item itself, separated by '|'.</summary>
		public string GetTreePath(string sItemKey)
		{
			var lsPath = new List<string>();
			for (string sKey = sItemKey; !string.IsNullOrEmpty(sKey) && !lsPath.Contains(sKey); sKey = GetItemParent(sKey))
				lsPath.Insert(0, sKey);
			return string.Join("|", lsPath);
		}
	}
}
