// Addresses and contacts linked to an item, which the object model (304) looks up when it links a folder's company to
// its documents and the first commit declares nowhere: an address (ADDRESS) or a contact (CONTACT) with a company name
// (COMPANY) linked to the item either way, and the contacts of an address (ADRCON1: the address is their parent).
using System;
using System.Collections.Generic;
using System.Data;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>The first address and the first contact with a company name linked to the item; true when one is.</summary>
		public bool FindLinkedCompanyAddressOrContact(Dorneno.GaltaNia.IGaltaNia diItem, out string sAddressKey, out string sContactKey)
		{
			sAddressKey = sContactKey = string.Empty;
			if (diItem == null || string.IsNullOrEmpty(diItem.ItemKey))
				return false;
			sAddressKey = LinkedWithCompany(diItem.ItemKey, "ADDRESS");
			sContactKey = LinkedWithCompany(diItem.ItemKey, "CONTACT");
			return sAddressKey.Length > 0 || sContactKey.Length > 0;
		}

		private string LinkedWithCompany(string sItemKey, string sType)
		{
			return m_App.DataConn.SqlFirstString(Command("SELECT I.ITEM_KEY FROM ITEMREL R JOIN ITEM I ON (I.ITEM_KEY = R.PARENT_KEY AND R.CHILD_KEY = {0} AND R.PARENT_TYPE = {1})" +
				" OR (I.ITEM_KEY = R.CHILD_KEY AND R.PARENT_KEY = {0} AND R.CHILD_TYPE = {1}) WHERE R.ITEMREL_DELETED IS NULL AND I.ITEM_DELETED IS NULL" +
				" AND I.COMPANY IS NOT NULL AND I.COMPANY <> '' ORDER BY R.SEQUENCE", sItemKey, sType)).ConvertNullAndTrim();
		}

		/// <summary>The contacts of the address (ADRCON1) that are also linked to the item, in their sequence.</summary>
		public string[] FindLinkedContactsForAddress(Dorneno.GaltaNia.IGaltaNia diItem, string sAddressKey)
		{
			List<string> lst = new List<string>();
			if (diItem == null || string.IsNullOrEmpty(sAddressKey))
				return lst.ToArray();
			DataSet ds = new DataSet();
			m_App.DataConn.SqlQuery(Command("SELECT A.CHILD_KEY FROM ITEMREL A WHERE A.PARENT_KEY = {0} AND A.RELTYPE_KEY = 'ADRCON1' AND A.CHILD_TYPE = 'CONTACT' AND A.ITEMREL_DELETED IS NULL" +
				" AND EXISTS (SELECT 1 FROM ITEMREL B WHERE B.ITEMREL_DELETED IS NULL AND ((B.PARENT_KEY = A.CHILD_KEY AND B.CHILD_KEY = {1}) OR (B.CHILD_KEY = A.CHILD_KEY AND B.PARENT_KEY = {1})))" +
				" ORDER BY A.SEQUENCE", sAddressKey, diItem.ItemKey), ds, "ITEMREL");
			foreach (DataRow dr in ds.Tables["ITEMREL"].Rows)
				lst.Add(DornenoGlobal.ConvertNullAndTrim(dr["CHILD_KEY"]));
			return lst.ToArray();
		}
	}
}
