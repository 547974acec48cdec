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
	}
}
