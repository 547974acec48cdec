// The item look-ups that the management site (395) calls on App.Item and no file declares, written from those calls.
using System;
using System.Data;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>The custom functions (CUSTOMFUNCTION items, their name in TEXT1) that may be used on items of the type: those
		/// whose selected item types (TEXT8, as OGaltaNiaCustomFunction keeps them) name it.</summary>
		public DataTable GetCustomFunctionsUsingType(string sItemType)
		{
			return m_App.ParamQuery("ITEM", "SELECT ITEM_KEY, TEXT1 FROM ITEM WHERE ITEMTYPE_KEY = 'CUSTOMFUNCTION' AND ITEM_DELETED IS NULL AND TEXT8 LIKE {0} ORDER BY TEXT1",
				"%" + sItemType + "%");
		}

		/// <summary>Restores a deleted item in its place (the restore list's row): the link (ITEMREL, at its sequence) and, when
		/// the item itself was deleted (ITEM_DELETED given), the item; false when the link was not found.</summary>
		public bool Restore(string sItemRelKey, string sParentKey, string sChildKey, string sChildType, string sItemDeleted, string sSequence)
		{
			if (!String.IsNullOrEmpty(sItemDeleted))
				m_App.DataConn.SqlExec(m_App.ParamCommand("UPDATE ITEM SET ITEM_DELETED = NULL WHERE ITEM_KEY = {0}", sChildKey));
			int iSequence;
			bool bSequence = int.TryParse(sSequence, out iSequence);
			return m_App.DataConn.SqlExec(m_App.ParamCommand("UPDATE ITEMREL SET ITEMREL_DELETED = NULL" + (bSequence ? ", SEQUENCE = {4}" : String.Empty) +
				" WHERE ITEMREL_KEY = {0} AND PARENT_KEY = {1} AND CHILD_KEY = {2} AND CHILD_TYPE = {3}", sItemRelKey, sParentKey, sChildKey, sChildType, iSequence)) > 0;
		}
	}
}
