// Book (container) look-ups that the object model (304) uses and the first commit declares nowhere. A book is a
// CONTAINER item; its name is its TEXT1, as OGaltaNiaContainer.NewItem stores it.
using System;
using Dorneno.EvdaBex;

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
			object oCached;
			string sCacheKey = "GetParentContFromKey|" + sItemKey + "|" + sItemType;
			if (DataCache.TryGet(sCacheKey, out oCached))
				return (string)oCached;
			string sKey = sItemKey;
			for (int i = 0; i < 100 && !String.IsNullOrEmpty(sKey); i++)
			{
				sKey = GetItemParent(sKey);
				if (!String.IsNullOrEmpty(sKey) && String.Compare(GetItemType(sKey), "CONTAINER", true) == 0)
				{
					DataCache.Add(sCacheKey, sKey);
					return sKey;
				}
			}
			return String.Empty;
		}

		/// <summary>The folder, under the file storage root, of the files of a book's items: the book's short path (TEXT2, as
		/// OGaltaNiaContainer.NewItem stores it); "" when it has none. Scans (bImages) go to the same folder.</summary>
		public string GetFileFolderNameForBook(string sBookKey, bool bImages)
		{
			return String.IsNullOrEmpty(sBookKey) ? String.Empty : QueryField("TEXT2", sBookKey);
		}

		/// <summary>The relation type that links files (BLOB) to an item of that type.</summary>
		public string GetBlobRelTypeKey(string sParentItemType)
		{
			return GetRelType(sParentItemType, "BLOB");
		}
	}
}

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>The letter (alphabet) filter the user chose on the book or list: kept as the user's application status
		/// ASPNET_CHARFILTER of the key, or, for an AB_ACTIVE_ action book, the shared status BOOKFILTER; "" when none.</summary>
		public string GetCurrentCharFilter(string sItemKey, string sItemType)
		{
			if (String.IsNullOrEmpty(sItemKey) || m_App.User == null)
				return String.Empty;
			return sItemKey.StartsWith("AB_ACTIVE_") ? m_App.User.GetAppStatus(sItemKey, 1, "BOOKFILTER") : m_App.User.GetAppStatus(sItemKey, 0, "ASPNET_CHARFILTER");
		}

		public string GetCurrentCharFilter(Dorneno.GaltaNia.IGaltaNia item, string sItemType, int iLevel)
		{
			return item == null ? String.Empty : GetCurrentCharFilter(item.ItemKey, sItemType);
		}
	}
}
