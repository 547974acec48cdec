// Book look-ups and small writes that the object model (304) calls on App.Item. A book is a CONTAINER item: its
// name is TEXT1, the type of what it holds ITEMTYPE_KEY2, its properties the App.BookProperty flags in NUM1 (as
// OGaltaNiaContainer writes them).
using System;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>Whether the book stands at the top: it is no book, or its parent is none.</summary>
		public bool IsRootContainer(string sBookKey)
		{
			if (String.IsNullOrEmpty(sBookKey) || String.Compare(GetItemType(sBookKey), "CONTAINER", true) != 0)
				return true;
			string sParent = GetItemParent(sBookKey);
			return String.IsNullOrEmpty(sParent) || String.Compare(GetItemType(sParent), "CONTAINER", true) != 0;
		}

		/// <summary>The type of the items the book holds (its ITEMTYPE_KEY2), which its sub-books hold too.</summary>
		public string GetBookChildItemType(string sBookKey)
		{
			return String.IsNullOrEmpty(sBookKey) ? String.Empty : QueryField("ITEMTYPE_KEY2", sBookKey).ConvertNullAndTrim();
		}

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

		/// <summary>Gives the live link of the child under the parent the sequence number the item took.</summary>
		public bool UpdateItemRelSequence(string sParentKey, string sChildKey, int iSequence)
		{
			return m_App.DataConn.SqlExec(m_App.ParamCommand("UPDATE ITEMREL SET SEQUENCE = {0} WHERE PARENT_KEY = {1} AND CHILD_KEY = {2} AND ITEMREL_DELETED IS NULL",
				iSequence, sParentKey, sChildKey)) > 0;
		}
	}
}
