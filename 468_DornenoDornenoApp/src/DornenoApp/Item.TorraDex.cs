// The item look-ups of App.Item that the TorraDex site (319) calls and no file declared, written from those callers.
using System;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>The book (CONTAINER) an item lies in: the key itself when it is a book, else the nearest book above it; empty when none.</summary>
		public string GetBookKeyFromParentKey(string sParentKey)
		{
			string sKey = sParentKey;
			for (int i = 0; i < 64 && !String.IsNullOrEmpty(sKey); i++)
			{
				if (String.Compare(GetItemType(sKey), "CONTAINER", true) == 0)
					return sKey;
				sKey = GetItemParent(sKey);
			}
			return String.Empty;
		}

		/// <summary>There are user roles (USRROLE items) that steps can be handed to.</summary>
		public bool RolesExist()
		{
			return m_App.DataConn.SqlFirstString(Command("SELECT ITEM_KEY FROM ITEM WHERE ITEMTYPE_KEY = {0} AND ITEM_DELETED IS NULL", "USRROLE")).ConvertNullAndTrim().Length > 0;
		}
	}
}
