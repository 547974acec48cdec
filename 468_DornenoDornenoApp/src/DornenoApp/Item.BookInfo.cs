// Book look-ups and small writes that the object model (304) calls on App.Item. A book is a CONTAINER item: its
// name is TEXT1, the type of what it holds ITEMTYPE_KEY2, its properties the App.BookProperty flags in NUM1 (as
// OGaltaNiaContainer writes them).
using System;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>The names of the books from the top down to the book, joined with "\" ("Cases\2021"); the item is
		/// the one the name is shown for.</summary>
		public string FullBookName(string sBookKey, string sItemKey)
		{
			string sName = String.Empty;
			for (int i = 0; i < 100 && !String.IsNullOrEmpty(sBookKey); i++)
			{
				sName = BookName(sBookKey) + (sName.Length > 0 ? @"\" + sName : String.Empty);
				if (IsRootContainer(sBookKey))
					break;
				sBookKey = GetItemParent(sBookKey);
			}
			return sName;
		}

		/// <summary>The book's properties (NUM1).</summary>
		public App.BookProperty BookProperties(string sBookKey)
		{
			return String.IsNullOrEmpty(sBookKey) ? 0 : (App.BookProperty)DornenoGlobal.ConvertNullToInt32(QueryField("NUM1", sBookKey));
		}

		/// <summary>The activity status (its MARK) in Dutch, as the workflow compares it ("Afgehandeld").</summary>
		public string TranslateActivityStatus(string sStatus)
		{
			return m_App.WorkFlow.TranslateStatus(sStatus);
		}

		/// <summary>The live books that hold sub-books; kept in memory and counted again when bRefresh is set (after a book
		/// was added or copied).</summary>
		public System.Collections.Generic.HashSet<string> GetAllContainersWithChildContainers(bool bRefresh)
		{
			var set = bRefresh ? null : m_App.Cache.InMemoryCache["CONTAINERSWITHCHILDCONTAINERS"] as System.Collections.Generic.HashSet<string>;
			if (set == null)
			{
				set = new System.Collections.Generic.HashSet<string>(StringComparer.OrdinalIgnoreCase);
				foreach (System.Data.DataRow dr in m_App.ParamQuery("ITEM", "SELECT DISTINCT C.IT_PARENT_KEY FROM ITEM C INNER JOIN ITEM P ON P.ITEM_KEY = C.IT_PARENT_KEY" +
					" WHERE C.ITEMTYPE_KEY = 'CONTAINER' AND P.ITEMTYPE_KEY = 'CONTAINER' AND C.ITEM_DELETED IS NULL AND P.ITEM_DELETED IS NULL").Rows)
					set.Add(dr[0].ConvertNullAndTrim());
				m_App.Cache.InMemoryCache["CONTAINERSWITHCHILDCONTAINERS"] = set;
			}
			return set;
		}

		/// <summary>The first live book (in sequence) that holds items of the type; "" when none.</summary>
		public string GetFirstSelectionBookForType(string sItemType)
		{
			return m_App.DataConn.SqlFirstString(m_App.ParamCommand("SELECT ITEM_KEY FROM ITEM WHERE ITEMTYPE_KEY = 'CONTAINER' AND ITEMTYPE_KEY2 = {0} AND ITEM_DELETED IS NULL ORDER BY IT_SEQUENCE, ITEM_KEY",
				(sItemType ?? String.Empty).ToUpperInvariant())).ConvertNullAndTrim();
		}

		/// <summary>Whether the user chose a letter filter on the book or list (see GetCurrentCharFilter).</summary>
		public bool IsCharFiltered(Dorneno.GaltaNia.IGaltaNia oItem)
		{
			return oItem != null && GetCurrentCharFilter(oItem.ItemKey, oItem.ItemType).Length > 0;
		}

		/// <summary>Whether a type that items link to is a custom type (see IsCustomItemType).</summary>
		public bool IsRelatedCustomItemType(string sItemType)
		{
			return IsCustomItemType(sItemType);
		}
	}
}
