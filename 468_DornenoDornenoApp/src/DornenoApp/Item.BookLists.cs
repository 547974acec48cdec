// Book and contact look-ups that the object model's lists (304) call and the first commit declares nowhere: a book's
// properties from its row, the books of a type the user may use, the handlers a book offers, an item's second
// profile (ITEMPROFILE_KEY2), local and plug-in books, and the relation by which a contact stands as an address.
using System;
using System.Collections.Generic;
using System.Data;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>The properties (NUM1) of the book in the row of a list of books.</summary>
		public App.BookProperty GetBookPropertiesFromContainerDataRowView(DataRowView drvContainer)
		{
			if (drvContainer == null)
				return 0;
			if (drvContainer.Row.Table.Columns.Contains("NUM1"))
				return (App.BookProperty)DornenoGlobal.ConvertNullToInt32(drvContainer["NUM1"]);
			return BookProperties(DornenoGlobal.ConvertNullAndTrim(drvContainer["ITEM_KEY"]));
		}

		/// <summary>The item's second profile (ITEMPROFILE_KEY2: the profile a book gives the items below it); "" when none.</summary>
		public string GetItemProfile2(string sItemKey)
		{
			return string.IsNullOrEmpty(sItemKey) ? string.Empty : QueryField("ITEMPROFILE_KEY2", sItemKey);
		}

		/// <summary>The live books that hold items of the type and that the user has the right on ("R" view, "C" edit,
		/// "A" add, "D" delete, "N" none asked), as SQL strings for an IN clause ("'A', 'B'").</summary>
		public string GetBookKeysForSql(string sItemType, string sNeededRights)
		{
			DataSet ds = new DataSet();
			m_App.DataConn.SqlQuery(Command("SELECT ITEM_KEY FROM ITEM WHERE ITEMTYPE_KEY = 'CONTAINER' AND ITEMTYPE_KEY2 = {0} AND ITEM_DELETED IS NULL ORDER BY IT_SEQUENCE, ITEM_KEY",
				(sItemType ?? string.Empty).ToUpperInvariant()), ds, "ITEM");
			List<string> lst = new List<string>();
			bool bCheckRights = !string.IsNullOrEmpty(sNeededRights) && string.Compare(sNeededRights, "N", true) != 0;
			foreach (DataRow dr in ds.Tables["ITEM"].Rows)
			{
				string sKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
				if (!bCheckRights || HasRights(sKey, sNeededRights))
					lst.Add(m_App.DataConn.SqlEncode(sKey));
			}
			return string.Join(", ", lst.ToArray());
		}

		/// <summary>Whether the user of the row (a user item: TEXT7 holds the name) may handle the book's actions: the
		/// user may see the book.</summary>
		public bool IsValidActHandler(DataRow drUser, string sBookKey)
		{
			if (drUser == null || string.IsNullOrEmpty(sBookKey))
				return false;
			string sUserName = drUser.Table.Columns.Contains("TEXT7") ? DornenoGlobal.ConvertNullAndTrim(drUser["TEXT7"]) : string.Empty;
			if (sUserName.Length == 0 && drUser.Table.Columns.Contains("ITEM_KEY"))
				DornenoUser.FindUserByItemKey(m_App, DornenoGlobal.ConvertNullAndTrim(drUser["ITEM_KEY"]), out sUserName);
			if (sUserName.Length == 0)
				return false;
			return new DornenoRights(m_App, sBookKey, "CONTAINER", new DornenoUser(m_App, sUserName), null).MayView;
		}

		/// <summary>The condition, appended to a WHERE clause on user items, for the handlers a book offers when they are
		/// not taken from the users' rights: the users linked to the book (USRINFO children); every user when none is linked.</summary>
		public string BookHandlerFilterSql(string sBookKey)
		{
			if (string.IsNullOrEmpty(sBookKey) || !HasChildren(sBookKey, "USRINFO"))
				return string.Empty;
			return " AND ITEM_KEY IN (SELECT CHILD_KEY FROM ITEMREL WHERE PARENT_KEY = " + m_App.DataConn.SqlEncode(sBookKey)
				+ " AND CHILD_TYPE = 'USRINFO' AND ITEMREL_DELETED IS NULL)";
		}

		/// <summary>Whether the contact book is kept in the database itself: an item, and no plug-in book.</summary>
		public bool DefaultContactBookIsLocal(string sBookKey)
		{
			return !string.IsNullOrEmpty(sBookKey) && ItemExists(sBookKey) && !m_App.UsePluginType(sBookKey);
		}

		/// <summary>The relation type by which a contact stands as an address of an item of the type: the second relation
		/// type from CONTACT to the type (the first is the plain contact link); "" when there is only one.</summary>
		public string GetRelTypeForContactLinkedAsAddress(string sItemType)
		{
			DataSet ds = new DataSet();
			m_App.DataConn.SqlQuery(Command("SELECT RELTYPE_KEY FROM RELTYPE WHERE PARENT_TYPE = 'CONTACT' AND CHILD_TYPE = {0} ORDER BY RELTYPE_KEY",
				(sItemType ?? string.Empty).ToUpperInvariant()), ds, "RELTYPE");
			DataRowCollection rows = ds.Tables["RELTYPE"].Rows;
			return rows.Count > 1 ? DornenoGlobal.ConvertNullAndTrim(rows[rows.Count - 1]["RELTYPE_KEY"]) : string.Empty;
		}

		/// <summary>Whether the addressee at the address is alive. No file keeps a date of death or a deceased flag for an
		/// address, so every addressee counts as alive.</summary>
		public bool AddresseeIsAlive(string sAddressKey)
		{
			return true;
		}
	}
}
