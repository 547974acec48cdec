// The default profile (the fields shown on a form or list) of an item type, as the object model (304) and the web
// services ask for it when an item or book names none: the profile named after the type (DornenoProfile).
using System;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>The default profile of the item type; the key is the book or item asked for, which does not change it.</summary>
		public string DefaultProfile(string sItemType, string sItemKey)
		{
			return DornenoProfile.GetDefaultProfileByType(sItemType);
		}

		/// <summary>The default profile of the item: for a book (CONTAINER) that of the type it holds (ItemType2).</summary>
		public string DefaultProfile(Dorneno.GaltaNia.IGaltaNia oItem)
		{
			if (oItem == null)
				return String.Empty;
			string sType = String.Compare(oItem.ItemType, "CONTAINER", true) == 0 && !String.IsNullOrEmpty(oItem.ItemType2) ? oItem.ItemType2 : oItem.ItemType;
			return DefaultProfile(sType, oItem.ItemKey);
		}
	}
}
